using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The scene's effects (click marks, halos), made from their s_effect_info rows and kept by id
    /// so they can be taken away again.
    /// </summary>
    class EffectManager
    {
        private Dictionary<int, List<GameObject>> effects = new Dictionary<int, List<GameObject>>();

        /// <summary>
        /// Places effect effectId at pos, or at pos under owner's model when given. unique first
        /// takes away the effects of that id already shown. Returns null for an unknown id.
        /// </summary>
        public GameObject CreateEffect(int effectId, Vector3 pos, PlayerObject owner, bool unique)
        {
            s_effect_info.s_effect_info_data info = s_effect_info.GetDataById(effectId);
            if (info == null)
            {
                return null;
            }
            if (unique)
            {
                DestroyEffect(effectId);
            }
            GameObject effect = App.game.resMgr.Instantiate(info.res) as GameObject;
            if (owner != null)
            {
                effect.transform.parent = owner.GameObjectTransform;
                effect.transform.localPosition = pos;
            }
            else
            {
                effect.transform.position = pos;
            }
            if (!effects.ContainsKey(effectId))
            {
                effects.Add(effectId, new List<GameObject>());
            }
            effects[effectId].Add(effect);
            return effect;
        }

        public void DestroyEffect(int effectId)
        {
            List<GameObject> list;
            if (effects.TryGetValue(effectId, out list))
            {
                foreach (GameObject effect in list)
                {
                    if (effect != null)
                    {
                        Object.Destroy(effect);
                    }
                }
                effects.Remove(effectId);
            }
        }
    }
}
