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
        /// <summary>
        /// The local player's actor data, from the time it is placed in a scene.
        /// </summary>
        public ActorData actorData = null;

        /// <summary>
        /// Whether the actor of this server id is the local player.
        /// </summary>
        public bool IsLocalUser(long id)
        {
            return id == UserID;
        }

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
