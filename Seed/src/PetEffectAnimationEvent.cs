/*
 * Sends the "PetEffectAnimationPlayEnded" GUI event, with a null payload, when OnPlayEnded is
 * invoked.
 */
using UnityEngine;
public class PetEffectAnimationEvent : MonoBehaviour
{
    private void OnPlayEnded()
    {
        Seed.App.game.guiMgr.sendEvnet("PetEffectAnimationPlayEnded", null);
    }
}
