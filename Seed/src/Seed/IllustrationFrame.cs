/*
 * Plays a sequence of illustration pages, each with optional localized text, an image, an audio
 * clip and a duration, built from s_illustration_info rows and handed to the Illustration view.
 * While the frame is registered, the AudioSource on the object named main is muted, and its
 * earlier volume comes back on unregistration. Show is the entry point: it fills the pages and
 * records the Type that decides what runs after closing, the loading screen for title or the
 * battle results frame for taskPveFinish.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Seed
{
	class IllustrationFrame : GUIFrame
	{
		public static IllustrationFrame Instance = null;


		public IllustrationFrame()
		{

		}

        //界面类型
        public enum Type
        {
            /// <summary>
            /// As the first member, title is also the value type holds when Show has not set it.
            /// </summary>
            title,
            taskPveFinish,
           
        }

        private Type type;

		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<IllustrationFrame>("Illustration");
		}
		
		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame("Illustration");

		}

		public override void RegisterEvents()
		{
			Instance = this;
			App.game.guiMgr.RegisterEvent("illustration_close", illustration_close);
			App.game.guiMgr.RegisterCloseEvent("Illustration", illustration_close);

            var audioSource = GameObject.Find("main").GetComponent<AudioSource> ();
            // The volume is saved before it is zeroed, so UnRegisteEvents can put it back.
            sourceVolume = audioSource.volume;
            audioSource.volume = 0;
		}

        /// <summary>
        /// Volume of main's AudioSource at registration time.
        /// </summary>
        private float sourceVolume;
		
		public override void UnRegisteEvents()
		{
			Instance = null;
			App.game.guiMgr.UnRegisterEvent("illustration_close");
			App.game.guiMgr.UnRegisterCloseEvent("Illustration");

            var audioSource = GameObject.Find("main").GetComponent<AudioSource> ();
            audioSource.volume = sourceVolume;

		}

		public void Show(string idStr, IllustrationFrame.Type t)
		{
            App.game.guiMgr.ShowFrame("Illustration");
			Init(idStr);
			// type is set after Init and read only when the frame closes.
			type = t;
		}

		void Close()
		{
            App.game.guiMgr.CloseFrame("Illustration");
			UnRegister();
		}
		
		public override void Start()
		{
			base.Start ();
		}
		
		public override void Update()
		{
			base.Update();
		}

		void Init(string idStr)
		{

			// idStr is a comma-separated list of row ids, for example "3,7" for two pages from
			// rows 3 and 7; an empty entry, as in "3,,7", makes int.Parse throw.
			string[] idss = idStr.Split(',');
			int[] ids = new int[idss.Length];
			for(int i=0;i<idss.Length; i++)
			{
				ids[i] = int.Parse(idss[i]);
			}

            Dictionary<int, IllustrationUIInfo.IllustrationInfo> infoDir = new Dictionary<int, IllustrationUIInfo.IllustrationInfo>();
            for (int i = 0; i < ids.Length; i++)
            {
                IllustrationUIInfo.IllustrationInfo info = new IllustrationUIInfo.IllustrationInfo();
				s_illustration_info.s_illustration_info_data data = s_illustration_info.GetDataById (ids[i]);
				// A text key of 0 means the page has no text.
				if(data.text != 0)
				{
					info.text = App.game.multiLangMgr.GetText(data.text);
				}
				else
				{
					info.text = string.Empty;
				}
				info.imageName = data.image;
                // The instantiated object only supplies its clip; Stop keeps its source from
                // playing, and when the result is null the page has no clip.
                GameObject go = App.game.resMgr.Instantiate(data.ogg) as GameObject;
                if (go != null)
                {
                    go.GetComponent<AudioSource>().Stop();
                    info.audClip = go.GetComponent<AudioSource>().clip;
                }
				info.timeMS = data.time;

                
                
				// Keys are positions in idStr, so page order follows the string and the same id
				// may appear twice.
				infoDir.Add(i,info);
			}
            
			Illustration.Instance.Init(infoDir);
		}

		public void illustration_close(string msg)
		{
            // Closing unregisters first, which restores the music volume before the follow-up
            // screen opens.
            Close();
            switch (type)
            {
                case Type.title:
					App.game.sceneMgr.OpenLoading();
                    break;
                case Type.taskPveFinish:
                    BattleAccountsFrame.Instance.ShowFrame();
                    break;
            }
		}
	}
}
