/*
 * Drives the home screen for whichever home homeroleid names, the player's own or a visited one,
 * turning touches into MsgHomeland requests and server replies into labels and lists. SetLandInfo
 * records each field's status in lands, which Homeland_Land reads to choose the request, and
 * OperateSuccess writes the new status back through SetLandInfo. The chest state from setChestInfo
 * and the occupier from setOwnerInfo are kept in fields that gate the chest, occupy and rescue
 * buttons. Friend and enemy lists are built by cloning a template item into a scroll panel and
 * cleared by destroying the clones. isMyHome compares homeroleid with the local user, so it is
 * only meaningful after SetHomeInfo.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The home of a player ("Homeland"), the player's own or one visited: its fields, which the
    /// owner unlocks, sows and harvests and a visitor may pick when ripe; the chest the owner opens
    /// once it is full; the player occupying it; and the homes to visit (friends, guild, or one by
    /// name). From here open the message board, the records, the fights for a home, the guard and
    /// the visits.
    /// </summary>
    class HomelandFrame : GUIFrame
    {
        /// <summary>
        /// Values match the status numbers used in the homeland_land_ text keys, e.g. RIPE gives
        /// "homeland_land_3".
        /// </summary>
        public enum LandStatus
        {
            LOCKED = 0,
            EMPTY = 1,
            GROWING = 2,
            RIPE = 3,
        }

        /// <summary>
        /// List kinds sent to RequestFriendList; the friend list is asked for on Start, a user list
        /// by name from Homeland_Search.
        /// </summary>
        public enum ListType
        {
            LIST_FRIEND = 1,
            LIST_GUILD = 2,
            LIST_USER = 3,
        }

        /// <summary>
        /// Operation codes sent to RequestOperate and received back in OperateSuccess, where they
        /// also pick the homeland_operate_ tip text.
        /// </summary>
        public enum Operate
        {
            UNLOCK = 1,
            SOW = 2,
            HARVEST = 3,
            PICK = 4,
        }

        public const int MessagePageSize = 10;
        public static HomelandFrame Instance = null;

        /// <summary>
        /// Role id of the home on screen, set by SetHomeInfo; every field, message and record
        /// request goes to this id.
        /// </summary>
        public long homeroleid;
        /// <summary>
        /// True while a fight for a home is being set up, false while the own guard is.
        /// </summary>
        public bool isOccupy = false;

        /// <summary>
        /// Role id of the occupier from setOwnerInfo, 0 when the home is free.
        /// </summary>
        private long ownerId;
        /// <summary>
        /// Chest progress and its full value; the chest can be opened once chestTime reaches
        /// chestMaxTime.
        /// </summary>
        private int chestTime;
        private int chestMaxTime;
        /// <summary>
        /// Last known status per field id; fields never set are absent, and touches on them are
        /// ignored.
        /// </summary>
        private Dictionary<int, LandStatus> lands = new Dictionary<int, LandStatus>();

        public static void Register(bool isShow)
        {
            App.game.guiMgr.RegisterFrame<HomelandFrame>("Homeland");
            if (isShow)
            {
                App.game.guiMgr.ShowFrame("Homeland", false);
            }
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("Homeland_Land", Homeland_Land);
            App.game.guiMgr.RegisterEvent("Homeland_Chest", Homeland_Chest);
            App.game.guiMgr.RegisterEvent("Homeland_Friend", msg => MsgHomeland.RequestFriendList(int.Parse(msg)));
            App.game.guiMgr.RegisterEvent("Homeland_Search", Homeland_Search);
            App.game.guiMgr.RegisterEvent("Homeland_Visit", msg => MsgHomeland.RequestHomePage(long.Parse(msg)));
            App.game.guiMgr.RegisterEvent("Homeland_Home", msg => MsgHomeland.RequestHomePage(App.game.localUserData.UserID));
            // The message board is asked for with 0 and MessagePageSize as its paging arguments.
            App.game.guiMgr.RegisterEvent("Homeland_Message", msg => MsgHomeland.RequestHomeMessage(homeroleid, 0, MessagePageSize));
            App.game.guiMgr.RegisterEvent("Homeland_Record", msg => MsgHomeland.RequestHomeRecordLog(homeroleid));
            App.game.guiMgr.RegisterEvent("Homeland_Occupy", Homeland_Occupy);
            App.game.guiMgr.RegisterEvent("Homeland_Rescue", Homeland_Rescue);
            App.game.guiMgr.RegisterEvent("Homeland_Guard", Homeland_Guard);
            App.game.guiMgr.RegisterEvent("Homeland_Molest", msg => MsgHomeland.HomelandMolestEnter());
            App.game.guiMgr.RegisterCloseEvent("Homeland", Homeland_Close);
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            // Builds the same names RegisterEvents used, e.g. "Homeland_Land"; an event added
            // there must be added to this array too.
            foreach (string name in new string[] { "Land", "Chest", "Friend", "Search", "Visit", "Home", "Message", "Record", "Occupy", "Rescue", "Guard", "Molest" })
            {
                App.game.guiMgr.UnRegisterEvent("Homeland_" + name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("Homeland");
        }

        public override void Start()
        {
            MsgHomeland.RequestFriendList((int)ListType.LIST_FRIEND);
        }

        public bool isMyHome()
        {
            // homeroleid is 0 until SetHomeInfo runs.
            return homeroleid == App.game.localUserData.UserID;
        }

        public void SetHomeInfo(long roleId, string nickname, int career, int level, int exp, int status)
        {
            homeroleid = roleId;
            Homeland.Instance.nameLab.text = nickname;
            Homeland.Instance.headIcon.spriteName = CommonTools.GetHeadIcon(career);
            HomeLevelUpdate(level, exp);
        }

        public void HomeLevelUpdate(int level, int exp)
        {
            Homeland.Instance.levelLab.text = level.ToString();
            Homeland.Instance.expLab.text = exp.ToString();
        }

        /// <summary>
        /// Fields are numbered from 1; a sown field names its seed.
        /// </summary>
        public void SetLandInfo(int fieldId, LandStatus status, int seedId, int seedAt)
        {
            // The status is stored before the label so Homeland_Land sees it; fieldId 1 maps to
            // landLabs[0], and an id above landLabs' length throws.
            lands[fieldId] = status;
            UILabel label = Homeland.Instance.landLabs[fieldId - 1];
            // E.g. a growing field with seed 7 reads the homeland_land_2 text, a space and the
            // name of goods 7; with seedId 0 only the status text shows.
            label.text = App.game.multiLangMgr.GetText("homeland_land_" + (int)status)
                + (seedId > 0 ? " " + CommonTools.GetPackageResName(enum_award.enum_award_goods, seedId) : string.Empty);
            // The label's button sends the field id back as the Homeland_Land tag.
            NGUIButtonEvent button = label.GetComponent<NGUIButtonEvent>();
            button.EventName = "Homeland_Land";
            button.Tag = fieldId.ToString();
        }

        /// <summary>
        /// The owner works a field by its state; a visitor only picks a ripe one. The sown seed is
        /// the config's.
        /// </summary>
        private void Homeland_Land(string msg)
        {
            int fieldId = int.Parse(msg);
            LandStatus status;
            // A field with no status yet does nothing.
            if (!lands.TryGetValue(fieldId, out status))
            {
                return;
            }
            if (!isMyHome())
            {
                // Visitors may only pick, and only a ripe field; any other touch by a visitor is
                // dropped.
                if (status == LandStatus.RIPE)
                {
                    MsgHomeland.RequestOperate(homeroleid, fieldId, (int)Operate.PICK);
                }
                return;
            }
            switch (status)
            {
                case LandStatus.LOCKED:
                    MsgHomeland.RequestOperate(homeroleid, fieldId, (int)Operate.UNLOCK);
                    break;
                case LandStatus.EMPTY:
                    // The seed id comes from the homeland_seed_id config, parsed as an int on each
                    // sowing.
                    MsgHomeland.RequestOperate(homeroleid, fieldId, (int)Operate.SOW, int.Parse(SysDef.GetConfig("homeland_seed_id")));
                    break;
                case LandStatus.RIPE:
                    MsgHomeland.RequestOperate(homeroleid, fieldId, (int)Operate.HARVEST);
                    break;
                default:
                    // GROWING, or any other status value, shows the growing tip and sends nothing.
                    ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_land_growing"));
                    break;
            }
        }

        /// <summary>
        /// What the server did to a field: unlocked or harvested it is empty, sown it grows; a
        /// picked field stays ripe for its owner.
        /// </summary>
        public void OperateSuccess(long roleId, int fieldId, int operateId, int operateVar)
        {
            // The tip shows for every reply, even one for a home not on screen.
            ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_operate_" + operateId));
            // Fields are only updated when the reply is for the home shown.
            if (roleId != homeroleid)
            {
                return;
            }
            switch ((Operate)operateId)
            {
                case Operate.UNLOCK:
                case Operate.HARVEST:
                    // Unlocked and harvested fields both become empty with no seed; PICK matches
                    // no case, so a picked field keeps its status.
                    SetLandInfo(fieldId, LandStatus.EMPTY, 0, 0);
                    break;
                case Operate.SOW:
                    // operateVar is used as the sown seed id, so the label names it.
                    SetLandInfo(fieldId, LandStatus.GROWING, operateVar, 0);
                    break;
            }
        }

        public void setChestInfo(int time, int maxTime)
        {
            chestTime = time;
            chestMaxTime = maxTime;
            // Both values go through FormatTime and are shown as progress over full, split by a
            // slash.
            Homeland.Instance.chestLab.text = CommonTools.FormatTime(time) + "/" + CommonTools.FormatTime(maxTime);
        }

        /// <summary>
        /// Only the owner opens the chest, and only once it is full.
        /// </summary>
        private void Homeland_Chest(string msg)
        {
            // Visitors get the same not-ready tip as an owner whose chest is short, e.g. chestTime
            // 3600 with chestMaxTime 7200.
            if (!isMyHome() || chestTime < chestMaxTime)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_chest_not_ready"));
                return;
            }
            MsgHomeland.HomelandChestReceive();
        }

        public void clearEnemy()
        {
            // Clones are destroyed before the scroll forgets them, so none stay in the scene.
            foreach (Transform item in Homeland.Instance.enemyScroll.itemList)
            {
                Object.Destroy(item.gameObject);
            }
            Homeland.Instance.enemyScroll.clearItems();
        }

        public void AddEnemy(int career)
        {
            // Each enemy is a clone of the template item, reparented under the scroll, reset to
            // unit scale and activated before being added.
            GameObject item = Object.Instantiate(Homeland.Instance.enemyItem.gameObject) as GameObject;
            item.transform.parent = Homeland.Instance.enemyScroll.transform;
            item.transform.localScale = Vector3.one;
            item.SetActive(true);
            item.GetComponent<UISprite>().spriteName = CommonTools.GetHeadIcon(career);
            Homeland.Instance.enemyScroll.addItem(item.transform, false);
        }

        /// <summary>
        /// The player occupying this home; role 0 when nobody does.
        /// </summary>
        public void setOwnerInfo(long roleId, string name, int level, int career, int time)
        {
            ownerId = roleId;
            // With role 0 the label is cleared; otherwise the text gets name, level and formatted
            // time.
            Homeland.Instance.ownerLab.text = roleId == 0 ? string.Empty : App.game.multiLangMgr.GetText("homeland_owner", name, level, CommonTools.FormatTime(time));
        }

        public void ClearFriendList()
        {
            foreach (Transform item in Homeland.Instance.friendScroll.itemList)
            {
                Object.Destroy(item.gameObject);
            }
            Homeland.Instance.friendScroll.clearItems();
        }

        /// <summary>
        /// A home to visit; status above 0 marks one that is occupied.
        /// </summary>
        public void AddFriend(long roleId, string nickname, int level, int homeLevel, int status, int career)
        {
            // Built like AddEnemy, but the item also carries the role id and a button that visits
            // that home.
            GameObject go = Object.Instantiate(Homeland.Instance.friendItem.gameObject) as GameObject;
            go.transform.parent = Homeland.Instance.friendScroll.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            HomelandItem item = go.GetComponent<HomelandItem>();
            item.id = roleId;
            item.roleid = roleId;
            item.rolename.text = nickname;
            item.rolelevel.text = level.ToString();
            item.homelevel.text = homeLevel.ToString();
            item.Icon.spriteName = CommonTools.GetHeadIcon(career);
            item.homelevlbg.SetTexture("mygarden_levelicon");
            item.panelCtl = Homeland.Instance.friendScroll;
            // Status above 0 sets the occupied state, e.g. 0 shows it free.
            item.SetState(status > 0);
            NGUIButtonEvent button = go.GetComponent<NGUIButtonEvent>();
            button.EventName = "Homeland_Visit";
            button.Tag = roleId.ToString();
            Homeland.Instance.friendScroll.addItem(go.transform, false);
        }

        private void Homeland_Search(string msg)
        {
            // A name of only whitespace counts as empty and shows an error instead of searching.
            string name = Homeland.Instance.searchInput.value.Trim();
            if (name.Length == 0)
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText("homeland_search_empty"));
                return;
            }
            MsgHomeland.RequestFriendList((int)ListType.LIST_USER, name);
        }

        /// <summary>
        /// Takes another's home, which nobody else holds.
        /// </summary>
        private void Homeland_Occupy(string msg)
        {
            // The own home, or a home already occupied (ownerId not 0), shows a tip instead of a
            // fight.
            if (isMyHome() || ownerId != 0)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_cannot_occupy"));
                return;
            }
            OpenFight(true, homeroleid);
        }

        /// <summary>
        /// Fights the player occupying this home, to free it.
        /// </summary>
        private void Homeland_Rescue(string msg)
        {
            // Needs an occupier who is someone else; a free home or one held by the local player
            // shows a tip.
            if (ownerId == 0 || ownerId == App.game.localUserData.UserID)
            {
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText("homeland_not_occupied"));
                return;
            }
            OpenFight(false, ownerId);
        }

        private void OpenFight(bool occupy, long target)
        {
            isOccupy = true;
            // Registers and shows the occupation screen, then wires its buttons and slots before
            // the enter request is sent.
            HomelandOccupationFrame.Register();
            App.game.guiMgr.ShowFrame("HomelandOccupation", false);
            HomelandOccupation.Instance.occupationEvent.EventName = "HomelandOccupation_fightstart";
            HomelandOccupation.Instance.petItem.GetComponent<NGUIButtonEvent>().EventName = "HomelandOccupation_selectpet";
            // Three slots named myPets and three named enemyPets are gathered from the occupation
            // frame's root.
            HomelandOccupation.Instance.myPets = CommonTools.Slots<HomelandPetItem>(HomelandOccupationFrame.Instance.Root, "myPets", 3);
            // The prefab's team slots: a touch lets the slot's pet go; its id is the tag.
            HomelandOccupation.Instance.myPets.ForEach(slot => slot.GetComponent<NGUIButtonEvent>().EventName = "HomelandOccupation_cancleselectpet");
            HomelandOccupation.Instance.enemyPets = CommonTools.Slots<HomelandPetItem>(HomelandOccupationFrame.Instance.Root, "enemyPets", 3);
            // Both combat totals are reset to 0.
            HomelandOccupation.Instance.myPetCombat.text = "0";
            HomelandOccupation.Instance.enemyPetCombat.text = "0";
            HomelandOccupationFrame.Instance.setOccupationState(occupy);
            HomelandOccupationFrame.Instance.setOccupationID((int)target);
            // The enter request goes to target: the home for occupy, the occupier for rescue.
            MsgHomeland.HomelandOccupationEnter(target);
        }

        private void Homeland_Guard(string msg)
        {
            // Guarding is only for the local player's own home.
            if (!isMyHome())
            {
                return;
            }
            // Unlike OpenFight, no screen is set up here; only the flag and the enter request for
            // the own home.
            isOccupy = false;
            MsgHomeland.HomelandOccupationEnter(homeroleid);
        }

        private void Homeland_Close(string msg)
        {
            App.game.guiMgr.CloseFrame("Homeland");
            App.game.guiMgr.UnRegisterFrame("Homeland", false);
        }
    }
}
