using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A character built from a base skeleton and its equipment parts (head, chest, ring, shoes)
    /// and weapon, each a resource hung under the base.
    /// </summary>
    internal class AvatarModel : Model
    {
        public void CreateAvatarModel(string baseName, string weapon, params string[] parts)
        {
            this.baseModel = App.game.resMgr.Instantiate(baseName, false) as GameObject;
            if (this.baseModel == null)
            {
                Debuger.LogError("Some models create fail ============> CreateAvatarModel " + baseName);
                return;
            }
            foreach (string part in parts)
            {
                AddPart(part);
            }
            AddPart(weapon);
            foreach (Transform t in this.baseModel.GetComponentsInChildren<Transform>())
            {
                if (!this.hookGoDic.ContainsKey(t.name))
                {
                    this.hookGoDic.Add(t.name, t.gameObject);
                }
            }
        }

        /// <summary>
        /// An empty name leaves that part off.
        /// </summary>
        private void AddPart(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return;
            }
            GameObject part = App.game.resMgr.Instantiate(resName, false) as GameObject;
            if (part != null)
            {
                part.name = resName;
                part.transform.parent = this.baseModel.transform;
                part.transform.localPosition = Vector3.zero;
            }
        }

        public override void DestroyModel()
        {
            if (this.baseModel != null)
            {
                App.game.resMgr.Destory(this.baseModel, false, true);
            }
        }
    }
}
