/*
 * Drives the team lobby room list: it shows the local player's name, level and rotatable 3D model,
 * requests the room list for the current activity type, and pages through the static teamroominfos
 * list. Register registers and shows the frame, RegisterEvents publishes the frame as Instance and
 * binds the six lobby button events, and Start reads the page size from config, builds the UI and
 * sends the first room request. Paging state lives in the static currentPageNo, the number of the
 * page now on screen, which pageNext and pageFront move by one after refilling every slot.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Seed
{
    class TeamRoomListFrame : GUIFrame
    {
        /// <summary>
        /// Player model created in InitUI; ModelControl ignores drags until it exists.
        /// </summary>
        Model model;

        //是否隐藏房间
        public bool hideRoom = false;

        public static TeamRoomListFrame Instance;
        
        //队伍大厅房间最大人数
        public static int roomMemberMaxCount = 4;

        //队伍大厅每页最大房间数
        public static int roomPageCount = 20;

        //队伍大厅房间数据列表
        public static List<Teamroominfo> teamroominfos = new List<Teamroominfo>();

        //界面名字
        public static string titleName = string.Empty;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<TeamRoomListFrame>("TeamRoomList");
            App.game.guiMgr.ShowFrame("TeamRoomList");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("TeamRoomList");
        }

        public override void RegisterEvents()
        {
            // Instance is published here and cleared in UnRegisteEvents, so it is null whenever
            // the frame is unregistered.
            Instance = this;
            App.game.guiMgr.RegisterEvent("TeamRoomList_createRoom", TeamRoomList_createRoom);
            App.game.guiMgr.RegisterEvent("TeamRoomList_enterRoom", TeamRoomList_enterRoom);
            App.game.guiMgr.RegisterEvent("TeamRoomList_refreshRoom", TeamRoomList_refreshRoom);
            App.game.guiMgr.RegisterEvent("TeamRoomList_hideRoom", TeamRoomList_hideRoom);
            App.game.guiMgr.RegisterEvent("TeamRoomList_arrow", TeamRoomList_arrow);
            App.game.guiMgr.RegisterEvent("TeamRoomList_close", TeamRoomList_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("TeamRoomList_createRoom");
            App.game.guiMgr.UnRegisterEvent("TeamRoomList_enterRoom");
            App.game.guiMgr.UnRegisterEvent("TeamRoomList_refreshRoom");
            App.game.guiMgr.UnRegisterEvent("TeamRoomList_hideRoom");
            App.game.guiMgr.UnRegisterEvent("TeamRoomList_arrow");
            App.game.guiMgr.UnRegisterEvent("TeamRoomList_close");
            Instance = null;
        }

        public override void Start()
        {
            // Looks up the config row named pve_room_list_num; if none exists, roomPageCount keeps
            // its default of 20. int.Parse throws if the number field is not an integer.
            List<s_config_info.s_config_info_data> configInfoData = s_config_info.GetDataByQuery(new string[] { "name" }, new string[] { "==" }, new string[] { "pve_room_list_num" });
            if (configInfoData.Count > 0)
            {
                roomPageCount = int.Parse(configInfoData[0].number);
            }

            // The page size is read before InitUI and requestRooms so every later paging step uses
            // the configured value.
            base.Start();
            InitUI();
            requestRooms();
            // Hands the drag handler to the profile model controller, which then rotates this
            // frame's model.
            ProfileModelControl.Instance.ModelControl = new delModelControl(ModelControl);
        }

        //创建房间
        void TeamRoomList_createRoom(string msg)
        {
            MsgTeam.CreateRoom(ActivityListFrame.activityType, hideRoom);
            
        }

        //进入房间,msg为房间id
        void TeamRoomList_enterRoom(string msg)
        {
            
            // An empty id is treated as a full room: a localized tip is shown and no join request
            // is sent.
            if(string.IsNullOrEmpty(msg))
            {
                //房间可能满了
                ObtainTipsFrame.AddStringTip(App.game.multiLangMgr.GetText(21000015));
                return;
            }
            // The id must be a whole number; long.Parse throws on anything else.
            MsgTeam.JoinRoom(long.Parse(msg), ActivityListFrame.activityType);
           
        }

        //刷新房间
        void TeamRoomList_refreshRoom(string msg)
        {
            clearRooms();
            requestRooms();
        }

        //隐藏房间
        void TeamRoomList_hideRoom(string msg)
        {
            hideRoom = !hideRoom;
            // Keeps the checkbox highlight on the view in step with the flag.
            TeamRoomList.Instance.setChooseEffectActive(hideRoom);
        }

        //退出窗体
        void TeamRoomList_close(string msg)
        {
            close();
        }

        //翻页
        void TeamRoomList_arrow(string msg)
        {
            // Only the exact strings right and left act; any other message is ignored.
            if(msg == "right")
            {
                // The view is moved first, then this frame refills the slots and updates
                // currentPageNo.
                TeamRoomList.Instance.pageNext();
                pageNext();
            }

            if(msg == "left")
            {
                TeamRoomList.Instance.pageFront();
                pageFront();
            }
        }


        public void close()
        {
            // Closes the view before unregistering the frame name.
            App.game.guiMgr.CloseFrame("TeamRoomList");
            UnRegister();
        }

        /// <summary>
        /// 1-based; being static, its value belongs to the class rather than to one frame instance.
        /// </summary>
        public static int currentPageNo = 1;

        //旋转模型
        void ModelControl(Vector2 delta)
        {
            // A drag that comes before InitUI has built the model does nothing.
            if (model == null)
                return;
            // Horizontal drag turns the model about its vertical axis: a delta.x of 10 lowers the
            // yaw by 10 degrees, and vertical motion is ignored.
            float angle = model.baseModel.transform.eulerAngles.y - delta.x;
            model.baseModel.transform.eulerAngles = new Vector3(0, angle, 0);

        }

        //初始化页面的自身信息,rolename、rolelevel、角色模型
        public void InitUI()
        {
            TeamRoomList.Instance.setRoleName(App.game.localUserData.Nickname);
            TeamRoomList.Instance.setRoleLevel(App.game.localUserData.Level.ToString());

            string animName = string.Empty;
            int viewLayer = 0;
            // Careers 1 to 4 each pick a base animation and view layer; any other value leaves the
            // name empty and the layer at 0.
            switch (App.game.localUserData.Career)
            {
                case 1:
                    animName = "ch_pc_hou_base";
                    viewLayer = 2;
                    break;
                case 2:
                    animName = "ch_pc_hu_base";
                    viewLayer = 1;
                    break;
                case 3:
                    animName = "ch_pc_tu_base";
                    viewLayer = 1;
                    break;
                case 4:
                    animName = "ch_pc_niu_base";
                    viewLayer = 3;
                    break;
            }

            model = CommonTools.createRoleModel(App.game.localUserData.fashionChest, App.game.localUserData.fashionWeapon, App.game.localUserData.Career, animName, App.game.localUserData.head, App.game.localUserData.chest, App.game.localUserData.ring, App.game.localUserData.shoes, App.game.localUserData.necklace, App.game.localUserData.weapon, viewLayer, App.game.localUserData.wingLv);

            GUIModel tempModel = TeamRoomList.Instance.Model.GetComponent<GUIModel>();
            if (null != tempModel)
            {
                // Resets the counter on the model holder when that component is present.
                tempModel.UpCount = 0;
            }

            // Parented under the view's model anchor, then placed with fixed local offset, scale
            // and a starting yaw of 170 degrees.
            model.baseModel.transform.parent = TeamRoomList.Instance.Model;
            model.baseModel.transform.localPosition = new Vector3(-10, -130, 380);
            model.baseModel.transform.localScale = new Vector3(110, 110, 110);
            model.baseModel.transform.eulerAngles = new Vector3(0, 170, 0);
            setTitle(titleName);
        }

        //请求房间信息
        public void requestRooms()
        {
            MsgTeam.RequestTeamRoomList(ActivityListFrame.activityType);   
        }

        //设置界面标题
        public void setTitle(string title)
        {
            TeamRoomList.Instance.setTitle(title);
        }


        //增加房间,主要用于初始化时加入room对象
        public void addRoom(long roomID, string roleIcon, string roleName,string roleLevel, int currentMemberCount, int maxMemberCount, bool canAdd)
        {
            // Page count is ceil(list count / page size), at least 1: with 41 rooms and 20 per
            // page it is ceil(2.05) = 3; with an empty list 0 is raised to 1. It counts
            // teamroominfos, not the items added so far.
            TeamRoomList.Instance.addRoomItem(roomID, roleIcon, roleName, roleLevel, currentMemberCount,maxMemberCount,canAdd);

            //增加数据后后，切换页面显示
            int pageCount = (int)Mathf.CeilToInt(teamroominfos.Count * 1.0f / roomPageCount);

            if (pageCount < 1)
            {
                pageCount = 1;
            }

            TeamRoomList.Instance.setRoomNum(pageCount);
        }

        //翻页
        public void pageNext()
        {

            // Holds the total number of rooms, not a page count.
            int pagenum = teamroominfos.Count;

            for (int i = 0; i < roomPageCount; i++)
            {
                long room_id = 0;
                string icon = string.Empty;
                string nick_name = string.Empty;
                string level = string.Empty;
                int player_num = 0;
                bool canAdd = false;
                bool flag = false;

                // Slot i takes list index i + roomPageCount * currentPageNo, the first entry of
                // the next page. With 20 per page, page 1 showing and 25 rooms, slots 0 to 4 get
                // indices 20 to 24 and slots 5 to 19 are reset empty with flag false.
                if (i + roomPageCount * currentPageNo < pagenum)
                {

                    room_id = teamroominfos[i + roomPageCount * currentPageNo].room_id;
                    icon = teamroominfos[i + roomPageCount * currentPageNo].icon;
                    nick_name = teamroominfos[i + roomPageCount * currentPageNo].nick_name;
                    level = teamroominfos[i + roomPageCount * currentPageNo].level.ToString();
                    player_num = teamroominfos[i + roomPageCount * currentPageNo].player_num;
                    // A room can be joined only while it has fewer than roomMemberMaxCount
                    // players: 3 of 4 is joinable, 4 of 4 is not.
                    canAdd = player_num < roomMemberMaxCount ? true : false;
                    flag = true;
                }

                TeamRoomList.Instance.resetRoomItem(i, room_id, icon, nick_name, level, player_num, roomMemberMaxCount, canAdd, flag);
            }

            // Incremented only after all slots are filled, since the index math above uses the old
            // page number.
            currentPageNo++;
        }

        public void pageFront()
        {

            int pagenum = teamroominfos.Count;

            for (int i = 0; i < roomPageCount; i++)
            {
                long room_id = 0;
                string icon = string.Empty;
                string nick_name = string.Empty;
                string level = string.Empty;
                int player_num = 0;
                bool canAdd = false;
                bool flag = false;

                // The offset (currentPageNo - 2) * roomPageCount is the start of the previous
                // page: on page 2 with 20 per page it is 0, so slots show indices 0 to 19.
                if (i + roomPageCount * (currentPageNo - 2) < pagenum)
                {

                    room_id = teamroominfos[i + roomPageCount * (currentPageNo - 2)].room_id;
                    icon = teamroominfos[i + roomPageCount * (currentPageNo - 2)].icon;
                    nick_name = teamroominfos[i + roomPageCount * (currentPageNo - 2)].nick_name;
                    level = teamroominfos[i + roomPageCount * (currentPageNo - 2)].level.ToString();
                    player_num = teamroominfos[i + roomPageCount * (currentPageNo - 2)].player_num;
                    canAdd = player_num < roomMemberMaxCount ? true : false;
                    flag = true;
                }

                TeamRoomList.Instance.resetRoomItem(i, room_id, icon, nick_name, level, player_num, roomMemberMaxCount, canAdd, flag);
            }

            // Decremented after the refill, mirroring pageNext.
            currentPageNo--;
        }
 

        //清理房间
        public void clearRooms()
        {
            TeamRoomList.Instance.clearRooms();
        }
    }
}
