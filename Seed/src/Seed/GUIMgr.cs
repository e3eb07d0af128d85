/*
 * Keeps every screen by name, creates each from the resource of the same name under one UI root
 * made in Start, and routes named button events to the handlers screens register. Start must run
 * before any RegisterFrame, because new screens are parented to uiRoot. Screens are registered
 * hidden; ShowFrame and CloseFrame only switch Active, while UnRegisterFrame tears the screen down
 * and destroys its object. The per-frame calls loop over a copy of the screens, so a screen's
 * handler may register or unregister screens during the loop.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Keeps the screens by name. A screen's prefab is loaded and instantiated under the UI root
    /// when it is registered; button events go by name to the handler a screen registered.
    /// </summary>
    class GUIMgr
    {
        public delegate void ButtonEvent(string msg);
        /// <summary>
        /// Gets the name and message of every button event, whether or not a handler exists.
        /// </summary>
        public delegate void GUIEventReceiver(string eventName, string message);
        public delegate void FrameListener(string frameID);

        private Dictionary<string, GUIFrame> frames = new Dictionary<string, GUIFrame>();
        /// <summary>
        /// One handler per name; a later registration of the same name replaces the earlier one.
        /// </summary>
        private Dictionary<string, ButtonEvent> events = new Dictionary<string, ButtonEvent>();
        /// <summary>
        /// Close handlers keyed by screen name, looked up only when events has no entry of that
        /// name.
        /// </summary>
        private Dictionary<string, ButtonEvent> closeEvents = new Dictionary<string, ButtonEvent>();
        private GUIEventReceiver receivers;
        /// <summary>
        /// Multicast delegates that stay null until something subscribes, so each call is guarded.
        /// </summary>
        private FrameListener showFrameListeners;
        private FrameListener closeFrameListeners;
        private GameObject uiRoot;
        private Camera uiCamera;

        public float CameraSize = 1f;

        public Camera UICamera
        {
            get { return uiCamera; }
        }

        public void Start()
        {
            uiRoot = new GameObject("UI Root");
            // The root outlives scene loads, so registered screens stay across scenes.
            Object.DontDestroyOnLoad(uiRoot);
            GameObject cameraObject = new GameObject("Camera");
            cameraObject.transform.parent = uiRoot.transform;
            uiCamera = cameraObject.AddComponent<Camera>();
            uiCamera.orthographic = true;
        }

        public void Shutdown()
        {
            // The keys are copied first, because UnRegisterFrame removes entries from frames.
            foreach (string name in new List<string>(frames.Keys))
            {
                UnRegisterFrame(name, false);
            }
            if (uiRoot != null)
            {
                Object.Destroy(uiRoot);
            }
        }

        /// <summary>
        /// Makes the screen and its view from the prefab of the same name, hidden until ShowFrame.
        /// Registering a name again returns the screen already there.
        /// </summary>
        public T RegisterFrame<T>(string name) where T : GUIFrame, new()
        {
            GUIFrame existing;
            // A screen already registered under another type comes back as null from the cast.
            if (frames.TryGetValue(name, out existing))
            {
                return existing as T;
            }
            T frame = new T();
            GameObject root = App.game.resMgr.Instantiate(name, false) as GameObject;
            root.name = name;
            root.transform.parent = uiRoot.transform;
            // Hidden until ShowFrame.
            root.SetActive(false);
            frame.Root = root;
            // Added before RegisterEvents and Start, so those can already find the screen through
            // getFrame.
            frames.Add(name, frame);
            frame.RegisterEvents();
            frame.Start();
            return frame;
        }

        public void UnRegisterFrame(string name, bool playSound = true)
        {
            GUIFrame frame;
            // Unknown names are ignored, so a second call does nothing.
            if (!frames.TryGetValue(name, out frame))
            {
                return;
            }
            // Removed first, so getFrame returns null while the screen tears down and when the
            // close listeners run.
            frames.Remove(name);
            frame.UnRegisteEvents();
            frame.Shutdown();
            frame.Release();
            if (frame.Root != null)
            {
                Object.Destroy(frame.Root);
            }
            if (closeFrameListeners != null)
            {
                closeFrameListeners(name);
            }
        }

        public GUIFrame getFrame(string name)
        {
            GUIFrame frame;
            // Null when the name is not registered.
            frames.TryGetValue(name, out frame);
            return frame;
        }

        public GUIFrame GetFrame(string name)
        {
            return getFrame(name);
        }

        public void ShowFrame(string name, bool playSound = true)
        {
            GUIFrame frame = getFrame(name);
            if (frame == null)
            {
                Debuger.LogError("ShowFrame: no frame " + name);
                return;
            }
            // Listeners hear the show after the screen is active.
            frame.Active = true;
            if (playSound)
            {
                PlayMenuSound("OpenFrame");
            }
            if (showFrameListeners != null)
            {
                showFrameListeners(name);
            }
        }

        public void CloseFrame(string name)
        {
            GUIFrame frame = getFrame(name);
            if (frame == null)
            {
                return;
            }
            // Only hides the screen; it stays registered, and the close listeners hear this as
            // they hear an unregister.
            frame.Active = false;
            if (closeFrameListeners != null)
            {
                closeFrameListeners(name);
            }
        }

        /// <summary>
        /// Shows or hides every registered screen at once.
        /// </summary>
        public void EnableALlFrames(bool enable)
        {
            foreach (GUIFrame frame in frames.Values)
            {
                frame.Enable = enable;
            }
        }

        public void RegisterEvent(string name, ButtonEvent handler)
        {
            // The last screen to register a name owns it.
            events[name] = handler;
        }

        public void UnRegisterEvent(string name)
        {
            // Removes whatever handler holds the name, even one that another screen registered
            // later.
            events.Remove(name);
        }

        /// <summary>
        /// The close button of a screen sends the screen's name as its event.
        /// </summary>
        public void RegisterCloseEvent(string frameName, ButtonEvent handler)
        {
            closeEvents[frameName] = handler;
        }

        public void UnRegisterCloseEvent(string frameName)
        {
            closeEvents.Remove(frameName);
        }

        public void RegisterReceiver(GUIEventReceiver receiver)
        {
            receivers += receiver;
        }

        public void UnRegisterReceiver(GUIEventReceiver receiver)
        {
            receivers -= receiver;
        }

        public void RegisterShowFrameListener(FrameListener listener)
        {
            showFrameListeners += listener;
        }

        public void UnregisterShowFrameListener(FrameListener listener)
        {
            showFrameListeners -= listener;
        }

        public void RegisterCloseFrameListener(FrameListener listener)
        {
            closeFrameListeners += listener;
        }

        /// <summary>
        /// Hands a button event to the handler registered under its name (a screen's close event
        /// when no other handler has the name); receivers hear every event first.
        /// </summary>
        public void sendEvnet(string name, string msg)
        {
            if (receivers != null)
            {
                // Receivers hear the event before any handler runs, even when no handler is found.
                receivers(name, msg);
            }
            ButtonEvent handler;
            // events is checked first, so a button event named like a screen goes to the button
            // handler.
            if (events.TryGetValue(name, out handler) || closeEvents.TryGetValue(name, out handler))
            {
                handler(msg);
            }
            else
            {
                Debuger.Log("no handler for button event " + name);
            }
        }

        public void PlayMenuSound(string name)
        {
            // Menu sounds play only while the player's music setting is on.
            if (App.game.localUserData.isOpenGameMusic)
            {
                App.game.sceneMgr.soundManager.PlaySound(name, SoundManager.SOUND_PLAY_MODE.PREEMPT);
            }
        }

        public void Update()
        {
            // A copy, so a screen's Update may register or unregister screens without breaking the
            // loop; the same holds for the three loops below.
            foreach (GUIFrame frame in new List<GUIFrame>(frames.Values))
            {
                frame.Update();
            }
        }

        public void FixedUpdate()
        {
            foreach (GUIFrame frame in new List<GUIFrame>(frames.Values))
            {
                frame.FixedUpdate();
            }
        }

        public void LateUpdate()
        {
            foreach (GUIFrame frame in new List<GUIFrame>(frames.Values))
            {
                frame.LateUpdate();
            }
        }

        public void OnGUI()
        {
            foreach (GUIFrame frame in new List<GUIFrame>(frames.Values))
            {
                frame.GUIUpdate();
            }
        }
    }
}
