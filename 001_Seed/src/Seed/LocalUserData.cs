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

        // looks

        // pets

        // cards

        // shop

        // guild

        // pvp

        // pve
        /// <summary>
        /// The last dungeon fight was lost.
        /// </summary>
        public bool pveLost = false;
        public SinglePVEUserData SinglePveData = new SinglePVEUserData();
        public MultiPVEUserData MultiPveData = new MultiPVEUserData();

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
