/*
 * Handles a login dialog with a start button and an account-inheritance window where an account
 * name and password are typed. The frame does not log in by itself: whoever registers it assigns
 * startCallBack and inheritCallBack, and the button handlers call them only when they are set.
 * Start records the name field's label color so closeInheritWindow can restore both fields after
 * the window is closed.
 */
using UnityEngine;

namespace Seed
{
	class JapanLoginDialogFrame : GUIFrame
	{
		public static JapanLoginDialogFrame Instance = null;
		public JapanLoginDialogFrame()
		{

		}

		/// <summary>
		/// Label color captured in Start and reused when the inputs are reset.
		/// </summary>
		UnityEngine.Color defaultColor;

		public delegate void StartGameCallBack();
		public StartGameCallBack startCallBack;

		public delegate void InheritCallBack(string accountName, string passWord);
		/// <summary>
		/// Receives the two input values exactly as typed.
		/// </summary>
		public InheritCallBack inheritCallBack;

		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("JapanLoginDialog_start", JapanLoginDialog_start);
			App.game.guiMgr.RegisterEvent("JapanLoginDialog_inheritWindow", JapanLoginDialog_inheritWindow);
			App.game.guiMgr.RegisterEvent("JapanLoginDialog_inherit", JapanLoginDialog_inherit);
			App.game.guiMgr.RegisterEvent("JapanLoginDialog_inheritClose", JapanLoginDialog_inheritClose);

		}
		
		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("JapanLoginDialog_start");
			App.game.guiMgr.UnRegisterEvent("JapanLoginDialog_inherit");
			App.game.guiMgr.UnRegisterEvent("JapanLoginDialog_inheritWindow");
			App.game.guiMgr.UnRegisterEvent("JapanLoginDialog_inheritClose");
			

		}
		
		public override void Start()
		{
			defaultColor = JapanLoginDialog.Instance.Login_Name.label.color;
			JapanLoginDialog.Instance.showLoginEffect (true);
			JapanLoginDialog.Instance.SetVersionUI(App.game.multiLangMgr.GetText(700323,PlatformDefine.getFullVersion()));
		}
		
		void JapanLoginDialog_start(string msg)
		{
			if (startCallBack != null)
			{
				startCallBack();
				// The start effect shows only when a callback exists, after it has run.
				JapanLoginDialog.Instance.showStartEffect(true);
			}
		}

		void JapanLoginDialog_inheritWindow(string msg)
		{
			JapanLoginDialog.Instance.showEnterWindow (false);
			JapanLoginDialog.Instance.showInheritWindow (true);
			JapanLoginDialog.Instance.showLoginEffect (false);
		}

		void JapanLoginDialog_inherit(string msg)
		{
			if(inheritCallBack != null)
			{
				// No checks happen here; empty or default text is passed on unchanged.
				string accountName = JapanLoginDialog.Instance.Login_Name.value;
				string passWord = JapanLoginDialog.Instance.Login_Password.value;
				inheritCallBack(accountName, passWord);
			}
		}

		void JapanLoginDialog_inheritClose(string msg)
		{
			closeInheritWindow();
		}

		/// <summary>
		/// Also callable from outside the frame. It brings back the entry window and effect, hides
		/// the inheritance window, and resets both inputs to their default text and the captured
		/// color.
		/// </summary>
		public void closeInheritWindow(){
			JapanLoginDialog.Instance.showEnterWindow (true);
			JapanLoginDialog.Instance.showLoginEffect (true);
			JapanLoginDialog.Instance.showInheritWindow (false);
			JapanLoginDialog.Instance.Login_Name.value = JapanLoginDialog.Instance.Login_Name.defaultText;
			JapanLoginDialog.Instance.Login_Password.value = JapanLoginDialog.Instance.Login_Password.defaultText;
			JapanLoginDialog.Instance.Login_Name.label.color = defaultColor;
			JapanLoginDialog.Instance.Login_Password.label.color = defaultColor;
		}
	}
}
