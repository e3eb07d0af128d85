/*
 * Shows a boss shout line in the "BossShout" frame and closes the frame on its own three seconds
 * after the latest Shout call.
 */
namespace Seed
{
	using UnityEngine;

	internal class BossShoutFrame : GUIFrame
	{
		public static BossShoutFrame Instance = null;

		private float lifecircle;

		private const float lifecircleB = 3f;

		public static void Register(bool isShow = false)
		{
			App.game.guiMgr.RegisterFrame<BossShoutFrame>("BossShout");
			if (isShow)
			{
				App.game.guiMgr.ShowFrame("BossShout", false);
			}
		}

		public static void UnRegister()
		{
			App.game.guiMgr.CloseFrame("BossShout");
			App.game.guiMgr.UnRegisterFrame("BossShout", false);
		}

		public override void RegisterEvents()
		{
			BossShoutFrame.Instance = this;
		}

		public override void UnRegisteEvents()
		{
			BossShoutFrame.Instance = null;
		}

		public override void Start()
		{
			base.Start();
		}

		public override void Update()
		{
			base.Update();
			// lifecircle counts down only while positive; reaching zero clamps it and closes the
			// frame once, and each Shout call restarts it at 3 s.
			if (this.lifecircle > 0f)
			{
				this.lifecircle -= Time.deltaTime;
				if (this.lifecircle <= 0f)
				{
					this.lifecircle = 0f;
					App.game.guiMgr.CloseFrame("BossShout");
				}
			}
		}

		public void Shout(string msg)
		{
			BossShout.Instance.Shout.text = msg;
			this.lifecircle = 3f;
		}
	}
}
