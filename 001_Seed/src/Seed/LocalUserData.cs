using UnityEngine;

namespace Seed
{
    /// <summary>
    /// What the client knows of the signed-in role and its settings.
    /// </summary>
    class LocalUserData
    {
        public bool isOpenBgMusic = true;
        public bool isOpenGameMusic = true;
        public bool isHidePlayer = false;

        // signin

        // world

        // social

        // tasks

        // items
        // The worn equipment by slot (item ids, 0 for none).
        public int weapon = 0;
        public int ring = 0;
        public int head = 0;
        public int chest = 0;
        public int shoes = 0;
        public int necklace = 0;

        // looks

        // pets

        // cards

        // shop

        // guild

        // pvp

        // pve

        // events

        public void Start()
        {
        }

        /// <summary>
        /// Turns the background music of the start scene on or off as set.
        /// </summary>
        public void SetingGameSound()
        {
            GameObject main = GameObject.Find("main");
            if (main != null)
            {
                main.GetComponent<AudioSource>().mute = !isOpenBgMusic;
            }
        }

        /// <summary>
        /// Applies the "hide other players" setting; the scene states read isHidePlayer when they
        /// place players.
        /// </summary>
        public void SetingPlayerShow()
        {
        }
    }
}
