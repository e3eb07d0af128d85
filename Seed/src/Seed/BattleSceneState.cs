using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Base of the fighting scenes (dungeons, arenas, wanted and guild fights): which map and
    /// dungeon they are, the music fading out after the local player died, and a fall off the map,
    /// which each kind of fight reports in its own way.
    /// </summary>
    class BattleSceneState : SceneState
    {
        /// <summary>
        /// The scene's s_scene_list id.
        /// </summary>
        public int MapID;
        /// <summary>
        /// The dungeon (s_pve_info id) the scene belongs to.
        /// </summary>
        public int DuplicateId;
        /// <summary>
        /// Seconds the music takes to fade out, and seconds of that fade still to go; the camera
        /// sets both when the local player dies.
        /// </summary>
        public float endSoundVolTime = 0;
        public float endChangeSoundVolTime = 0;
        /// <summary>
        /// The scene's monsters by the id of the group they came in.
        /// </summary>
        public Dictionary<int, NPCGroup> npcGroupDic = new Dictionary<int, NPCGroup>();
        /// <summary>
        /// The s_npc_info id of the monster whose death won the fight; the camera roams to it.
        /// </summary>
        public int clientDeadRoamNpcId = 0;

        /// <summary>
        /// How far under the ground it stood on the local player must be to have fallen off.
        /// </summary>
        private const float FallDepth = 10f;
        private float groundY = float.NaN;
        private bool fallen = false;
        private float soundVolume = -1;

        public BattleSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
        }

        public override void Update()
        {
            base.Update();
            fadeSound();
            checkFall();
        }

        private void fadeSound()
        {
            if (endChangeSoundVolTime <= 0)
            {
                return;
            }
            GameObject main = GameObject.Find("main");
            if (main == null)
            {
                return;
            }
            AudioSource src = main.GetComponent<AudioSource>();
            if (soundVolume < 0)
            {
                soundVolume = src.volume;
            }
            endChangeSoundVolTime -= RealTime.deltaTime;
            src.volume = endChangeSoundVolTime > 0 ? soundVolume * endChangeSoundVolTime / endSoundVolTime : 0;
        }

        private void checkFall()
        {
            PlayerObject player = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            if (player == null)
            {
                return;
            }
            float y = player.Position.y;
            if (float.IsNaN(groundY) || (!fallen && y > groundY))
            {
                groundY = y;
            }
            if (!fallen && y < groundY - FallDepth)
            {
                fallen = true;
                SendFallingOffCliff();
            }
            else if (fallen && y >= groundY)
            {
                fallen = false;
            }
        }

        /// <summary>
        /// The local player fell off the map; the kinds of fight that care report it.
        /// </summary>
        protected virtual void SendFallingOffCliff()
        {
        }

        /// <summary>
        /// How many monsters of the scene are still alive.
        /// </summary>
        public int GetNPCCount()
        {
            int count = 0;
            foreach (PlayerObject obj in ObjectContainer.playerObjects.Values)
            {
                if (obj.actorData.objectType == (int)ObjectType.monster && obj.actorData.HP > 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Monsters that come together; state 2 while they are in the scene.
        /// </summary>
        public class NPCGroup
        {
            public int state = 0;
            /// <summary>
            /// Server ids of the group's monsters.
            /// </summary>
            public List<long> playerObjects = new List<long>();
        }
    }
}
