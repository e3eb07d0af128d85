/*
 * Handles the client side of the single-player boss challenge: entering its lobby, moving into its
 * scene, leaving it, and receiving boss spawns and the final result. ResponseEnterLimit copies the
 * rank, damage and pet lists and the player's own entry into ExceedLimitMgr, then shows the
 * ExceedLimit frame. ResponseExceedLimitMapEnter saves the current NPC map id and switches to the
 * challenge scene. The refresh and finish handlers then act on that scene state and on the result
 * frame.
 */
using System.Collections.Generic;
using challengelimit;

namespace Seed
{
    internal class MsgExceedLimit
    {
        /// <summary>
        /// Sends limitNum and hurtNum unchanged in the EnterLimit request.
        /// </summary>
        public static void SendEnterLimit(int limitNum, int hurtNum)
        {
            ConnectingFrame.StartConnect(string.Empty);
            EnterLimit enterLimit = new EnterLimit();
            enterLimit.limit_number = limitNum;
            enterLimit.hurt_number = hurtNum;
            byte[] data = SysUtil.GetByteFromProtoBuf(enterLimit);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(37, 3), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendEnterLimit");
        }
        /// <summary>
        /// Appends each entry of the reply to the lists ExceedLimitMgr holds, copying fields one by
        /// one into client-side info objects, and then shows the frame.
        /// </summary>
        public static void ResponseEnterLimit(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseEnterLimit");
            EnterLimitResponse response = SysUtil.DeserializeProtobuf<EnterLimitResponse>(msg.Value);
            int curCount = response.infos.Count;
            for (int i = 0; i < curCount; i++)
            {
                ExceedLimitRankInfo info = new ExceedLimitRankInfo();
                info.rank = response.infos[i].rank;
                info.role_id = response.infos[i].role_id;
                info.role_name = response.infos[i].role_name;
                info.hurt = response.infos[i].hurt;
                ExceedLimitMgr.Instance.rankInfoL.Add(info);
            }

            curCount = response.hurts.Count;
            for (int i = 0; i < curCount; i++)
            {
                ExceedLimitHurtInfo info = new ExceedLimitHurtInfo();
                info.role_id = response.hurts[i].role_id;
                info.role_name = response.hurts[i].role_name;
                info.hurt = response.hurts[i].hurt;
                ExceedLimitMgr.Instance.hurtInfoL.Add(info);
            }

            curCount = response.pets.Count;
            List<s_pet_evolution_info.s_pet_evolution_info_data> list = null;
            for (int i = 0; i < curCount; i++)
            {
                ExceedLimitPetInfo info = new ExceedLimitPetInfo();
                info.pet_id = response.pets[i].pet_id;
                info.quality = response.pets[i].quality;
                info.need_pet = response.pets[i].need_pet;
                // A pet that arrives with quality 0 takes the quality of the first pet evolution
                // row whose pet_id equals need_pet. This needs at least one such row.
                if (info.quality == 0)
                {
                    list = s_pet_evolution_info.GetDataByQuery(new string[] { "pet_id" }, new string[] { "==" }, new string[] { info.need_pet.ToString() });
                    info.quality = list[0].quality;
                }
                info.need_type = response.pets[i].need_type;
                ExceedLimitMgr.Instance.petInfoL.Add(info);
            }

            ExceedLimitMgr.Instance.bossID = response.boss;
            // The server reports attacks already used. For example, with attckNumTotal 5 and
            // attack_number 2, remainAttckNum becomes 3.
            ExceedLimitMgr.Instance.remainAttckNum = ExceedLimitMgr.Instance.attckNumTotal - response.attack_number;
            ExceedLimitMgr.Instance.remainTime = response.time;

            // The player's own rank entry is copied only if the reply includes it. Otherwise
            // useInfo keeps its earlier values.
            if (response.self != null)
            {
                ExceedLimitMgr.Instance.useInfo.rank = response.self.rank;
                ExceedLimitMgr.Instance.useInfo.role_id = response.self.role_id;
                ExceedLimitMgr.Instance.useInfo.role_name = response.self.role_name;
                ExceedLimitMgr.Instance.useInfo.hurt = response.self.hurt;
            }

            ExceedLimitFrame.Register();
            App.game.guiMgr.ShowFrame("ExceedLimit", false);
            // Sets NeedRefreshTime to 0 on the newly shown frame.
            ExceedLimitFrame.Instance.NeedRefreshTime = 0f;
        }

        public static void SendExceedLimitMapEnter()
        {
            ConnectingFrame.StartConnect(string.Empty);
            challengelimit.Attack limitMap = new Attack();
            byte[] data = SysUtil.GetByteFromProtoBuf(limitMap);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(37, 5), data);
            App.game.netMgr.SendMsg(msg);
        }

