namespace Seed
{
    /// <summary>
    /// Small lookups for the widgets.
    /// </summary>
    class ToolHelper
    {
        /// <summary>
        /// The text of a language key.
        /// </summary>
        public static string GetLanguage(string key)
        {
            return App.game.multiLangMgr.GetText(key);
        }
    }
}
