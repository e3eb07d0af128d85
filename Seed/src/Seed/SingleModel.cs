/*
 * Builds a model from one resource and tears it down again. CreateSingleModel instantiates the
 * resource into baseModel and indexes its transforms by name in hookGoDic, which makes them
 * available to GetHookTransform. DestroyModel turns off any NavMeshAgent on the root before
 * handing the object back to the resource manager.
 */
using UnityEngine;

namespace Seed
{
    internal class SingleModel : Model
    {
        /// <summary>
        /// On a failed instantiate it logs and leaves hookGoDic unchanged.
        /// </summary>
        public void CreateSingleModel(string resName)
        {
            this.baseModel = (App.game.resMgr.Instantiate(resName, false) as GameObject);
            if (this.baseModel == null)
            {
                Debuger.LogError("Some models create fail ============> CreateSingleModel");
            }
            else
            {
                // GetComponentsInChildren without arguments includes the root but skips inactive
                // children, so inactive objects cannot be found as hooks.
                Transform[] componentsInChildren = this.baseModel.GetComponentsInChildren<Transform>();
                foreach (Transform transform in componentsInChildren)
                {
                    // When two objects share a name, the first one found is kept.
                    if (!this.hookGoDic.ContainsKey(transform.name))
                    {
                        this.hookGoDic.Add(transform.name, transform.gameObject);
                    }
                }
            }
        }

        public override void DestroyModel()
        {
            if (this.baseModel == null)
            {
                return;
            }
            NavMeshAgent component = this.baseModel.GetComponent<NavMeshAgent>();
            if (component != null)
            {
                component.enabled = false;
            }
            if (this.baseModel != null)
            {
                App.game.resMgr.Destory(this.baseModel, false, true);
            }
        }
    }
}
