using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Loads assets by name. A prefab comes back instantiated; any other asset (a texture, a
    /// sound) comes back as it is.
    /// </summary>
    class ResMgr
    {
        public void Start()
        {
        }

        public void Update()
        {
        }

        public void ShutDown()
        {
        }

        public Object Instantiate(string name, bool preload = false)
        {
            Object asset = Resources.Load(name);
            if (asset is GameObject)
            {
                return Object.Instantiate(asset);
            }
            return asset;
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
