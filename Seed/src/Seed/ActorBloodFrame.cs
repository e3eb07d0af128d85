using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// What hangs over the actors' heads (blood bars, names, VIP badges, titles, chat bubbles) and
    /// the information popup of a tapped player, drawn by the ActorBlood view.
    /// </summary>
    class ActorBloodFrame : GUIFrame
    {
        public static ActorBloodFrame Instance = null;
        /// <summary>
        /// The server id of the player whose information popup was opened last.
        /// </summary>
        public static long currentID = 0;

        private ActorBlood view;
        private Dictionary<long, GameObject> bloods = new Dictionary<long, GameObject>();
        private Dictionary<long, GameObject> titles = new Dictionary<long, GameObject>();

        public static void Register(bool isShow = false)
        {
            App.game.guiMgr.RegisterFrame<ActorBloodFrame>("ActorBlood");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("ActorBlood", false);
            }
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("ActorBlood", false);
        }

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public override void Start()
        {
            base.Start();
            view = Root.GetComponent<ActorBlood>();
        }

        public long Information_NetId
        {
            get { return view.Information_NetId; }
        }

        public bool Information_Running
        {
            get { return view.Information_Running; }
        }

        public GameObject Information_Check
        {
            get { return view.Information_Check; }
        }

        /// <summary>
        /// Hangs a blood bar of kind type (0 plain, 1 elite, 2 boss, 10 none drawn) over model, filled
        /// to value; showId, when above 0, is written beside it. Returns the bar.
        /// </summary>
        public GameObject AddActorBlood(long netId, GameObject model, int type, float value, long showId, float offset)
        {
            view.AddActorBlood(model, type, value, showId);
            Transform bars = view.CopyItem.transform.parent;
            GameObject bar = bars.GetChild(bars.childCount - 1).gameObject;
            bloods[netId] = bar;
            return bar;
        }

        public void ShowActorBlood(long netId)
        {
            SetActorDisplay(netId, true);
        }

        public void HideActorBlood(long netId)
        {
            SetActorDisplay(netId, false);
        }

        private void SetActorDisplay(long netId, bool show)
        {
            GameObject bar;
            if (bloods.TryGetValue(netId, out bar) && bar != null)
            {
                bar.SetActive(show);
            }
            PlayerObject obj = ObjectContainer.GetPlayerObject(netId);
            if (obj != null)
            {
                view.SetActorDisplay(obj.GameObjectEntity, show);
            }
        }

        /// <summary>
        /// id is what a tap on the actor reports to SetInformation.
        /// </summary>
        public void AddActorName(long netId, GameObject model, string name, Color color, long id, float offset)
        {
            view.AddActorName(netId, model, name, color, id, offset);
        }

        public void AddVip(long netId, GameObject model, GameObject vipObj)
        {
            view.AddVip(netId, model, vipObj, netId);
        }

        /// <summary>
        /// Hangs the title made by the prefab titleUI over the actor, in place of one it had.
        /// </summary>
        public void AddTitle(long netId, string titleUI)
        {
            PlayerObject obj = ObjectContainer.GetPlayerObject(netId);
            if (obj == null)
            {
                return;
            }
            DeleteTitle(netId);
            GameObject title = App.game.resMgr.Instantiate(titleUI) as GameObject;
            view.AddVip(netId, obj.GameObjectEntity, title, netId);
            titles[netId] = title;
        }

        /// <summary>
        /// Takes the actor's title away, the prefab one and the one its label writes.
        /// </summary>
        public void DeleteTitle(long netId)
        {
            GameObject title;
            if (titles.TryGetValue(netId, out title))
            {
                titles.Remove(netId);
                Object.Destroy(title);
            }
            PlayerObject obj = ObjectContainer.GetPlayerObject(netId);
            if (obj != null && obj.actorItem != null)
            {
                obj.actorItem.ShowTitle(false);
            }
        }

        /// <summary>
        /// What the actor said, in a bubble over its head for a few seconds.
        /// </summary>
        public void AddChatBubble(long netId, string text)
        {
            PlayerObject obj = ObjectContainer.GetPlayerObject(netId);
            if (obj == null)
            {
                return;
            }
            GameObject go = Object.Instantiate(view.chatBubbleOriginalCopy.gameObject) as GameObject;
            ChatBubble bubble = go.GetComponent<ChatBubble>();
            bubble.autoDestroy = true;
            bubble.SetChatContent(text);
            view.AddVip(netId, obj.GameObjectEntity, go, netId);
        }

        public void SetInformation(long id)
        {
            currentID = id;
            view.SetInformation(id);
        }

        public void ResetInformation()
        {
            view.ResetInformation();
        }

        public void HideNavigete()
        {
            view.HideNavigete();
        }
    }
}
