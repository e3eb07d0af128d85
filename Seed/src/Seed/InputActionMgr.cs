using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// What one finger (or the mouse) did this frame: 1 a click (InputOnePointClickAction), 2 a
    /// drag, 4 the release that ends any touch. Each kind holds its screen position.
    /// </summary>
    class InputAction
    {
        public int id;
    }

    class InputOnePointDaggleAction : InputAction
    {
        public Vector3 screenPos;

        public InputOnePointDaggleAction(Vector3 pos)
        {
            id = 2;
            screenPos = pos;
        }
    }

    class InputOnePointCanceledAction : InputAction
    {
        public Vector3 screenPos;

        public InputOnePointCanceledAction(Vector3 pos)
        {
            id = 4;
            screenPos = pos;
        }
    }

    /// <summary>
    /// Someone who wants the input actions: while active, callBack gets each one; a higher prior
    /// hears it first.
    /// </summary>
    class InputActionListener
    {
        public delegate void InputActionCallBack(InputAction inputAction);

        public bool active = false;
        public int prior = 0;
        public InputActionCallBack callBack;
    }

    /// <summary>
    /// Turns the touches of each frame into input actions and hands them to the listeners. A
    /// touch that moves less than DragDistance pixels before its release is a click.
    /// </summary>
    class InputActionMgr
    {
        public const float DragDistance = 10f;

        private List<InputActionListener> listeners = new List<InputActionListener>();
        private bool pressed = false;
        private bool dragging = false;
        private Vector3 pressPos;
        private Vector3 lastPos;

        /// <summary>
        /// Registering a listener twice keeps one entry.
        /// </summary>
        public void RegisterListener(InputActionListener listener)
        {
            if (!listeners.Contains(listener))
            {
                listeners.Add(listener);
                listeners.Sort((a, b) => b.prior.CompareTo(a.prior));
            }
        }

        public void UnRegisterListener(InputActionListener listener)
        {
            listeners.Remove(listener);
        }

        public void Update()
        {
            bool down = Input.GetMouseButton(0);
            Vector3 pos = Input.mousePosition;
            if (down && !pressed)
            {
                pressed = true;
                dragging = false;
                pressPos = pos;
            }
            else if (down)
            {
                if (!dragging && (pos - pressPos).magnitude > DragDistance)
                {
                    dragging = true;
                }
                if (dragging && pos != lastPos)
                {
                    Send(new InputOnePointDaggleAction(pos));
                }
            }
            else if (pressed)
            {
                pressed = false;
                if (!dragging)
                {
                    Send(new InputOnePointClickAction(pos));
                }
                Send(new InputOnePointCanceledAction(pos));
            }
            lastPos = pos;
        }

        private void Send(InputAction action)
        {
            foreach (InputActionListener listener in listeners.ToArray())
            {
                if (listener.active && listener.callBack != null)
                {
                    listener.callBack(action);
                }
            }
        }
    }
}
