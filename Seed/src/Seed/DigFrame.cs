using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The pet treasure dig screen ("Dig"): pets are seated in the unlocked work slots and sent
    /// digging; while some pet digs the time dug runs on, and once it reaches one step
    /// (pet_treasure_time_min) the box shows it and its treasure can be taken.
    /// </summary>
    class DigFrame : GUIFrame
    {
        public static DigFrame Instance = null;

        /// <summary>
        /// True while some pet digs, so the time dug runs on.
        /// </summary>
        public bool timeFlag = false;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<DigFrame>("Dig");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Dig");
            DigMgr.DestoryDigMgr();
        }

        public override void RegisterEvents()
        {
            Instance = this;
            // A new screen starts with a new manager, not with one a screen left without closing.
            DigMgr.DestoryDigMgr();
            App.game.guiMgr.RegisterEvent("Dig_WorkButton", Dig_WorkButton);
            App.game.guiMgr.RegisterEvent("Dig_Pet", Dig_Pet);
            App.game.guiMgr.RegisterEvent("Dig_Ok", (msg) => MsgDig.SendSetDig(DigMgr.Instance.GetWorkPetIdList()));
            App.game.guiMgr.RegisterEvent("Dig_Box", (msg) => MsgDig.SendReceiveDig());
            App.game.guiMgr.RegisterCloseEvent("Dig", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("Dig_WorkButton");
            App.game.guiMgr.UnRegisterEvent("Dig_Pet");
            App.game.guiMgr.UnRegisterEvent("Dig_Ok");
            App.game.guiMgr.UnRegisterEvent("Dig_Box");
            App.game.guiMgr.UnRegisterCloseEvent("Dig");
        }

        /// <summary>
        /// The time dug stops at pet_treasure_time_max.
        /// </summary>
        public override void Update()
        {
            base.Update();
            if (!timeFlag || Dig.Instance == null)
            {
                return;
            }
            DigMgr mgr = DigMgr.Instance;
            mgr.time = Mathf.Min(mgr.time + Time.deltaTime, float.Parse(SysDef.GetConfig("pet_treasure_time_max")));
            float step = float.Parse(SysDef.GetConfig("pet_treasure_time_min"));
            if (mgr.time >= step)
            {
                Dig.Instance.ShowBox(TimeMgr.SecondToHHMMSS((int)(mgr.time - mgr.time % step), ":"));
            }
        }

        /// <summary>
        /// The screen opens on the slots, with no pet choice open.
        /// </summary>
        public void InitEnd()
        {
            DigMgr.Instance.selectWorkBoxId = -1;
            Dig.Instance.ShowDialog(false);
        }

        /// <summary>
        /// msg is the slot. A locked slot tells how it opens; an empty one needs an idle pet.
        /// </summary>
        private void Dig_WorkButton(string msg)
        {
            int id = int.Parse(msg);
            if (!DigMgr.Instance.WorkButtonCanActive(id))
            {
                ObtainTipsFrame.AddStringTip(DigMgr.Instance.workList[id].hitHint);
                return;
            }
            if (DigMgr.Instance.workList[id].petBoxId < 0 && !DigMgr.Instance.HaveFreePet())
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("dig_no_free_pet"));
                return;
            }
            DigMgr.Instance.selectWorkBoxId = id;
            Dig.Instance.ShowDialog(true);
        }

        /// <summary>
        /// msg is the pet to seat in the chosen slot.
        /// </summary>
        private void Dig_Pet(string msg)
        {
            if (DigMgr.Instance.selectWorkBoxId >= 0)
            {
                DigMgr.Instance.SelectPet(int.Parse(msg));
            }
        }

        /// <summary>
        /// The server took the seated pets: the choice closes and the time runs while some dig.
        /// </summary>
        public void CloseDialog()
        {
            Dig.Instance.ShowDialog(false);
            DigMgr.Instance.selectWorkBoxId = -1;
            timeFlag = DigMgr.Instance.GetWorkPetIdList().Count > 0;
        }
    }
}
