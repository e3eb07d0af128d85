namespace Seed
{
    class ResDef
    {
        /// <summary>
        /// Where an Android build keeps its downloaded resources.
        /// </summary>
        public static string resAndroidPath
        {
            get { return SysDef.persistentDataPath + "/"; }
        }
    }
}
