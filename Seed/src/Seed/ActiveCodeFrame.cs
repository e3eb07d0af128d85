/*
 * Registers the gift-code frame and optionally shows it. Confirming sends the trimmed code, and
 * closing unregisters the frame, so a later Register starts fresh.
 */
namespace Seed
{
    /// <summary>
    /// Redeems a gift code ("ActiveCode"); an empty code is refused before sending.
    /// </summary>
    class ActiveCodeFrame : GUIFrame
    {
        public static ActiveCodeFrame Instance = null;

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<ActiveCodeFrame>("ActiveCode");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("ActiveCode", false);
            }
        }

        public override void RegisterEvents()
        {
            // Instance points at the frame only between RegisterEvents and UnRegisteEvents.
            Instance = this;
            App.game.guiMgr.RegisterEvent("ActiveCode_Sure", ActiveCode_Sure);
            App.game.guiMgr.RegisterCloseEvent("ActiveCode", ActiveCode_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            App.game.guiMgr.UnRegisterEvent("ActiveCode_Sure");
            App.game.guiMgr.UnRegisterCloseEvent("ActiveCode");
        }

        private void ActiveCode_Sure(string msg)
        {
            // Trimming first makes a code of only spaces count as empty, which shows the
            // "active_code_empty" text instead of sending.
            string code = ActiveCode.Instance.input.value.Trim();
            if (string.IsNullOrEmpty(code))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("active_code_empty"));
                return;
            }
            MsgActivities.SendActiveCode(code);
        }

        private void ActiveCode_Close(string msg)
        {
            // The frame is closed and then unregistered, so the next Register builds it again.
            App.game.guiMgr.CloseFrame("ActiveCode");
            App.game.guiMgr.UnRegisterFrame("ActiveCode", false);
        }
    }
}
