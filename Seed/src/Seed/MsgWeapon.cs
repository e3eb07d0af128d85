/*
 * Client messages for the trump feature, sent under Packages.Trump, whose state lives in WeaponMgr
 * and is shown by WeaponFrame. Show (sub-id 0) asks for the full state. ShowResponse copies the
 * levels, the rewards and the role and pet trumps' type, rank and level into WeaponMgr, rebuilds
 * the props, and then refreshes the frame. ReceiveDailyReward (sub-id 2) and ImmitSoul (sub-id 4)
 * send single actions. Their replies are deserialized but no reply fields are read: the reward
 * reply notifies SinglePvpFrame, and the soul reply advances WeaponMgr's counters from local
 * state.
 */
using ProtoBuf;
using System.Collections.Generic;
using trump;
using UnityEngine;

namespace Seed
{
    class MsgWeapon
    {
        public MsgWeapon()
        {
        }

        public static void Show()
        {
            ConnectingFrame.StartConnect(string.Empty);


            Show show = new Show();


            byte[] buffer = SysUtil.GetByteFromProtoBuf(show);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Trump, 0), buffer);

            App.game.netMgr.SendMsg(_netMsg);

            Debuger.Log("Show : " + string.Empty);
        }

        public static void ShowResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            ShowResponse rev = new ShowResponse();
            rev = SysUtil.DeserializeProtobuf<ShowResponse>(msg.Value);
            // The frame is registered and shown before the data is copied; the refresh at the end
            // runs only if WeaponFrame.Instance exists.
            WeaponFrame.Register();
            App.game.guiMgr.ShowFrame("Weapon", false);
            WeaponMgr.Instance.single_level = rev.single_level;
            WeaponMgr.Instance.single_reward = rev.single_reward;
            WeaponMgr.Instance.team_level = rev.team_level;
            WeaponMgr.Instance.team_reward = rev.team_reward;
            // For both the role and the pet, the server's type enum is cast to int, rank becomes
            // grade and level becomes num.
            WeaponMgr.Instance.weapon_role.type = (int)rev.trump_role.type;
            WeaponMgr.Instance.weapon_role.grade = rev.trump_role.rank;
            WeaponMgr.Instance.weapon_role.num = rev.trump_role.level;
            WeaponMgr.Instance.weapon_pet.type = (int)rev.trump_pet.type;
            WeaponMgr.Instance.weapon_pet.grade = rev.trump_pet.rank;
            WeaponMgr.Instance.weapon_pet.num = rev.trump_pet.level;
            WeaponMgr.Instance.diamond_times = rev.diamond_times;

            // All four current and next prop sets are cleared before UpdataProp recomputes them
            // from the values just copied.
            WeaponMgr.Instance.ClearRoleProp();
            WeaponMgr.Instance.ClearPetProp();
            WeaponMgr.Instance.ClearNextRoleProp();
            WeaponMgr.Instance.ClearNextPetProp();
            WeaponMgr.Instance.UpdataProp();
            if (WeaponFrame.Instance != null)
            {
                WeaponFrame.Instance.UpdateItems();
                WeaponFrame.Instance.UpdateReward();
                WeaponFrame.Instance.UpdateProp();
                WeaponFrame.Instance.UpdateCoin();
            }
        }

        public static void ReceiveDailyReward(int type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            ReceiveDailyReward reward = new ReceiveDailyReward();

            // The int is cast straight to trump.RewardType without any range check.
            reward.type = (trump.RewardType)type;

            byte[] buffer = SysUtil.GetByteFromProtoBuf(reward);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Trump, 2), buffer);

            App.game.netMgr.SendMsg(_netMsg);

            Debuger.Log("ReceiveDailyReward : " + string.Empty);
        }

        public static void ReceiveDailyRewardResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            ReceiveDailyRewardResponse rev = new ReceiveDailyRewardResponse();
            rev = SysUtil.DeserializeProtobuf<ReceiveDailyRewardResponse>(msg.Value);
            if (SinglePvpFrame.Instance != null)
            {
                SinglePvpFrame.Instance.ResponseGetReward();
            }
        }
        public static void ImmitSoul(int type, bool needmoney)
        {
            ConnectingFrame.StartConnect(string.Empty);

            ImmitSoul soul = new ImmitSoul();

            // The int is cast to TrumpType, and needmoney is sent as the diamond flag.
            soul.type = (TrumpType)type;
            soul.diamond = needmoney;

            byte[] buffer = SysUtil.GetByteFromProtoBuf(soul);


            NetMsg _netMsg = new NetMsg(SysUtil.MsgIdSplice(Packages.Trump, 4), buffer);

            App.game.netMgr.SendMsg(_netMsg);

            Debuger.Log("ImmitSoul : " + string.Empty);
        }

        public static void ImmitSoulResponse(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            ImmitSoulResponse rev = new ImmitSoulResponse();
            rev = SysUtil.DeserializeProtobuf<ImmitSoulResponse>(msg.Value);
            if (WeaponFrame.Instance != null)
            {
                // A weapon_Type of 1 selects the role trump; any other value selects the pet
                // trump.
                if (WeaponMgr.Instance.weapon_Type == 1)
                {
                    // num is raised only while it is below total; when it already equals total,
                    // nothing changes and the frame is not refreshed.
                    if (WeaponMgr.Instance.weapon_role.num < WeaponMgr.Instance.weapon_role.total)
                    {
                        WeaponMgr.Instance.weapon_role.num++;
                        // Reaching total looks up an s_expression_info row for the player's career
                        // and the next grade. For example, with total 10, grade 2 and num 9
                        // becoming 10, a row with stepNum 3 moves the trump to grade 3 with num 0,
                        // rebuilds the props and resets the UI. With no such row, num stays at 10
                        // and only the current props update.
                        if (WeaponMgr.Instance.weapon_role.num == WeaponMgr.Instance.weapon_role.total)
                        {
                            List<s_expression_info.s_expression_info_data> data = s_expression_info.GetDataByQuery(new string[] { "requireCareer", "stepNum" }, new string[] { "==", "=="}, new string[] { App.game.localUserData.Career.ToString(), (WeaponMgr.Instance.weapon_role.grade + 1).ToString() });
                            if (data.Count > 0)
                            {
                                WeaponMgr.Instance.weapon_role.grade++;
                                WeaponMgr.Instance.weapon_role.num = 0;
                                WeaponMgr.Instance.ClearNextRoleProp();
                                WeaponMgr.Instance.ClearRoleProp();
                                WeaponMgr.Instance.UpdateCurProp();
                                WeaponMgr.Instance.UpdataProp();
                                WeaponFrame.Instance.ResetUI();
                            }
                            else
                            {
                                WeaponMgr.Instance.UpdateCurProp();
                            }
                        }
                        else
                        {
                            // A num of 1 is the first step of a grade, so props and UI are rebuilt
                            // as on a grade change; later steps only update the current props.
                            if (WeaponMgr.Instance.weapon_role.num == 1)
                            {
                                WeaponMgr.Instance.ClearNextRoleProp();
                                WeaponMgr.Instance.ClearRoleProp();
                                WeaponMgr.Instance.UpdateCurProp();
                                WeaponMgr.Instance.UpdataProp();
                                WeaponFrame.Instance.ResetUI();
                            }
                            else
                            {
                                WeaponMgr.Instance.UpdateCurProp();
                            }
                        }

                        // When WeaponMgr.type is 2, diamond_times is raised by one locally, the
                        // same counter ShowResponse loads from the server.
                        if (WeaponMgr.Instance.type == 2)
                        {
                            WeaponMgr.Instance.diamond_times += 1;
                        }

                        WeaponFrame.Instance.UpdateProp();
                        WeaponFrame.Instance.UpdateCoin();
                    }
                }
                else
                {
                    // The pet branch follows the role branch, except that its next-grade lookup
                    // uses a fixed requireCareer of "5".
                    if (WeaponMgr.Instance.weapon_pet.num < WeaponMgr.Instance.weapon_pet.total)
                    {
                        WeaponMgr.Instance.weapon_pet.num++;
                        if (WeaponMgr.Instance.weapon_pet.num == WeaponMgr.Instance.weapon_pet.total)
                        {
                            List<s_expression_info.s_expression_info_data> data = s_expression_info.GetDataByQuery(new string[] { "requireCareer", "stepNum" }, new string[] { "==", "=="}, new string[] { "5" , (WeaponMgr.Instance.weapon_pet.grade + 1).ToString() });
                            if (data.Count > 0)
                            {
                                WeaponMgr.Instance.weapon_pet.grade++;
                                WeaponMgr.Instance.weapon_pet.num = 0;
                                WeaponMgr.Instance.ClearNextPetProp();
                                WeaponMgr.Instance.ClearPetProp();
                                WeaponMgr.Instance.UpdateCurProp();
                                WeaponMgr.Instance.UpdataProp();
                                WeaponFrame.Instance.ResetUI();
                            }
                            else
                            {
                                WeaponMgr.Instance.UpdateCurProp();
                            }
                        }
                        else
                        {
                            if (WeaponMgr.Instance.weapon_pet.num == 1)
                            {
                                WeaponMgr.Instance.ClearNextPetProp();
                                WeaponMgr.Instance.ClearPetProp();
                                WeaponMgr.Instance.UpdateCurProp();
                                WeaponMgr.Instance.UpdataProp();
                                WeaponFrame.Instance.ResetUI();
                            }
                            else
                            {
                                WeaponMgr.Instance.UpdateCurProp();
                            }
                        }
                        if (WeaponMgr.Instance.type == 2)
                        {
                            WeaponMgr.Instance.diamond_times += 1;
                        }

                        WeaponFrame.Instance.UpdateProp();
                        WeaponFrame.Instance.UpdateCoin();
                    }
                }
            }
        }            
    }
}
