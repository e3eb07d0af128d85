using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Loads assets by name. A prefab comes back instantiated, unless it is only preloaded; any
    /// other asset (a texture, a sound) comes back as it is.
    /// </summary>
    class ResMgr
    {
        public ResPoolMgr resPoolMgr = new ResPoolMgr();
        private List<System.Action> loads = new List<System.Action>();

        public void Start()
        {
        }

        /// <summary>
        /// Finishes the loads asked for with a callback in the frames before.
        /// </summary>
        public void Update()
        {
            List<System.Action> done = loads;
            loads = new List<System.Action>();
            foreach (System.Action load in done)
            {
                load();
            }
        }

        public void ShutDown()
        {
        }

        public Object Instantiate(string name, bool preload = false)
        {
            Object asset = Resources.Load(name);
            if (asset is GameObject && !preload)
            {
                return Object.Instantiate(asset);
            }
            return asset;
        }

        /// <summary>
        /// Loads the asset on the next frame and hands it to callBack with the caller's tag, as the
        /// asynchronous loads of asset bundles do.
        /// </summary>
        public void Instantiate(string name, InstantiateCallBack callBack, string tag)
        {
            loads.Add(() => callBack(name, Instantiate(name, true), tag));
        }

        /// <summary>
        /// Loads a level by name; it is in place from the next frame on.
        /// </summary>
        public void LoadScene(string name)
        {
            Application.LoadLevel(name);
        }

        public void Destory(GameObject obj, bool toPool, bool immediately)
        {
            if (immediately)
            {
                Object.DestroyImmediate(obj);
            }
            else
            {
                Object.Destroy(obj);
            }
        }
    }
}
