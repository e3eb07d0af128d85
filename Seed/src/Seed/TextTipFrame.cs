/*
 * Shows one of three four-line localized tips and closes itself when the tip animation finishes.
 * Start wires TextTip's finish callback to HideTip, so ShowTip only has to set the text and start
 * the animation; the frame then closes and unregisters on its own.
 */
using UnityEngine;
using Boomlagoon.JSON;

namespace Seed
{
    class TextTipFrame : GUIFrame
    {      
        public static TextTipFrame Instance = null;

        
        public static void Register( bool isopen=false)
        {
            App.game.guiMgr.RegisterFrame<TextTipFrame>("TextTip");
            App.game.guiMgr.ShowFrame("TextTip");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TextTip");
        }
        #region 事件
        public override void RegisterEvents()
        {

            Instance = this;
          
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
        }


        #endregion 事件

        public override void Start()
        {
            base.Start();
            // HideTip becomes the finish callback, so the animation started in ShowTip ends by
            // closing this frame.
            TextTip.Instance.finishEventCallBack = new TextTip.FinishEvent(HideTip);
        }

        public override void Update()
        {
            base.Update();


        }

        /// <summary>
        /// Each case loads four text ids, sets them on the view and starts the animation; a TipType
        /// without a case shows nothing and leaves the animation idle.
        /// </summary>
        public void ShowTip(TipType type)
        {


            // TextTip一打开就开始运行
            string first = string.Empty;
            string second = string.Empty;
            string threed = string.Empty;
            string four = string.Empty;

            switch (type)
            {
                case TipType.WeightTip:
                    first = App.game.multiLangMgr.GetText(13004);
                    second = App.game.multiLangMgr.GetText(13005);
                    threed = App.game.multiLangMgr.GetText(13006);
                    four= App.game.multiLangMgr.GetText(13007);
                    TextTip.Instance.SetContent(first, second, threed, four);
                    TextTip.Instance.anim.bStart = true;

                    break;

                case TipType.HealthTip:
                    first = App.game.multiLangMgr.GetText(13010);
                    second = App.game.multiLangMgr.GetText(13011);
                     threed = App.game.multiLangMgr.GetText(13012);
                    four = App.game.multiLangMgr.GetText(13013);
                    TextTip.Instance.SetContent(first, second, threed, four);
                    TextTip.Instance.anim.bStart = true;
                    break;

                case TipType.LevelTip:
                    first = App.game.multiLangMgr.GetText(13008);
                    second = App.game.multiLangMgr.GetText(13009);
                    // The third and fourth lines reuse the same two text ids as the health tip.
                    threed = App.game.multiLangMgr.GetText(13012);
                    four = App.game.multiLangMgr.GetText(13013);
                    TextTip.Instance.SetContent(first, second, threed, four);
                    TextTip.Instance.anim.bStart = true;
                    break;


            }
           
        }

        public void HideTip()
        {
            // Closes the view before unregistering the frame name.
            App.game.guiMgr.CloseFrame("TextTip");
            UnRegister();
        }
       
    }
}
