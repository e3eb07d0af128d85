using UnityEngine;

namespace Seed
{
    /// <summary>
    /// A dialog ("MessageInput") whose content its CreateDialog component fills.
    /// </summary>
    class MessageInput : GUIFrame
    {
        public GameObject gameObject
        {
            get { return Root; }
        }
    }
}
