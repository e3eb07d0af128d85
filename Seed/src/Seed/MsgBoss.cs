/*
 * Runs the client side of the world boss activity. Each static Send method builds a protobuf
 * message, serializes it and sends it under an id spliced from 32 and a per-message number. Each
 * Response method deserializes the matching server message and updates UI frames, the scene state
 * or player objects. Most request and reply pairs show ConnectingFrame.StartConnect when sending
 * and call EndConnect in the handler. The handlers share state through App.game: sceneMgr.State,
 * whose bossId is set on refresh and read on each HP sync, and the static Instance of each UI
 * frame, which is often checked for null before use.
 */
using System;
using UnityEngine;

namespace Seed
{
    class MsgBoss
    {
        public MsgBoss()
        {
        }

        public static void SendWorldBossPage()
        {
            // The connecting indicator opened here is closed by EndConnect in
            // ResponseWorldBossPage.
            ConnectingFrame.StartConnect(string.Empty);

            battle.BossPage msg = new battle.BossPage();

            byte[] data = SysUtil.GetByteFromProtoBuf<battle.BossPage>(msg);

            // Every request in this class passes 32 as the first splice argument; only the second
            // number differs between message kinds.
            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(32, 19), data);

            App.game.netMgr.SendMsg(netmsg);
        }

        public static void ResponseWorldBossPage(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseWorldBossPage");
            // The deserialized reply is passed whole to the frame's Init below.
            battle.BossPageResponse response = SysUtil.DeserializeProtobuf<battle.BossPageResponse>(msg.Value);
   
            // The frame is registered and shown before Init is called on its Instance.
            WorldBossFrame.Register();
            App.game.guiMgr.ShowFrame("WorldBoss", false);
            WorldBossFrame.Instance.Init(response);
       }

        public static void SendWorldBossMapEnter()
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.WorldBossMapEnter msg = new battle.WorldBossMapEnter();

