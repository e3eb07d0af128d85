/*
 * Keeps the open platform sign-in frame in Instance while its events are registered. Other code
 * can use it to hide either login button, and Close removes the frame by name.
 */
namespace Seed
{
    /// <summary>
    /// The platform sign-in choice, open until the platform answers a login.
    /// </summary>
    internal class LoginPlatformSelectFrame : GUIFrame
    {
        public static LoginPlatformSelectFrame Instance = null;

        public override void RegisterEvents()
        {
            Instance = this;
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }

        public void Close()
        {
            App.game.guiMgr.UnRegisterFrame("LoginPlatformSelect", false);
        }

        public void DisplayLoginButton(bool hideGuestLogin, bool hideMainLogin)
        {
            // Each flag hides its own button, so passing false for both shows both.
            LoginPlatformSelect.Instance.guestLogin.SetActive(!hideGuestLogin);
            LoginPlatformSelect.Instance.mainLogin.SetActive(!hideMainLogin);
        }
    }
}
