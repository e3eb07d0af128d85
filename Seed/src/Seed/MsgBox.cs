/*
 * Shows a dialog built from the MsgBoxDialog prefab in Resources, with two buttons, one centred
 * button or none, and removes it again. Each ShowMsgBox overload creates the shared MsgBox on
 * first use and instantiates a new dialog. It then fills the dialog's texts, stores any callback
 * on the shared instance and places the dialog at the world origin. DestroyMsgBox removes the
 * dialog held in MsgObj.
 */
using UnityEngine;

namespace Seed
{
    class MsgBox
    {
        /// <summary>
        /// Holds the single callback slot, so a later ShowMsgBox with a callback replaces the
        /// earlier one.
        /// </summary>
        public static MsgBox Instance = null;

        /// <summary>
        /// Only the latest dialog is kept here; showing a second dialog before DestroyMsgBox leaves
        /// the first one outside this reference.
        /// </summary>
        public static GameObject MsgObj;

        public MsgCallBack msg_CallBack;
        public static void ShowMsgBox(string msg, string title, string choice1, string choice2, MsgCallBack callback)
        {
            if (Instance == null)
                Instance = new MsgBox();
            var MsgBoxPrafab = Resources.Load("Prefab/MsgBoxDialog") as GameObject;
            MsgObj = Object.Instantiate(MsgBoxPrafab) as GameObject;
            if (MsgObj != null)
            {
                MsgBoxDialog dialog = MsgObj.GetComponent<MsgBoxDialog>();
                if (dialog != null)
                {
                    dialog.buttondesc1.text = choice1;
                    dialog.buttondesc2.text = choice2;
                    dialog.desc.text = msg;
                    dialog.Title.text = title;
                    Instance.msg_CallBack = callback;
                }
                MsgObj.transform.position = Vector3.zero;
            }
        }

        public static void ShowMsgBox(string msg, string title, string choice1,  MsgCallBack callback)
        {
            if (Instance == null)
                Instance = new MsgBox();
            var MsgBoxPrafab = Resources.Load("Prefab/MsgBoxDialog") as GameObject;
            MsgObj = Object.Instantiate(MsgBoxPrafab) as GameObject;
            if (MsgObj != null)
            {
                MsgBoxDialog dialog = MsgObj.GetComponent<MsgBoxDialog>();
                if (dialog != null)
                {
                    dialog.Button1ToCenter();
                    dialog.Button2Visible(false);
                    dialog.buttondesc1.text = choice1;
                    dialog.desc.text = msg;
                    dialog.Title.text = title;
                    Instance.msg_CallBack = callback;
                }
                MsgObj.transform.position = Vector3.zero;
            }
        }

        /// <summary>
        /// This overload leaves msg_CallBack as it was, so the previous dialog's callback stays
        /// stored.
        /// </summary>
        public static void ShowMsgBox(string msg, string title)
        {
            if (Instance == null)
                Instance = new MsgBox();
            var MsgBoxPrafab = Resources.Load("Prefab/MsgBoxDialog") as GameObject;
            MsgObj = Object.Instantiate(MsgBoxPrafab) as GameObject;
            if (MsgObj != null)
            {
                MsgBoxDialog dialog = MsgObj.GetComponent<MsgBoxDialog>();
                if (dialog != null)
                {
                    dialog.Button1Visible(false);
                    dialog.Button2Visible(false);
                    dialog.desc.text = msg;
                    dialog.Title.text = title;
                }
                MsgObj.transform.position = Vector3.zero;
            }
        }

        public static void DestroyMsgBox()
        {
            // Before any ShowMsgBox call Instance is null and nothing happens.
            if (Instance != null)
            {
                if (MsgObj != null)
                {
                    Object.Destroy(MsgObj);
                }
            }
        }
    }
}