        /// <summary>
        /// Records the map id of the current NPC scene before leaving it, closes the activity list
        /// and enters the challenge scene.
        /// </summary>
        public static void ResponseExceedLimitMapEnter(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseExceedLimitMapEnter");
            if (App.game.sceneMgr.State is NpcSceneState)
            {
                NpcSceneState state = App.game.sceneMgr.State as NpcSceneState;
                App.game.sceneMgr.SceneLastNpcMapId = state.MapId;
            }
            ActivityListFrame.UnRegister();
            // The scene name comes from the boss_oneplayer_scene_id config entry.
            ExceedLimitSceneState.SceneName = SysDef.GetConfig("boss_oneplayer_scene_id");
            ExceedLimitSceneState sceneState = new ExceedLimitSceneState(ExceedLimitSceneState.SceneName, App.game.sceneMgr);
            App.game.sceneMgr.enterScene(sceneState);
        }

        /// <summary>
        /// Turns auto attack off before sending the exit request.
        /// </summary>
        public static void SendExceedLimitExit()
        {
            if (JoyStickFrame.Instance != null)
            {
                JoyStickFrame.Instance.AutoAttack(false);
            }
            ConnectingFrame.StartConnect(string.Empty);
            LimitExit limitExit = new LimitExit();
            byte[] data = SysUtil.GetByteFromProtoBuf(limitExit);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(37, 9), data);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendExceedLimitExit");
        }

        /// <summary>
        /// Closes and unregisters the SelectDialog frame, then returns to the village.
        /// </summary>
        public static void ResponseExceedLimitExit(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            App.game.guiMgr.CloseFrame("SelectDialog");
            App.game.guiMgr.UnRegisterFrame("SelectDialog", false);
            CommonTools.ReturnToVillage();
         }

        /// <summary>
        /// Handles a monster spawn for the challenge without touching the connecting indicator. The
        /// current scene state is cast to ExceedLimitSceneState.
        /// </summary>
        public static void ResponseExceedLimitRefresh(NetMsg msg)
        {
            Debuger.Log("ResponseExceedLimitRefresh");
            MonsterRefresh monsterRefresh = SysUtil.DeserializeProtobuf<MonsterRefresh>(msg.Value);
            if (ActivityMainUIFrame.Instance != null)
            {
                ActivityMainUIFrame.Instance.SetBossHpVisility(true);
            }
            ExceedLimitSceneState state = App.game.sceneMgr.State as ExceedLimitSceneState;
            
            int cnt = monsterRefresh.monsters.Count;
            if (cnt > 0)
            {
                // The first monster in the list is taken to be the boss.
                state.bossId = monsterRefresh.monsters[0].id;
            }
            for (int i= 0; i < cnt; i++)
            {
                state.CreateMonster(monsterRefresh.monsters[i].id, monsterRefresh.monsters[i].npc_id, MsgPlayer.TransToVictor3(monsterRefresh.monsters[i].position), MsgPlayer.TransToQuaternion(monsterRefresh.monsters[i].rotation), monsterRefresh.monsters[i].group, monsterRefresh.monsters[i].hp, monsterRefresh.monsters[i].hp_max);
            }
            // With no monsters there is no NPC row, so the boss name, level and health bar are
            // left unchanged.
            s_npc_info.s_npc_info_data npc_info = cnt > 0 ? s_npc_info.GetDataById(monsterRefresh.monsters[0].npc_id) : null;
            if (npc_info != null)
            {
                if (ActivityMainUIFrame.Instance != null)
                {
                    ActivityMainUIFrame.Instance.SetBossName(App.game.multiLangMgr.GetText(npc_info.name));
                    ActivityMainUIFrame.Instance.SetBossLevel(npc_info.level);
                    ActivityMainUIFrame.Instance.SetBossHp(monsterRefresh.monsters[0].hp, monsterRefresh.monsters[0].hp_max);
                }
            }
            ExceedLimitSceneState sceneState = App.game.sceneMgr.State as ExceedLimitSceneState;
            // Plays the background sound named by the boss_oneplayer_scene_sound config entry.
            sceneState.PlayBgSound(SysDef.GetConfig("boss_oneplayer_scene_sound"));
        }

        /// <summary>
        /// Shows the result frame and passes it the rank and damage for this run and for the
        /// previous one.
        /// </summary>
        public static void ResponseExceedLimitFinish(NetMsg msg)
        {
            Debuger.Log("ResponseExceedLimitFinish");
            LimitFinishResponse response = SysUtil.DeserializeProtobuf<LimitFinishResponse>(msg.Value);
            ExceedLimitFinishFrame.Register();
            App.game.guiMgr.ShowFrame("ExceedLimitFinish",false);
            ExceedLimitFinishFrame.Instance.Init(response.rank,response.total_hurt,response.current_hurt,response.last_rank,response.last_hurt);
        }
    }
}
