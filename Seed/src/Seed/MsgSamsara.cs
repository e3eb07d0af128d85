/*
 * Drives the client side of the tower (samsara) PVE mode: entering the floor select scene, reset,
 * auto fight, floor fights, monster spawns, floor rewards, failure and leaving. Current floor,
 * best floor, challenge count and HP percent live in static fields of SamsaraTowerFrame, set by
 * ResponseGetSamsara and changed by reset, auto fight and fight. After ResponseFight enters a
 * SamsaraSceneState, that scene holds the current floor and a floorNew flag. ResponseNextWave
 * advances the floor and sets the flag, and the next monster refresh clears it and shows the floor
 * title and time limit. Monster refresh, clear reward, finish and next wave all read the current
 * scene as SamsaraSceneState.
 */
using lib;
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    internal class MsgSamsara
    {
        public MsgSamsara()
        {

        }

        //获取轮回塔楼层s
        static public void SendGetSamsara()
        {
            ConnectingFrame.StartConnect();
            pve.GetSamsara msg = new pve.GetSamsara();
            
            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (byte)pve.PveMsg.GET_SAMSARA), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendGetSamsara");
        }
        static public void ResponseGetSamsara(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            //轮回塔
            pve.GetSamsaraResponse samsaraResponse = new pve.GetSamsaraResponse();
            // The object created above is replaced by the deserialized one.
            samsaraResponse = SysUtil.DeserializeProtobuf<pve.GetSamsaraResponse>(msg.Value);

            SamsaraTowerFrame.now_floor = samsaraResponse.now_floor;
            SamsaraTowerFrame.max_floor = samsaraResponse.max_floor;
            SamsaraTowerFrame.challenge = samsaraResponse.challenge_times;
            SamsaraTowerFrame.hp_floor = samsaraResponse.hp_percent;
            // The NPC map id is saved before enterScene, since after the switch the current state
            // is no longer the NPC scene.
            MsgScene.SendLeaveCity();
            NpcSceneState npcSceneState = App.game.sceneMgr.State as NpcSceneState;
            App.game.sceneMgr.SceneLastNpcMapId = npcSceneState.MapId;

            // The scene id comes from config key pve_samsara_scene_id, the same key ResponseFight
            // uses for the fight scene.
            App.game.sceneMgr.enterScene(new SamsaraSelectSceneState(SysDef.GetConfig("pve_samsara_scene_id"), App.game.sceneMgr));
            Debuger.Log("ResponseGetSamsara : " + samsaraResponse.now_floor + "," + samsaraResponse.max_floor);
        }

        //轮回塔重置
        static public void SendSamsaraReset()
        {
            ConnectingFrame.StartConnect();
            pve.SamsaraReset msg = new pve.SamsaraReset();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (byte)pve.PveMsg.SAMSARA_RESET), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendSamsaraReset");
        }
        static public void ResponseSamsaraReset(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // A reset puts the player back on floor 1 and counts one more challenge; the reply
            // body is not read.
            SamsaraTowerFrame.now_floor = 1;
            SamsaraTowerFrame.challenge += 1;

            SamsaraTower.Instance.ResetFloor();
            SamsaraTowerFrame.Instance.ResetButtons(false);

            //购买
            if (PurchaseDialogFrame.Instance != null)
            {
                App.game.guiMgr.CloseFrame("PurchaseDialog");
                App.game.guiMgr.UnRegisterFrame("PurchaseDialog", false);
            }


            Debuger.Log("ResponseSamsaraReset");

            App.game.localUserData.menuMgr.SetMenuInfoNum("samsara", 0);
        }


        //快速挑战
        static public void SendAutoFight()
        {
            ConnectingFrame.StartConnect();
            pve.SamsaraAutoFight msg = new pve.SamsaraAutoFight();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (byte)pve.PveMsg.AUTO_FIGHT), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendAutoFight");
        }
        static public void ResponseAutoFight(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            // ClearSamsara runs before any new records are added to SamsaraRecordList.
            SamsaraTower.Instance.ClearSamsara();
            //轮回塔
            pve.SamsaraAutoFightResponse samsaraAutoFightResponse = new pve.SamsaraAutoFightResponse();
            samsaraAutoFightResponse = SysUtil.DeserializeProtobuf<pve.SamsaraAutoFightResponse>(msg.Value);

            // One SamsaraRecord is built per floor entry in reward_list.
            for (int i = 0, l = samsaraAutoFightResponse.reward_list.Count; i < l; ++i)
            { 
                SamsaraTowerFrame.SamsaraRecord record = new SamsaraTowerFrame.SamsaraRecord();
                record.floor = samsaraAutoFightResponse.reward_list[i].floor;

                for (int j = 0, _l = samsaraAutoFightResponse.reward_list[i].list.Count; j < _l; ++j)
                {
                    record.reward_id = samsaraAutoFightResponse.reward_list[i].list[j].item_id;
                    record.reward_num = samsaraAutoFightResponse.reward_list[i].list[j].num;
                    record.reward_type = samsaraAutoFightResponse.reward_list[i].list[j].type;
                }

                SamsaraTowerFrame.Instance.SamsaraRecordList.Add(record);
            }

            // now_floor + 1 is stored, so 12 from the server becomes floor 13 in the frame;
            // ResponseGetSamsara stores now_floor unchanged.
            SamsaraTowerFrame.now_floor = samsaraAutoFightResponse.now_floor + 1;

            SamsaraTowerFrame.Instance.ResetButtons(true);

            Debuger.Log("ResponseAutoFight");
        }

        //开始挑战
        static public void SendFight()
        {
            ConnectingFrame.StartConnect();
            pve.SamsaraFight msg = new pve.SamsaraFight();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (byte)pve.PveMsg.SAMSARA_FIGHT), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendFight");
        }
        static public void ResponseFight(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            // The NPC map id is saved only when leaving an NPC scene.
            if (App.game.sceneMgr.State is NpcSceneState)
            {
                NpcSceneState npcSceneState = App.game.sceneMgr.State as NpcSceneState;
                App.game.sceneMgr.SceneLastNpcMapId = npcSceneState.MapId;
            }

            //轮回塔
            pve.SamsaraFightResponse samsaraFightResponse = new pve.SamsaraFightResponse();
            samsaraFightResponse = SysUtil.DeserializeProtobuf<pve.SamsaraFightResponse>(msg.Value);
            // The tower frame is unregistered, and the fight scene is created and entered before
            // its floorCurrent is set.
            SamsaraTowerFrame.UnRegister();
            SamsaraSceneState sceneState = new SamsaraSceneState(SysDef.GetConfig("pve_samsara_scene_id"), App.game.sceneMgr);
            App.game.sceneMgr.enterScene(sceneState);

            sceneState.floorCurrent = samsaraFightResponse.now_floor;
            // A floor above the stored best sends a placement event; max_floor itself is not
            // updated here.
            if (sceneState.floorCurrent > SamsaraTowerFrame.max_floor)
            {
                PlatformHelper.SendTJPlacement("User High Score");
            }
            // The table row for the current floor gives refreshDelay for the first timer;
            // ResponseMonsterRefresh later replaces it with timeLimit when floorNew is set.
            s_samsara_tower_floor.s_samsara_tower_floor_data data;
            data = s_samsara_tower_floor.GetDataById(sceneState.floorCurrent);
            BattleNameFrame.Register(true);
            BattleName.Instance.Name.text = App.game.multiLangMgr.GetText(700512);

            BattleNameFrame.Instance.BattleTime = data.refreshDelay;
            Debuger.Log("ResponseFight : " + samsaraFightResponse.now_floor + " , " + samsaraFightResponse.reward_floor);
        }

        //小怪刷新
        static public void ResponseMonsterRefresh(NetMsg msg)
        {

            //轮回塔
            pve.SamsaraMonsterRefresh samsaraMonsterRefresh = new pve.SamsaraMonsterRefresh();
            samsaraMonsterRefresh = SysUtil.DeserializeProtobuf<pve.SamsaraMonsterRefresh>(msg.Value);
            // This is a direct cast, so another scene type raises InvalidCastException.
            SamsaraSceneState sceneState = (SamsaraSceneState)App.game.sceneMgr.State;
            for (int i = 0; i < samsaraMonsterRefresh.list.Count; i++)
            {
                pve.SamsaraMonsterRefresh.MonsterInfo monsterRefresh = samsaraMonsterRefresh.list[i];
                Debuger.Log("ResponseMonsterRefresh Monster info : " + monsterRefresh.id + " , " + monsterRefresh.monster_id + " , " + MsgPlayer.TransToVictor3(monsterRefresh.position));
                // Each monster is created from the server id, the table monster id, the position
                // converted to Vector3, its group and its max HP.
                sceneState.CreateMonster(monsterRefresh.id, monsterRefresh.monster_id, MsgPlayer.TransToVictor3(monsterRefresh.position), monsterRefresh.group, monsterRefresh.hp_max);
            }

            // Only the first refresh after ResponseNextWave sets floorNew changes the title to the
            // floor number and the timer to timeLimit.
            if (sceneState.floorNew)
            {
                sceneState.floorNew = false;
                s_samsara_tower_floor.s_samsara_tower_floor_data data;
                data = s_samsara_tower_floor.GetDataById(sceneState.floorCurrent);
                BattleName.Instance.Name.text = App.game.multiLangMgr.GetText("samsara_floor", sceneState.floorCurrent.ToString());
                BattleNameFrame.Instance.BattleTime = data.timeLimit;
            }
            Debuger.Log("ResponseMonsterRefresh");
        }

        //轮回塔通关奖励
        static public void ResponseClearReward(NetMsg msg)
        {
            //轮回塔
            pve.SamsaraClearReward samsaraClearReward = new pve.SamsaraClearReward();

      
            samsaraClearReward = SysUtil.DeserializeProtobuf<pve.SamsaraClearReward>(msg.Value);


            // The reward frame is registered before items are added to its instance.
            SamsaraTowerRewardFrame.Register(true);

            for (int i = 0; i < samsaraClearReward.item_list.Count; i++)
            {
                Item itemOnce = samsaraClearReward.item_list[i];
                Debuger.Log("ResponseClearReward item : " + itemOnce.item_id + itemOnce.type + itemOnce.num);
                // Name and icon are both looked up from the item's type and id.
                string name = CommonTools.GetPackageResName((int)(itemOnce.type), (int)(itemOnce.item_id));
                string icon = CommonTools.GetPackageResIconName((int)(itemOnce.type), (int)(itemOnce.item_id));

                SamsaraTowerRewardFrame.Instance.AddItem(icon, name, itemOnce.num.ToString(), (int)(itemOnce.item_id), (int)(itemOnce.type));
            }
            

            SamsaraSceneState sceneState = App.game.sceneMgr.State as SamsaraSceneState;
            // If the current floor equals the table's row count, max level is marked. Otherwise
            // each floor divisible by 10 (10, 20, …) adds an extra full-HP entry to the reward
            // list.
            if (s_samsara_tower_floor.GetDataCount() == sceneState.floorCurrent)
            {
                SamsaraTowerRewardFrame.Instance.SetMaxLevel();

                PlatformHelper.SendTapjoyEvent("elratro", "Play", "clear", string.Empty);
            }
            else if (sceneState.floorCurrent % 10 == 0)
            {
                SamsaraTowerRewardFrame.Instance.AddItem("iteams_blood_full", App.game.multiLangMgr.GetText(700484), "", 0, 0);
            }
            SamsaraTowerRewardFrame.Instance.SetLevel(App.game.multiLangMgr.GetText("samsara_floor", sceneState.floorCurrent.ToString()));

            PlayerObject curPlayer = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
            if (curPlayer != null)
            {
                // The HP kept for the next floor is the current HP, or full HP on floors divisible
                // by 10. Example: HP 455 of 1000 on floor 7 shows 45, since the int cast
                // truncates; on floor 10 it shows 100.
                sceneState.floorLastHp = curPlayer.actorData.HP;
                if (sceneState.floorCurrent % 10 == 0)
                {
                    sceneState.floorLastHp = curPlayer.actorData.HPMAX;
                }
                SamsaraTowerRewardFrame.Instance.SetDesc(App.game.multiLangMgr.GetText(700515, ((int)(sceneState.floorLastHp * 100f / curPlayer.actorData.HPMAX)).ToString()));
            }
            Debuger.Log("ResponseClearReward");
        }

        //闯关结束
        // Also called with no message when the player gives up in the revive prompt.
        static public void ResponseFinish(NetMsg msg = null)
        {
            // The PVE result is marked lost and the battle summary shown before the failure event
            // is built.
            ActorAction.ControlAllMonstersImmediately(true);
            MsgPVE.g_MsgPveIsWin = false;
            App.game.localUserData.pveLost = true;
            BattleAccountsFrame.Register();
            BattleAccountsFrame.Instance.ShowFrame();


            //上传轮回塔挑战结果
            SamsaraSceneState sceneState = App.game.sceneMgr.State as SamsaraSceneState;
            s_vip_info.s_vip_info_data vip_info_data = s_vip_info.GetDataById(App.game.localUserData.Vip);
            long victory = 0;
            // victory is 1 when an entry of the VIP level's comma list is positive at an index i
            // no greater than the challenge count. Example: "0,2" with challenge 1 gives 0 at
            // index 0, then 2 at index 1 with 1 >= 1, so victory is 1; with challenge 0 it stays
            // 0.
            if (!string.IsNullOrEmpty(vip_info_data.samsara))
            {
                string[] count = vip_info_data.samsara.Split(',');
                for (int i = 0, loop = count.Length; i < loop; i++)
                {
                    if (int.Parse(count[i]) > 0 && SamsaraTowerFrame.challenge >= i)
                    {
                        victory = 1;
                        break;
                    }
                }
            }

            PlatformHelper.SendTapjoyEvent("elratro", "Play", "failed", sceneState.floorCurrent.ToString(), new Dictionary<string, long> { { "value1", victory } });
            Debuger.Log("ResponseFinish");
        }

        //离开房间
        static public void SendLeaveRoom(bool showConnect = true)
        {
            // showConnect lets a caller leave without the connecting indicator; ResponseLeaveRoom
            // still calls EndConnect.
            if (showConnect)
            {
                ConnectingFrame.StartConnect();
            }
            pve.SamsaraLeaveRoom msg = new pve.SamsaraLeaveRoom();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (byte)pve.PveMsg.LEAVE_ROOM), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendLeaveRoom");
        }
        static public void ResponseLeaveRoom(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            CommonTools.ReturnToVillage(7);

            // HP at or below 0 when leaving marks the PVE result as lost.
            if (App.game.localUserData.actorData.HP <= 0)
            {
                App.game.localUserData.pveLost = true;
            }
            Debuger.Log("ResponseLeaveRoom");
        }

        //塔推送下一层
        static public void SendNextWave()
        {
            ConnectingFrame.StartConnect();
            pve.SamsaraNextWave msg = new pve.SamsaraNextWave();

            byte[] sendBuf = SysUtil.GetByteFromProtoBuf(msg);
            NetMsg nm = new NetMsg(SysUtil.MsgIdSplice(Packages.Pve, (byte)pve.PveMsg.NEXT_WAVE), sendBuf);
            App.game.netMgr.SendMsg(nm);
            Debuger.Log("SendNextWave");
        }
        static public void ResponseNextWave(NetMsg msg)
        {
            Debuger.Log("ResponseNextWave");
            ConnectingFrame.EndConnect();
            // The reward frame is closed, then floorCurrent is advanced and floorNew set, so the
            // next monster refresh shows the new floor's title and time limit; until then the
            // timer uses the new floor's refreshDelay.
            SamsaraTowerRewardFrame.UnRegister();
            SamsaraSceneState sceneState = App.game.sceneMgr.State as SamsaraSceneState;
            sceneState.floorCurrent++;
            sceneState.floorNew = true;

            s_samsara_tower_floor.s_samsara_tower_floor_data data;

            data = s_samsara_tower_floor.GetDataById(sceneState.floorCurrent);
            BattleName.Instance.Name.text = App.game.multiLangMgr.GetText(700512);

            BattleNameFrame.Instance.BattleTime = data.refreshDelay;
        }
    }
}
