/*
 * Base class for a character's model: it holds the instantiated root object and a name-to-object
 * lookup of attachment points. Its virtual change, update and destroy methods do nothing here, so
 * a subclass supplies each behaviour it needs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    public class Model
    {
        public Model()
        {
            this.hookGoDic = new Dictionary<string, GameObject>();
        }

        public virtual void FixedUpdate()
        {
        }

        public virtual void ChangeModel(int ID, int weaponType, string weapon, string head, string body, string arm, string leg)
        {
        }

        public virtual void ChangeWeapon(int ID, int weaponType, string weapon)
        {
        }

        public virtual void ChangeEquip(int ID, string head, string body, string arm, string leg)
        {
        }

        public virtual void DestroyModel()
        {
        }

        /// <summary>
        /// Looks the name up in hookGoDic and returns null for an unknown name, so callers must
        /// check before using the result.
        /// </summary>
        public Transform GetHookTransform(string hookName)
        {
            if (this.hookGoDic.ContainsKey(hookName))
            {
                return this.hookGoDic[hookName].transform;
            }
            return null;
        }

        public GameObject baseModel;

        public bool isAsync;

        /// <summary>
        /// Filled by subclasses, keyed by child object name; starts empty.
        /// </summary>
        protected Dictionary<string, GameObject> hookGoDic;
    }
}
