/*
 * Collects account details and hands them to whoever set the three callbacks; the frame itself
 * sends nothing. Start fills the login fields from PlayerPrefs, and each button calls its callback
 * with the current field values, doing nothing when that callback is unset.
 */
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Account login, registration and quick join, through the callbacks the sign-in flow sets;
    /// the login fields start with the account last logged in.
    /// </summary>
    internal class LoginAndRegisterDialogFrame : GUIFrame
    {
        /// <summary>
        /// Gets the name and both password entries as typed; this frame does not compare the two
        /// passwords.
        /// </summary>
        public delegate void RegisterCallBack(string name, string password1, string password2);
        public RegisterCallBack registerCallBack;

        public delegate void LoginCallBack(string name, string password);
        public LoginCallBack loginCallBack;

        public delegate void QuickJoinCallBack();
        public QuickJoinCallBack quickJoinCallBack;

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("LoginAndRegisterDialog_login", LoginAndRegisterDialog_login);
            App.game.guiMgr.RegisterEvent("LoginAndRegisterDialog_register", LoginAndRegisterDialog_register);
            App.game.guiMgr.RegisterEvent("LoginAndRegisterDialog_quickJoin", LoginAndRegisterDialog_quickJoin);
            App.game.guiMgr.RegisterCloseEvent("LoginAndRegisterDialog", LoginAndRegisterDialog_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("LoginAndRegisterDialog_login");
            App.game.guiMgr.UnRegisterEvent("LoginAndRegisterDialog_register");
            App.game.guiMgr.UnRegisterEvent("LoginAndRegisterDialog_quickJoin");
            App.game.guiMgr.UnRegisterCloseEvent("LoginAndRegisterDialog");
        }

        public override void Start()
        {
            // A key never saved yields the default empty value, so a first start shows blank
            // fields.
            LoginAndRegisterDialog.Instance.Login_Name.value = PlayerPrefs.GetString("save_username");
            LoginAndRegisterDialog.Instance.Login_Password.value = PlayerPrefs.GetString("save_password");
        }

        void LoginAndRegisterDialog_login(string msg)
        {
            // Fields are read at touch time, so edits made after Start are passed on.
            if (loginCallBack != null)
            {
                loginCallBack(LoginAndRegisterDialog.Instance.Login_Name.value, LoginAndRegisterDialog.Instance.Login_Password.value);
            }
        }

        void LoginAndRegisterDialog_register(string msg)
        {
            if (registerCallBack != null)
            {
                LoginAndRegisterDialog view = LoginAndRegisterDialog.Instance;
                registerCallBack(view.Register_Name.value, view.Register_Password.value, view.Register_RePassword.value);
            }
        }

        void LoginAndRegisterDialog_quickJoin(string msg)
        {
            if (quickJoinCallBack != null)
            {
                quickJoinCallBack();
            }
        }

        void LoginAndRegisterDialog_close(string msg)
        {
            // Closing unregisters the frame without calling any callback.
            App.game.guiMgr.UnRegisterFrame("LoginAndRegisterDialog");
        }
    }
}
