using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Looks up the game's texts by id or by key name and fills in their {0}, {1}... arguments.
    /// An unknown id or key shows as itself.
    /// </summary>
    class MultiLangMgr
    {
        private Dictionary<string, int> keyList = new Dictionary<string, int>();

        public void Start()
        {
        }

        public void Update()
        {
        }

        public void Shutdown()
        {
            keyList.Clear();
        }

        /// <summary>
        /// Maps the key names to their ids, once the texts are loaded.
        /// </summary>
        public void ReadKeyList()
        {
            keyList.Clear();
            foreach (s_static_info_data row in s_multi_language.getInstance().dataMap.Values)
            {
                s_multi_language.s_multi_language_data data = (s_multi_language.s_multi_language_data)row;
                if (!string.IsNullOrEmpty(data.key))
                {
                    keyList[data.key] = data.id;
                }
            }
        }

        public string GetText(int id, params object[] args)
        {
            s_multi_language.s_multi_language_data data = s_multi_language.GetDataById(id);
            if (data == null)
            {
                return id.ToString();
            }
            return args == null || args.Length == 0 ? data.text : string.Format(data.text, args);
        }

        public string GetText(string key, params object[] args)
        {
            int id;
            if (!keyList.TryGetValue(key, out id))
            {
                return key;
            }
            return GetText(id, args);
        }
    }
}
