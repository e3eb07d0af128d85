/*
 * Builds a two-button message box view. Awake gives each button an event component tagged with its
 * choice and listens for that event; OnChoice destroys the box and passes the choice on; OnDestroy
 * stops listening. The other methods let MsgBox hide buttons or center the first one.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The view of the "Prefab/MsgBoxDialog" box that MsgBox shows. Its buttons send the event
    /// "MsgBoxDialog" with their choice (1 or 2); the box goes and MsgBox's callback gets the choice.
    /// </summary>
    public class MsgBoxDialog : MonoBehaviour
    {
        public UILabel Title;
        public UILabel desc;
        public UILabel buttondesc1;
        public UILabel buttondesc2;
        public GameObject button1;
        public GameObject button2;

        void Awake()
        {
            SetButtonEvent(button1, "1");
            SetButtonEvent(button2, "2");
            App.game.guiMgr.RegisterEvent("MsgBoxDialog", OnChoice);
        }

        void OnDestroy()
        {
            // App.game may already be gone when the box is destroyed, so the event is removed only
            // while it exists.
            if (App.game != null)
            {
                App.game.guiMgr.UnRegisterEvent("MsgBoxDialog");
            }
        }

        private void SetButtonEvent(GameObject button, string choice)
        {
            NGUIButtonEvent buttonEvent = button.AddComponent<NGUIButtonEvent>();
            buttonEvent.EventName = "MsgBoxDialog";
            buttonEvent.Tag = choice;
        }

        private void OnChoice(string choice)
        {
            // Read before the box goes, so the callback called is the one held at the press even
            // if MsgBox's callback changes meanwhile.
            MsgCallBack callBack = MsgBox.Instance.msg_CallBack;
            Destroy(gameObject);
            if (callBack != null)
            {
                callBack(int.Parse(choice));
            }
        }

        public void Button1ToCenter()
        {
            Vector3 pos = button1.transform.localPosition;
            // Only x changes, moving the button to its parent's center line while keeping its
            // height and depth.
            button1.transform.localPosition = new Vector3(0f, pos.y, pos.z);
        }

        public void Button1Visible(bool visible)
        {
            button1.SetActive(visible);
        }

        public void Button2Visible(bool visible)
        {
            button2.SetActive(visible);
        }
    }
}
