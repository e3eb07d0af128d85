/*
 * Registers and shows a frame that offers the background resource chunks still to download. Start
 * shows their remaining compressed size. The ok button starts every background chunk and then
 * unregisters the frame. Closing only unregisters it, so nothing is downloaded.
 */
namespace Seed
{
    /// <summary>
    /// Offers the resource chunks still to download in the background ("PackageDownLoad"), with
    /// their size left in MB; the ok button starts them.
    /// </summary>
    class PackageDownLoadFrame : GUIFrame
    {
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PackageDownLoadFrame>("PackageDownLoad");
            App.game.guiMgr.ShowFrame("PackageDownLoad");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PackageDownLoad");
        }

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("PackageDownLoad_Ok", PackageDownLoad_Ok);
            App.game.guiMgr.RegisterCloseEvent("PackageDownLoad", msg => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("PackageDownLoad_Ok");
            App.game.guiMgr.UnRegisterCloseEvent("PackageDownLoad");
        }

        public override void Start()
        {
            long size = App.game.assetManager.RestCompressSizeByDownLoadType(false);
            // Bytes become MB with one decimal: 5,242,880 bytes shows as "5.0".
            PackageDownLoad.Instance.sizeLab.text = App.game.multiLangMgr.GetText(909751, (size / (1024f * 1024f)).ToString("0.0"));
        }

        private void PackageDownLoad_Ok(string msg)
        {
            App.game.assetManager.StartDownLoadAllBackGroundChunk();
            UnRegister();
        }
    }
}
