/*
 * Runs the world boss stamina purchase dialog. Start fills its prompt from the "stamina" array of
 * the type 21 activity config. The buy button sends the purchase request, and cancel closes the
 * frame and unregisters it.
 */
using Boomlagoon.JSON;

namespace Seed
{
    class WorldBossStaminaFrame:GUIFrame
    {
        public static WorldBossStaminaFrame Instance = null;
        public WorldBossStaminaFrame() { }
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<WorldBossStaminaFrame>("WorldBossStamina");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("WorldBossStamina" );
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("WorldBossStamina_Buy", WorldBossStamina_Buy);
            App.game.guiMgr.RegisterEvent("WorldBossStamina_Cancel", WorldBossStamina_Cancel);

        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("WorldBossStamina_Buy");
            App.game.guiMgr.UnRegisterEvent("WorldBossStamina_Cancel");
        }

        public override void Start()
        {
            base.Start();
            JSONObject jsonObj = JSONObject.Parse(MsgActivities.getJasonAryByType(21, 0));
            JSONArray payArray = jsonObj.GetArray("stamina");
            if(payArray != null)
            {
                string num = string.Empty;
                string costNum = string.Empty;
                // Each entry may be stored as a string or as a number, and an empty or null Str
                // falls back to the numeric value. Element 3 and element 0 become the two
                // arguments of text 21000077.
                if (string.IsNullOrEmpty((payArray[3]).Str))
                {
                    costNum = payArray[3].Number.ToString();
                }
                else
                {
                    costNum = payArray[3].Str;
                }

                if(string.IsNullOrEmpty((payArray[0]).Str))
                {
                     num = payArray[0].Number.ToString();
                 }
                else
                {
                    num = payArray[0].Str;
                }

                 WorldBossStamina.Instance.SetShowLabel(App.game.multiLangMgr.GetText(21000077, new string[] { costNum, num }));
            }         
        }
        public override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// Only sends the purchase request; the dialog stays open.
        /// </summary>
        private void WorldBossStamina_Buy(string msg)
        {
            MsgBoss.SendWorldBossStaminaBuy();
        }

        private void WorldBossStamina_Cancel(string msg)
        {
            Close();
        }

        /// <summary>
        /// Closes the frame and then unregisters its type. WorldBoss_Enter and WorldBoss_BuyStamina
        /// call Register before every ShowFrame for this reason.
        /// </summary>
        public void Close()
        {
            App.game.guiMgr.CloseFrame("WorldBossStamina");
            UnRegister();
        }



    }

    

}