            byte[] data = SysUtil.GetByteFromProtoBuf<battle.WorldBossMapEnter>(msg);

            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(32, 2), data);

            App.game.netMgr.SendMsg(netmsg);
        }

        public static void ResponseWorldBossMapEnter(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseWorldBossMapEnter");
            battle.WorldBossMapEnterResponse response = SysUtil.DeserializeProtobuf<battle.WorldBossMapEnterResponse>(msg.Value);

            // Before leaving, the id of the NPC map being left is stored in SceneLastNpcMapId; if
            // the current state is not an NPC scene, the previously stored id is kept.
            if (App.game.sceneMgr.State is NpcSceneState)
            {
                NpcSceneState state = App.game.sceneMgr.State as NpcSceneState;
                App.game.sceneMgr.SceneLastNpcMapId = state.MapId;
            }

            // The boss page frame is unregistered before the scene switch, and a new
            // BossSceneState is created for every entry.
            WorldBossFrame.UnRegister();
            BossSceneState BossScene = new BossSceneState(BossSceneState.SceneName, App.game.sceneMgr);
            App.game.sceneMgr.enterScene(BossScene);
        }

        
        public static void SendWorldBossExit()
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.WorldBossExit msg = new battle.WorldBossExit();

            byte[] data = SysUtil.GetByteFromProtoBuf<battle.WorldBossExit>(msg);

            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(32, 14), data);
            Debuger.Log("SendWorldBossExit");
            App.game.netMgr.SendMsg(netmsg);
        }

        public static void ResponseWorldBossExit(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseWorldBossExit");
            battle.WorldBossExitResponse response = SysUtil.DeserializeProtobuf<battle.WorldBossExitResponse>(msg.Value);

            // The exit reply's contents are not read; receiving it is enough to send the player
            // back to the village.
            CommonTools.ReturnToVillage();

        }

        public static void ResponseWorldBossStart(NetMsg msg)
        {
            Debuger.Log("ResponseWorldBossStart");
            battle.WorldBossStart result = SysUtil.DeserializeProtobuf<battle.WorldBossStart>(msg.Value);
            // The HUD fields are only filled when the activity frame exists; the scene music check
            // below runs either way.
            if (ActivityMainUIFrame.Instance != null)
            {
                ActivityMainUIFrame.Instance.SetPeopleCount(result.member);
                ActivityMainUIFrame.Instance.SetTime(result.escape_timeout);
                ActivityMainUIFrame.Instance.SetEncourageCount(result.courage_up);

                PlayerObject playerobj = ObjectContainer.GetPlayerObject(App.game.localUserData.UserID);
                // The server's damage total is stored on the local player's actor data, and the
                // shown text is that number followed by localized text 700437.
                playerobj.actorData.DamageCount = result.owner_damage; 
                string damagecountString =playerobj.actorData.DamageCount .ToString() ;
                ActivityMainUIFrame.Instance.SetOwnerValue(damagecountString +App.game.multiLangMgr.GetText(700437));
                ActivityMainUIFrame.Instance.SetPerpareTime(result.prepare_escape_time);

            }

            if (App.game.sceneMgr.State is BossSceneState)
            {
                BossSceneState BossScene = App.game.sceneMgr.State as BossSceneState;
                // For example, 8 s left plays the prepare music, while 5 s or less leaves the
                // current background sound unchanged.
                if (result.prepare_escape_time > 5)//down 5 s  and visiblily ready go sound
                {
                    BossScene.PlayBgSound(SysDef.GetConfig("battle_boss_sound_prepare"));
                }
            }
        }

        public static void ResponseWorldBossRefresh(NetMsg msg)
        {

            Debuger.Log("WorldBossRefresh");
            battle.WorldBossRefresh a = SysUtil.DeserializeProtobuf<battle.WorldBossRefresh>(msg.Value);

            //monster refreah
            if (App.game.sceneMgr.State is BossSceneState && ActivityMainUIFrame.Instance != null)
            {
                ActivityMainUIFrame.Instance.SetBossHpVisility(true);
                // The config value holds three comma-separated integers, each divided by 100; for
                // example "0,18000,0" becomes an Euler rotation of (0, 180, 0). A missing part or
                // a non-integer throws.
                string[] eulerAnglesStrings = SysDef.GetConfig("battle_boss_role_euler").Split(',');
                Vector3 monsterEulerAngles = new Vector3(int.Parse(eulerAnglesStrings[0]) / 100f, int.Parse(eulerAnglesStrings[1]) / 100f, int.Parse(eulerAnglesStrings[2]) / 100f);
                BossSceneState state = App.game.sceneMgr.State as BossSceneState;
                state.CreateMonster(a.id, a.npc_id, MsgPlayer.TransToVictor3(a.position), monsterEulerAngles, a.group, a.hp, a.hp_max);
                // The stored bossId is what ResponseWorldBossSync later uses to look up the
                // monster whose HP it changes.
                state.bossId = a.id;
                s_npc_info.s_npc_info_data npcData = s_npc_info.GetDataById(a.npc_id);
                // Name, level and HP bars are only set when the npc table has an entry for npc_id;
                // the monster itself is created either way.
                if (npcData != null)
                {
                    if (ActivityMainUIFrame.Instance != null)
                    {

                        ActivityMainUIFrame.Instance.SetBossName(App.game.multiLangMgr.GetText(npcData.name));
                        ActivityMainUIFrame.Instance.SetBossLevel(npcData.level);
                        ActivityMainUIFrame.Instance.SetBossHp(a.hp, a.hp_max);
                    }
                }
                if (App.game.sceneMgr.State is BossSceneState)
                {
                    BossSceneState BossScene = App.game.sceneMgr.State as BossSceneState;
                    // Fight music replaces the prepare music once the boss has spawned.
                    BossScene.PlayBgSound(SysDef.GetConfig("battle_boss_sound_fight"));
                }
            }
        }
        public static void SendWorldBossRevive(bool isDiamond)
        {
            // Only a diamond revive shows the connecting indicator; ResponseWorldBossRevive calls
            // EndConnect in both cases.
            if (isDiamond)
            {
                ConnectingFrame.StartConnect(string.Empty);
            }
            //  0 is no use 1: is diamond
            battle.WorldBossRevive msg = new battle.WorldBossRevive();
            msg.diamond = isDiamond;

            byte[] data = SysUtil.GetByteFromProtoBuf<battle.WorldBossRevive>(msg);

            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(32, 5), data);

            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendWorldBossRevive : " + isDiamond);
        }

        public static void ResponseWorldBossRevive(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            Debuger.Log("ResponseWorldBossRevive");

            battle.WorldBossReviveResponse result = SysUtil.DeserializeProtobuf<battle.WorldBossReviveResponse>(msg.Value);

            // The reply can be about any player in the scene; the camera, joystick, dialog and
            // skill resets below apply only when the id is the local user's.
            PlayerObject poj = ObjectContainer.GetPlayerObject(result.actor.id);
            if (poj != null)
            {
                if (result.actor.id == App.game.localUserData.UserID)
                {

                    // The camera is retargeted only when it has no target, so an existing target
                    // is left as it is.
                    if (App.game.sceneMgr.sceneCamera.Target == null)
                    {
                        App.game.sceneMgr.sceneCamera.Target = poj.model.baseModel;
                    }

                    JoyStickFrame.Instance.Enable = true;

                    // close revive dialog  
                    if (BossReviveFrame.Instance != null)
                    {
                        BossReviveFrame.UnRegister();
                    }
                    if (App.game.sceneMgr.State is BossSceneState)
                    {
                        // The cost tip shows only for an automatic revive where the revive dialog
                        // was never opened; the flag is then cleared for the next death.
                        if (((BossSceneState)(App.game.sceneMgr.State)).autoRevive && !((BossSceneState)(App.game.sceneMgr.State)).hasOpenedReviveFrame)
                        {
                            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(10000075, int.Parse(SysDef.GetConfig("battle_boss_revive_diamond")).ToString()));//扣wupin
                        }
                    }
                    ((BossSceneState)(App.game.sceneMgr.State)).hasOpenedReviveFrame = false;
                }

                // Every revived player gets the server's position and rotation, full HP and MP, a
                // reactivated object, a stop at the new spot and a skill controller reset.
                poj.Rotation = MsgPlayer.TransToQuaternion(result.rotation);
                poj.Position = MsgPlayer.TransToVictor3(result.position);
                poj.actorData.HP = poj.actorData.HPMAX;
                poj.actorData.MP = poj.actorData.MPMAX;

                poj.GameObjectEntity.SetActiveRecursively(true);
                ActorAction.StopMove(result.actor.id, poj.Position, poj.Rotation);
                poj.skillController.ResetSkillControl();


                if (result.actor.id == App.game.localUserData.UserID)
                {
                    joystickWarpper.Instance.ResetSkillCoolTime();
                    BattleSkill bs = null;
                    // Slot i is addressed as i + 1 for icons but as i for cool time and energy
                    // numbers.
                    for (int i = 0; i < LocalUserData.S_MaxBattleSkill; i++)
                    {
                        bs = App.game.localUserData.battleSkills[i] as BattleSkill;
                        bs.CoolTime = 0;
                        // Energy is refilled only for skills that use energy (EnergyMax above 0).
                        if ((bs.CurEnergy < bs.EnergyMax) && bs.EnergyMax > 0)
                        {
                            bs.CurEnergy = bs.EnergyMax;
                        }
                        // A slot with Id -1 gets an empty icon and skips the cost and energy
                        // handling below.
                        if (bs.Id == -1)
                        {
                            if (JoyStickFrame.Instance != null)
                                JoyStickFrame.Instance.SetSkillIcon(i + 1, string.Empty);
                        }
                        else
                        {
                            // The comparison is strict: with CostMp equal to MP, the else branch
                            // sets the plain icon and IsCool false.
                            if (bs.CostMp < App.game.localUserData.actorData.MP)
                            {
                                if (JoyStickFrame.Instance != null)
                                    JoyStickFrame.Instance.SetSkillIcon(i + 1, bs.ShowIcon + "_cool");
                                bs.IsCool = true;
                            }
                            else
                            {
                                if (JoyStickFrame.Instance != null)
                                    JoyStickFrame.Instance.SetSkillIcon(i + 1, bs.ShowIcon);
                                bs.IsCool = false;
                            }
                            if (bs.EnergyMax > 0)
                            {
                                if (null != (UnityEngine.Object)joystickWarpper.Instance)
                                {
                                    //计算cd  还剩多少时间
                                    float cd = ((Mathf.Ceil(bs.CurEnergy) - bs.CurEnergy) * bs.EnergyInterval / 1000.0f);

                                    // A whole-number energy below the maximum yields 0 above, so a
                                    // full interval is shown instead; for example, CurEnergy 2.0
                                    // of 3 with interval 5000 gives 5 s.
                                    if (cd == 0 && bs.CurEnergy != bs.EnergyMax)
                                    {
                                        cd = bs.EnergyInterval / 1000.0f;
                                    }

                                    if (null != (UnityEngine.Object)joystickWarpper.Instance)
                                        joystickWarpper.Instance.SetSkillCoolTime(i, cd);
                                    joystickWarpper.Instance.SetEnergyNum(i, (int)(bs.CurEnergy));
                                }
                            }
                        }
                    }
                }

                // Each pet of the revived player is set to full HP, then SetPet is called with the
                // player's serverId and -1.
                if (poj.actorData.petInfo.Count > 0)
                {
                    foreach (PetInfo pInfo in poj.actorData.petInfo.Values)
                    {
                        pInfo.PetHp = pInfo.PetHpMax;
                    }
                    ObjectFact.SetPet(poj.actorData.serverId, -1);
                }
            }
        }

        public static void ResponseWorldBossSync(NetMsg msg)
        {
            battle.WorldBossSync result = SysUtil.DeserializeProtobuf<battle.WorldBossSync>(msg.Value);
            Debuger.Log("ResponseWorldBossSync : " + result.boss_hp_now);
            // Nothing changes unless the activity frame exists and the scene is the boss scene,
            // and the boss must already be registered under bossId from a refresh.
            if (ActivityMainUIFrame.Instance !=  null && App.game.sceneMgr.State is BossSceneState)
            {
                BossSceneState bossScene = App.game.sceneMgr.State as BossSceneState;
                PlayerObject monster = ObjectContainer.GetPlayerObject(bossScene.bossId);
                if (monster != null)
                {
                    // The received boss_hp_now is subtracted from the monster's HP, and the
                    // resulting value is what the frame displays.
                    monster.actorData.HP -= result.boss_hp_now;
                    ActivityMainUIFrame.Instance.UpdateBossHp(monster.actorData.HP);
                }
            }


        }

        public static void ResponseWorldBossDamageSync(NetMsg msg)
        {
            battle.WorldBossDamageSync result = SysUtil.DeserializeProtobuf<battle.WorldBossDamageSync>(msg.Value);
            Debuger.Log("ResponseWorldBossDamageSync : " + result.list.Count);
            // The item list is reset before the loop rewrites rows by index, starting at 0.
            ActivityMainUI.instance.ResetMainItemList() ;

            for (int i = 0, count = result.list.Count; i < count; i++)
            {
                battle.WorldBossDamageSync.DamageInfo damageinfo = result.list[i];
                Debuger.Log("ResponseWorldBossDamageSync - : " + damageinfo.nickname + " , " + damageinfo.damage+ " , " + damageinfo.percent);
                if (ActivityMainUIFrame.Instance != null)
                {
                    // Row labels are 1-based, so the first entry, at index 0, reads "1 name".
                    string num = (i + 1).ToString() + " " + damageinfo.nickname ;

                    // The local player's row is found by nickname match and wrapped in the yellow
                    // color tag [ffff00]...[-].
                    if (damageinfo.nickname == App.game.localUserData.Nickname)
                    {
                        num = "[ffff00]"+num  + "[-]";
                    }

                    ActivityMainUIFrame.Instance.UpdateItemByIndex(
                        i,
                        i,
                        num ,
                        damageinfo.damage + "/" + CommonTools.FormatDamagePersent(damageinfo.percent) +"%"
                       );
                }
            }

        }

        public static void ResponseWorldBossMemberSync(NetMsg msg)
        {
            battle.WorldBossMemberSync result = SysUtil.DeserializeProtobuf<battle.WorldBossMemberSync>(msg.Value);
            Debuger.Log("ResponseWorldBossMemberSync : " + result.member);
            if (ActivityMainUIFrame.Instance != null)
            {
                ActivityMainUIFrame.Instance.SetPeopleCount(result.member);
            }
        }

        public static void SendWorldBossCourageUp()
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.WorldBossCourageUp msg = new battle.WorldBossCourageUp();

            byte[] data = SysUtil.GetByteFromProtoBuf<battle.WorldBossCourageUp>(msg);

            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(32, 11), data);

            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendWorldBossCourageUp");
        }

        public static void ResponseWorldBossCourageUpResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();
            battle.WorldBossCourageUpResponse response = SysUtil.DeserializeProtobuf<battle.WorldBossCourageUpResponse>(msg.Value);
           
            if (ActivityMainUIFrame.Instance != null)
            {
                // The encourage count and its CD change only for the local role, while SetEffect
                // runs for any role that raised courage.
                if (App.game.localUserData.actorData.serverId ==response.role_id)
                {
        
                    ActivityMainUIFrame.Instance.SetEncourageCount(response.courage_up);
                    ActivityMainUIFrame.Instance.SetCD(response.time);
                }
                ActivityMainUIFrame.Instance.SetEffect(response.role_id);
            }

            // Both the courage and purchase dialogs are closed if open, whichever one led to this
            // request.
            if (UpCourageFrame.Instance != null)
            {
                App.game.guiMgr.CloseFrame("UpCourage");
            }
            if (PurchaseDialogFrame.Instance != null)
            {
                App.game.guiMgr.CloseFrame("PurchaseDialog");
            }
            Debuger.Log("ResponseWorldBossCourageUpResponse");
        }

        public static void ResponseWorldBossFinish(NetMsg msg)
        {
            // The indicator opened here is closed by the EndConnect in ResponseWorldBossClearing.
            ConnectingFrame.StartConnect(string.Empty);
            //用户战斗界面关闭
            App.game.guiMgr.CloseFrame("joystick");
            //  Close revive dialog  
            if (BossReviveFrame.Instance != null)
            {
                BossReviveFrame.UnRegister();
            }
               Debuger.Log("ResponseWorldBossFinish");
        }

        public static void ResponseWorldBossClearing(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            battle.WorldBossClearing response = SysUtil.DeserializeProtobuf<battle.WorldBossClearing>(msg.Value);
            // The result frame is registered before rewards are added through its Instance.
            BossBattleFrame.Register();
            Debuger.Log("ResponseWorldBossClearing : " + response.rewards.Count);
            for (int i = 0, count = response.rewards.Count; i < count; i++)
            {
                battle.WorldBossClearing.RewardInfo reward = response.rewards[i];
                Debuger.Log("ResponseWorldBossClearing  1 : " + reward );
                lib.Item item = reward.item;

                string iconName = CommonTools.GetPackageResIconName((int)item.type, item.item_id);
                string num = CommonTools.NumberFormat(item.num);
                string itemName = CommonTools.GetPackageResName( (int)item.type,item.item_id);
                // The reward's type picks a text id after 700443; for example, type 2 selects text
                // 700445.
                string itemDesc = App.game.multiLangMgr.GetText(700443 + reward.type);

                // Only BOSS_BOX items pass their item_id as the last argument; every other item
                // type passes 0.
                BossBattleFrame.Instance.AddItem(iconName, itemDesc, itemName, num , item.type ==lib.ItemType .BOSS_BOX ?item.item_id :0);
            }
            // Text 700441 is filled with the player's total damage and the formatted damage
            // percent.
            string str = App.game.multiLangMgr.GetText(700441, 
                response.damage.ToString(),
                CommonTools.FormatDamagePersent(response.percent));
            BossBattleFrame.Instance.SetBossBattleDesc(str);
            // The rank line is set only for rankings of 10 or better; lower ranks leave it unset.
            if(response.ranking <= 10)
            {
                BossBattleFrame.Instance.SetRank(App.game.multiLangMgr.GetText(700442, response.ranking.ToString()));
            }
        }

        public static void ResponseWorldBossGift(NetMsg msg)
        {

            Debuger.Log("ResponseWorldBossGift");
            battle.BossAttackBoxResponse a = SysUtil.DeserializeProtobuf<battle.BossAttackBoxResponse>(msg.Value);
            // Each item in the reply is handed to the activity frame's setBoxKey in order.
            for (int i = 0; i < a.items.Count; i++)
            {
                ActivityMainUIFrame.Instance.setBoxKey(a.items[i]);
            }
        }

        public static void ResponseWorldBossEndRanking(NetMsg msg)
        {
            Debuger.Log("ResponseWorldBossEndRanking");
            battle.BossEndRanking response = SysUtil.DeserializeProtobuf<battle.BossEndRanking>(msg.Value);
            // The same steps as the boss page are used: register, show, then Init with the whole
            // reply.
            WorldBossFinishFrame.Register();
            App.game.guiMgr.ShowFrame("WorldBossFinish", false);
            WorldBossFinishFrame.Instance.Init(response);
            
        }


        public static void SendWorldBossStaminaBuy()
        {
            ConnectingFrame.StartConnect(string.Empty);

            battle.WorldBossResourceBuy msg = new battle.WorldBossResourceBuy();
            // The purchase is tagged WORLD_BOSS, the only activity type the reply handler acts on.
            msg.type = gift.ActivityType.WORLD_BOSS;

            byte[] data = SysUtil.GetByteFromProtoBuf<battle.WorldBossResourceBuy>(msg);

            NetMsg netmsg = new NetMsg(SysUtil.MsgIdSplice(32, 37), data);

            App.game.netMgr.SendMsg(netmsg);
            Debuger.Log("SendWorldBossStaminaBuy");
        }

        public static void ResponseWorldBossStamina(NetMsg msg)
        {
            Debuger.Log("ResponseWorldBossStaminaBuy");
            ConnectingFrame.EndConnect();
            battle.WorldBossResourceBuyResponse response = SysUtil.DeserializeProtobuf<battle.WorldBossResourceBuyResponse>(msg.Value);
            // The stamina purchase frame is closed before the reply's type is checked, so it
            // closes even for other types.
            WorldBossStaminaFrame.Instance.Close();
            gift.ActivityType type = response.type;
            switch (type)
            {
                case gift.ActivityType.WORLD_BOSS:
                    {
                        if (WorldBossFrame.Instance != null)
                        {
                            // The new stamina value is written both to the label text and to
                            // totalStamina, and also to the team frame's strength bar when that
                            // frame is open.
                            WorldBoss.Instance.staminaNum.text = response.value.ToString();
                            WorldBossFrame.Instance.totalStamina = response.value;
                        }
                        if (BossTeamFrame.Instance != null)
                        {
                            BossTeamFrame.Instance.setStrengthBar(response.value);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        public static void ResponseWorldBossReplace(NetMsg msg)
        {
            battle.WorldBossReplaceResponse response = SysUtil.DeserializeProtobuf<battle.WorldBossReplaceResponse>(msg.Value);
            string strtroas = string.Empty;
            // The notice text depends on the killed flag: 21000084 when true, 21000085 otherwise.
            if (response.killed)
            {
                strtroas = App.game.multiLangMgr.GetText(21000084);
            }
            else
            {
                strtroas = App.game.multiLangMgr.GetText(21000085);
            }
            NoticeFrame.AddNotice(strtroas);
            Debuger.Log("ResponseWorldBossReplace");
        }

    }
}
