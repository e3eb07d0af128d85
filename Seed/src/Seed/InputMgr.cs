using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Owns the scene's input; mainCamera is the camera touches are read through.
    /// </summary>
    class InputMgr
    {
        public Camera mainCamera = null;
        public InputActionMgr actionMgr = new InputActionMgr();

        public void Start()
        {
        }

        public void Update()
        {
            actionMgr.Update();
        }

        public void Shutdown()
        {
        }
    }
}
