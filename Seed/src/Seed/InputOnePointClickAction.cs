using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A one-finger tap (input action id 1) at screenPos.
    /// </summary>
    class InputOnePointClickAction : InputAction
    {
        public Vector3 screenPos;

        public InputOnePointClickAction(Vector3 pos)
        {
            id = 1;
            screenPos = pos;
        }
    }
}
