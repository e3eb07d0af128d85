/*
 * Keeps the client-side dungeon catalogue and room state for single and multi-player co-op. On
 * first access, Init reads the multi-player chapter table into allTitles, where each titleInfo
 * holds its customInfo dungeons and resolved rewards. It reads the single-player table into
 * singleTitles and singleCustoms. Later lookups scan these lists by title ID or map ID, and an
 * argument of 0 means the current TitleID or MapID. Incoming rooms go through addRoomInfo into
 * allRooms and one of the single or multi lists, and the select methods filter them into
 * selectRooms for the room list frame.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Seed
{	
	/// <summary>
	/// One reward slot, built from a drop packet or an item: icon, display name, count, whether it
	/// is a fragment (chip), and the quality and rarity backgrounds.
	/// </summary>
	public class dropInfo
	{			
		public string icon;
		public string name;
		public int num;
		public bool chip;
		public string bg;
		public string rare;

		public dropInfo(string iconName, string itemName, int Num, bool Chip, string Bg, string Rare)
		{
			icon = iconName;
			name = itemName;
			num = Num;
			chip = Chip;
			bg = Bg;
			rare = Rare;
		}
	}
	
	/// <summary>
	/// One multi-player dungeon inside a chapter, keyed by mapID, with three fixed reward slots
	/// (left, middle, right) copied out of dropInfo values by the loader; the constructor leaves
	/// pass and reward at false.
	/// </summary>
	public class customInfo
	{
		public int mapID;
		public bool pass;
		
		public bool reward; //副本奖励是否领取
		
		public string bgIcon;
		public string customName;
		public string customDescripe;
		
		public string leftIcon;
		public int leftNum;
		public bool leftChip;
		public string middleIcon;
		public int middleNum;
		public bool middleChip;
		public string rightIcon;
		public int rightNum;
		public bool rightChip;
		
		public string leftBg;
		public string leftRare;
		public string middleBg;
		public string middleRare;
		public string rightBg;
		public string rightRare;

		public customInfo(int id, string icon, string name, string descripe,	
			string lefticon, int leftnum, bool leftchip, string leftbg, string leftrare,
			string middleicon, int middlenum, bool middlechip, string middlebg, string middlerare,
			string righticon, int rightnum, bool rightchip, string rightbg, string rightrare)
		{
			mapID = id;
			bgIcon = icon;
			customName = name;
			customDescripe = descripe;
			
			leftIcon = lefticon;
			leftNum = leftnum;
			leftChip = leftchip;
			middleIcon = middleicon;
			middleNum = middlenum;
			middleChip = middlechip;
			rightIcon = righticon;
			rightNum = rightnum;
			rightChip = rightchip;
			
			leftBg = leftbg;
			leftRare = leftrare;
			middleBg = middlebg;
			middleRare = middlerare;
			rightBg = rightbg;
			rightRare = rightrare;
		}
	}
	
	/// <summary>
	/// One multi-player chapter: its dungeons in table order in customs, three chapter reward slots
	/// filled by setRewardInfo, and progress flags. titleID equals the table row it came from,
	/// starting at 1.
	/// </summary>
	public class titleInfo
	{
		public int current; // 当前通关
		public int max; // 总共
		public bool pass;
		public bool reward; // 章节奖励				
		public bool hasAdd; // 是否添加Custom界面
		public bool hasShow; // 已显示的章节
		
		public int titleID;
		public string titleNo;
		public string titleName;
		public int titleLevel;
		public string talks; //章节对话,用逗号隔开
		public List<customInfo> customs = new List<customInfo>();
		
		public string leftIcon;
		public string leftName;
		public int leftNum;
		public bool leftChip;
		public string middleIcon;
		public string middleName;
		public int middleNum;
		public bool middleChip;
		public string rightIcon;
		public string rightName;
		public int rightNum;
		public bool rightChip;
		
		public string leftBg;
		public string leftRare;
		public string middleBg;
		public string middleRare;
		public string rightBg;
		public string rightRare;
		
		public titleInfo(int id, string no, string name, int level)
		{
			titleID = id;
			titleNo = no;
			titleName = name;
			titleLevel = level;								
		}
		
		/// <summary>
		/// 统一设置章节奖励信息
		/// </summary>			
		public void setRewardInfo(string lIcon, string lName, int lNum, bool lChip, string lBg, string lRare,
			string mIcon, string mName, int mNum, bool mChip, string mBg, string mRare,
			string rIcon, string rName, int rNum, bool rChip, string rBg, string rRare)
		{
			leftIcon = lIcon;
			leftName = lName;
			leftNum = lNum;
			leftChip = lChip;
			middleIcon = mIcon;
			middleName = mName;
			middleNum = mNum;
			middleChip = mChip;
			rightIcon = rIcon;
			rightName = rName;
			rightNum = rNum;
			rightChip = rChip;
			
			leftBg = lBg;
			leftRare = lRare;
			middleBg = mBg;
			middleRare = mRare;
			rightBg = rBg;
			rightRare = rRare;
		}						
	}
	
	/// <summary>
	/// A player entry for the room, friend or nearby lists. Each constructor fills only the fields
	/// its source supplies, so the first leaves roleID at 0 and name null, the second leaves combat
	/// at 0, and the third leaves server null and master false.
	/// </summary>
	public class roleInfo
	{			
		public int index; // Listview里的索引
		public long roleID; // 玩家ID
		public string icon; // 头像
		public string name; // 名字
		public string level; // 等级
		public string server;
		public int vip = 0;
		public int combat = 0; // 战斗力
		public bool master = false; 
		
		public roleInfo(int Index, string Icon, string Level, int Vip, bool Master)
		{
			index = Index;
			icon = Icon;
			level = Level;
			vip = Vip;
			master = Master;
		}		
		
		public roleInfo(long RoleID, string Icon, string Name, string Server, string Level, int Vip, bool Master)
		{
			roleID = RoleID;
			icon = Icon;
			name = Name;
			server = Server;
			level = Level;
			vip = Vip;
			master = Master;
		}
		
		public roleInfo(long RoleID, string Icon, string Name, string Level, int Vip, int Combat)
		{
			roleID = RoleID;
			icon = Icon;
			name = Name;
			level = Level;
			vip = Vip;
			combat = Combat;
		}
	}
	
	/// <summary>
	/// A room keyed by roomID; addRoomInfo uses its mapID to decide whether it counts as single or
	/// multi.
	/// </summary>
	public class roomInfo
	{
		public int roomID;
		public int mapID; // 房间所在的地图
		public List<roleInfo> roles = new List<roleInfo>(); // 房间里的角色

		public roomInfo(int RoomID, int MapID)
		{
			roomID = RoomID;				
			mapID = MapID;
		}
	}
	
	/// <summary>
	/// A single-player chapter: id is its table row, starting at 1, and singleCustomInfo.titleID
	/// refers back to it.
	/// </summary>
	public class singleTitleInfo
	{
		public int id;
		public string titleName;
		
		public singleTitleInfo(int ID, string title)
		{
			id = ID;
			titleName = title;
		}
	}
	
	/// <summary>
	/// A single-player dungeon; firstDrops and drops hold drop packet IDs parsed from the table,
	/// and stars is set later through setSingleCustomStarsByMapID.
	/// </summary>
	public class singleCustomInfo
	{
		public int titleID;//单人章节索引
		public int mapID;//副本ID
		public string icon;
		public string customName;
		public int customLevel;//等级	
		public int stars;//通关骨头数目(1-7)
		public List<int> firstDrops = new List<int>();
		public List<int> drops = new List<int>();
		
		public singleCustomInfo(int titleid, int mapid, string Icon, string name, int level)
		{
			titleID = titleid;
			mapID = mapid;
			icon = Icon;
			customName = name;
			customLevel = level;
		}
	}
	
	public class CounterpartMgr
	{
		public const int multiTitleCount = 10;
		public const int singleTitleCount = 15;
		
		/// <summary>
		/// Current multi chapter ID, 1-based like titleInfo.titleID; lookups treat an argument of 0
		/// as this value, and setMapIDByCustomID subtracts 1 from it to index allTitles.
		/// </summary>
		public int TitleID;
		public int CustomID;
		/// <summary>
		/// Map of the current dungeon, set by setMapID or setMapIDByCustomID; map lookups fall back
		/// to it when passed 0.
		/// </summary>
		public int MapID;
		public string localServerName;
		public long leaveID;
		public bool isFirstThrough = false;
		public static int TeamID;
		public static int GuildID;		
		public static int WorldID = 0;
		
		/// <summary>
		/// Makes Init do its loading only once per instance, even if it is called again after
		/// Instance has run it.
		/// </summary>
		private bool hasInit = false;
		
		public List<titleInfo> allTitles = new List<titleInfo>(); // 所有任务信息(无论是单人合作和多人合作都在这里)
		public List<roomInfo> allRooms = new List<roomInfo>(); // 所有的房间信息(无论是单人合作和多人合作都在这里)
		public List<roomInfo> allMultiRooms = new List<roomInfo>(); // 所有多人合作房间
		public List<roomInfo> allSingleRooms = new List<roomInfo>(); // 所有单人合作房间
		public List<roomInfo> selectRooms = new List<roomInfo>(); // 筛选的房间
		public List<roleInfo> roomRoles = new List<roleInfo>(); // 房间内的玩家
		public List<roleInfo> friendRoles = new List<roleInfo>(); // 好友列表
		public List<roleInfo> arroundRoles = new List<roleInfo>(); // 周围玩家(玩家离开房间会更新周围玩家界面,同样拿周围玩家界面更新房间内玩家界面会报错)
		public List<dropInfo> firstReward = new List<dropInfo>(); // 首次奖励
		public List<singleTitleInfo> singleTitles = new List<singleTitleInfo>();
		public List<singleCustomInfo> singleCustoms = new List<singleCustomInfo>();
		
		private static CounterpartMgr instance;
		
		/// <summary>
		/// Created lazily on first access, without any locking; the tables are read then, as a door
		/// or an invitation may need them before any dungeon screen opened.
		/// </summary>
		public static CounterpartMgr Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CounterpartMgr();
					instance.Init();
				}
					
				return instance;
			}
		}
		
		/// <summary>
		/// 初始化,客户端需要从xls中加载一些数据		
		/// </summary>
		public void Init()
		{
			if(hasInit)
				return;	
			
			hasInit = true;
			// Null when no server name has been saved in PlayerPrefs.
			localServerName = PlayerPrefs.GetString("obsidian_server_name", null);			
			
			allTitles.Clear();
			singleTitles.Clear();
			singleCustoms.Clear();
			
			// The loaders read text through App.game.multiLangMgr, and getDropInfo may read the
			// player's Career, so these must be ready by the first Instance access.
			loadMultiPVEDataFromXls();
			loadSinglePVEDataFromXls();			
		}
		
		/// <summary>
		/// Reads chapter rows 1, 2, ... up to the first missing ID (at most 99) and turns each into
		/// a titleInfo whose titleID is the row ID, so allTitles stays ordered with titleID equal
		/// to list position plus 1.
		/// </summary>
		private void loadMultiPVEDataFromXls()
		{
			for (int index = 1; index < 100; index++)
			{
				s_pve_duorenfuben_info.s_pve_duorenfuben_info_data data = s_pve_duorenfuben_info.GetDataById(index);
				if(data == null)
					return;
												
				string title = App.game.multiLangMgr.GetText(data.zhangjie_name1);
				string titleName = App.game.multiLangMgr.GetText(data.zhangjie_name2);
				int titleLevel = data.zhangjie_level;
				// These lists run in parallel: entry i of the ID, image, name and description
				// lists describes the same dungeon, and so does the i-th ';'-separated group of
				// drops.
				string[] cids = data.zhangjie_fuben_id.Split(',');
				string[] icons = data.zhangjie_fuben_tu.Split(','); 
				string[] names = data.zhangjie_fuben_name.Split(',');
				string[] descripes = data.zhangjie_fuben_jianjie.Split(',');
				// Example: "11,12,13;21,22,23" gives drops[0] = "11,12,13", whose three packet IDs
				// become the left, middle and right rewards of the first dungeon.
				string[] drops = data.zhangjie_fuben_jiangli.Split(';');
				// The chapter reward is read as three drop packet IDs in left, middle, right
				// order; only the first three entries are used.
				string[] rewards = data.zhangjie_jiangli.Split(',');
				string talks = data.zhangjie_fuben_duihua;
				
				dropInfo dropL = getDropInfo(int.Parse(rewards[0]));
				dropInfo dropM = getDropInfo(int.Parse(rewards[1]));
				dropInfo dropR = getDropInfo(int.Parse(rewards[2]));
				titleInfo ti = new titleInfo(index, title, titleName, titleLevel);
				ti.setRewardInfo(dropL.icon, dropL.name, dropL.num, dropL.chip, dropL.bg, dropL.rare,
					dropM.icon, dropM.name, dropM.num, dropM.chip, dropM.bg, dropM.rare,
					dropR.icon, dropR.name, dropR.num, dropR.chip, dropR.bg, dropR.rare);
				// max is the chapter's dungeon count, the total that current is measured against.
				ti.max = cids.Length;
				ti.talks = talks;
				for (int i = 0; i < cids.Length; i++)
				{	
					int id = int.Parse(cids[i]);
					string imagePath = icons[i];
					// Names and descriptions are stored as text IDs and resolved to the current
					// language here.
					string cName = App.game.multiLangMgr.GetText(int.Parse(names[i]));
					string cDescripe = App.game.multiLangMgr.GetText(int.Parse(descripes[i]));
					string[] drop = drops[i].Split(',');
					int leftID = int.Parse(drop[0]);
					int middleID = int.Parse(drop[1]);
					int rightID = int.Parse(drop[2]);						
					dropInfo drL = getDropInfo(leftID);
					dropInfo drM = getDropInfo(middleID);
					dropInfo drR = getDropInfo(rightID);
					
					customInfo ci = new customInfo(id, imagePath, cName, cDescripe,
						drL.icon, drL.num, drL.chip, drL.bg, drL.rare,
						drM.icon, drM.num, drM.chip, drM.bg, drM.rare,
						drR.icon, drR.num, drR.chip, drR.bg, drR.rare);
					ti.customs.Add(ci);
				}
				
				allTitles.Add(ti);
			}
		}
		
		/// <summary>
		/// Walks rows the same way as the multi loader. Each chapter gets a singleTitleInfo, and
		/// every map ID in its maps list becomes a singleCustomInfo tagged with that chapter's ID,
		/// all flattened into singleCustoms.
		/// </summary>
		private void loadSinglePVEDataFromXls()
		{
			for (int index = 1; index < 100; index++)
			{
				s_singlepve_info.s_singlepve_info_data singleTitle = s_singlepve_info.GetDataById(index);
				if(singleTitle == null)
					return;
				
				string title = App.game.multiLangMgr.GetText(singleTitle.ChapterName);
				string[] cids = singleTitle.maps.Split(',');
				
				singleTitleInfo titleInfo = new singleTitleInfo(index, title);
				singleTitles.Add(titleInfo);
				
				foreach (var cid in cids)
				{	
					int id = int.Parse(cid);
					// Each map ID is looked up in the map table, which supplies the image, name
					// text ID, required level and both drop lists.
					s_pve_info.s_pve_info_data singleCustom = s_pve_info.GetDataById(id);
					string imagePath = singleCustom.map_image;
					string cName = App.game.multiLangMgr.GetText(singleCustom.mapName);
					int level = singleCustom.requiredLevel;					
					string[] firstDropIds = singleCustom.settlement_droppacketid.Split(',');
					string[] dropIds = singleCustom.draw_droppacketid.Split(',');
					
					singleCustomInfo customInfo = new singleCustomInfo(index, id, imagePath, cName, level);
			
					// An empty entry ends the list, so an empty column gives no drops and "5,,6"
					// keeps only 5.
					foreach(var idFirst in firstDropIds)
					{
						if(string.IsNullOrEmpty(idFirst))
							break;
						
						customInfo.firstDrops.Add(int.Parse(idFirst));	
					}
					
					foreach (var idDrop in dropIds)
					{	
						if(string.IsNullOrEmpty(idDrop))
							break;						
						
						customInfo.drops.Add(int.Parse(idDrop));
					}
					
					singleCustoms.Add(customInfo);
				}
			}	
		}																														
																								
		/// <summary>
		/// 改变副本状态,客户端可以处理的,不用发送消息
		/// </summary>		
		public void changeCustomState(int index, bool hasShow)
		{
			// index is a list position, not a titleID; that title gets hasShow and every other
			// title gets the opposite. Example: three titles, index 1, hasShow true gives false,
			// true, false.
			for(int i=0; i < allTitles.Count; i++)
			{
				if(i == index)
					allTitles[i].hasShow = hasShow;
				else
					allTitles[i].hasShow = !hasShow;	
			}			
		}
		
		/// <summary>
		/// 玩家已经离开,把它从周围玩家中删除(客户端不能发送房间信息到周围玩家界面,会造成数组访问冲突)
		/// </summary>
		/// <param name='roleID'>
		/// Role I.
		/// </param>
		public void arroundPlayerLeave(long roleID)
		{			
			// Removes only the first entry with that roleID; an unknown ID leaves the list
			// unchanged.
			int index = -1;
			for(int i = 0; i < arroundRoles.Count; i++)
			{
				if(arroundRoles[i].roleID == roleID)
				{
					index = i;	
					break;
				}
			}
			
			if(index >= 0)
				arroundRoles.RemoveAt(index);	
		}
							
		/// <summary>
		/// 当前进入的副本
		/// </summary>		
		public void setMapID(int mapID)
		{			
			// For multi-player maps, TitleID is taken from the chapter that owns the map; in
			// single mode only MapID changes.
			MapID = mapID;	
			if(!MsgCounterpart.isSingle)
				TitleID = getTitleInfoByMapID(mapID).titleID;
		}			
			
		/// <summary>
		/// 通过Custom的索引设置地图ID
		/// </summary>		
		public void setMapIDByCustomID(int index)
		{
			// index is a position in the current chapter's customs. The chapter sits at TitleID -
			// 1 because loading puts title k at list position k - 1; for example, TitleID 2 with
			// index 0 takes the first dungeon of the second chapter.
			MapID = allTitles[TitleID - 1].customs[index].mapID;			
		}
		
		/// <summary>
		/// 获取章节剧情信息
		/// </summary>		
		public titleInfo getTitleInfoById(int id = 0)
		{
			// The default 0 looks up the current TitleID; the result is null when no chapter has
			// the ID.
			if(id == 0)
				id = TitleID;
			
			for(int i = 0; i < allTitles.Count; i++)
			{
				if(allTitles[i].titleID == id)
					return allTitles[i];				
			}
			
			return null;
		}
		
		/// <summary>
		/// Replaces the first chapter with that ID by info; nothing happens when the ID is absent.
		/// </summary>
		public void setTitleInfoById(int id, titleInfo info)
		{			
			for(int i = 0; i < allTitles.Count; i++)
			{
				if(allTitles[i].titleID == id)
				{
					allTitles[i] = info;
					break;
				}							
			}			
		}
		
		/// <summary>
		/// 通过MapID获取章节剧情信息(要在进入地图前调用)
		/// </summary>		
		public titleInfo getTitleInfoByMapID(int mapID = 0)
		{
			// Searches every chapter's dungeons in order and returns the first chapter that owns
			// the map, or null.
			if(mapID == 0)
				mapID = MapID;
			
			for(int i = 0; i < allTitles.Count; i++)
			{
				foreach (customInfo info in allTitles[i].customs)
				{
					if(info.mapID == mapID)
						return allTitles[i];	
				}				
			}	
			
			return null;
		}
		
		/// <summary>
		/// 获取副本信息
		/// </summary>
		public customInfo getCustomInfoByMapID(int mapID = 0)
		{
			// Same search as getTitleInfoByMapID, but it returns the dungeon itself.
			if(mapID == 0)
				mapID = MapID;
			
			for(int i = 0; i < allTitles.Count; i++)
			{
				foreach (customInfo info in allTitles[i].customs)
				{
					if(info.mapID == mapID)
						return info;					
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Replaces only the first dungeon with that map ID, then stops.
		/// </summary>
		public void setCustomInfoByMapID(int mapID, customInfo info)
		{
			for(int i = 0; i < allTitles.Count; i++)
			{
				for(int j = 0, cnt = allTitles[i].customs.Count; j < cnt; j++)
				{
					if(allTitles[i].customs[j].mapID == mapID)
					{
						allTitles[i].customs[j] = info;
						return;
					}					
				}
			}
		}
		
		/// <summary>
		/// 通过MapID获取章节剧情单人信息(要在进入地图前调用)
		/// </summary>
		public singleTitleInfo getSingleTitleInfoByMapID(int mapID = 0)
		{
			// Finds a single dungeon on the map, then the chapter whose id equals its titleID;
			// returns null when the map is not a single-player one.
			if(mapID == 0)
				mapID = MapID;
			
			foreach (singleCustomInfo sci in singleCustoms)
			{
				if(sci.mapID == mapID)
				{
					foreach(singleTitleInfo sti in singleTitles)
					{
						if(sti.id == sci.titleID)
							return sti;
					}
				}
			}			
			
			return null;
		}
		
		/// <summary>
		/// 获取单人副本信息
		/// </summary>
		public singleCustomInfo getSingleCustomInfoByMapID(int mapID = 0)
		{
			// Returns the first single dungeon on the map, or null.
			if(mapID == 0)
				mapID = MapID;
			
			foreach (singleCustomInfo sci in singleCustoms)
			{
				if(sci.mapID == mapID)
				{
					return sci;					
				}
			}	
			
			return null;
		}
		
		/// <summary>
		/// Unlike the set methods above, it keeps going and sets stars on every single dungeon with
		/// that map ID.
		/// </summary>
		public void setSingleCustomStarsByMapID(int mapID, int stars)
		{
			for(int i = 0; i < singleCustoms.Count; i++)
			{
				if(singleCustoms[i].mapID == mapID)
				{
					singleCustoms[i].stars = stars;					
				}				
			}
		}
		
		/// <summary>
		/// 获取掉落物信息
		/// </summary>		
		public dropInfo getDropInfo(int dropID)	
		{
			// The packet's shared field is used when it is filled; otherwise the list for the
			// local player's Career (1 to 4) is used. Either way, the first three comma-separated
			// fields are type, item ID and count.
			s_drop_packet_info.s_drop_packet_info_data data = s_drop_packet_info.GetDataById(dropID);
			string[] ids = null;
			if(!string.IsNullOrEmpty(data.packet))
			{
				ids = data.packet.Split(',');
			}
			else
			{
				switch(App.game.localUserData.Career)
				{					
				case 1:
					ids = data.hzdropout.Split(',');
					break;
				case 2:
					ids = data.hldropout.Split(',');
					break;
				case 3:
					ids = data.tzdropout.Split(',');
					break;
				case 4:
					ids = data.kndropout.Split(',');
					break;
				}
			}
			int type = int.Parse(ids[0]);
			int itemID = int.Parse(ids[1]);
			int num = int.Parse(ids[2]);
			string name = CommonTools.GetPackageResName(type, itemID);
			string iconName = CommonTools.GetPackageResIconName(type, itemID);		
			bool chip = false;
			// Name and icon take (type, itemID), while the quality and rarity lookups take
			// (itemID, type).
			string bg = CommonTools.GetPackageQualityBg(itemID, type);
			string rare = CommonTools.GetPackageRareBg(itemID, type);
			// Fragment status is checked only for type 5; every other type stays marked as not a
			// fragment.
			if(type == 5)
			{	
				chip = getChip(itemID);				
			}
			dropInfo di = new dropInfo(iconName, name, num, chip, bg, rare);
			
			return di;
			
		}
			
		/// <summary>
		/// Item big types 3 and 16 count as fragments.
		/// </summary>
		private bool getChip(int itemID)
		{			
			int bigType = s_item_info.GetDataById(itemID).bigtype;
			if(bigType == 3 || bigType == 16)
			{
				// 碎片
				return true;
			}
			return false;
		}		
		
		/// <summary>
		/// 新加房间
		/// </summary>
		/// <param name='info'>
		/// Info.
		/// </param>
		public void addRoomInfo(roomInfo info)
		{
			// Every room goes into allRooms and also into exactly one of allSingleRooms or
			// allMultiRooms, depending on whether its map is in singleCustoms.
			allRooms.Add(info);
			if(ifTargetMapIsSingle(info.mapID))
				allSingleRooms.Add(info);
			else
				allMultiRooms.Add(info);
		}
		
		/// <summary>
		/// 清除房间信息
		/// </summary>
		public void clearRoomInfo()
		{
			// Clears the three room lists together; selectRooms keeps its entries.
			allRooms.Clear();
			allSingleRooms.Clear();
			allMultiRooms.Clear();
		}
		
		/// <summary>
		/// 选择单人合作房间
		/// </summary>
		/// <param name='mapID'>
		/// Map I.
		/// </param>
		public void selectSingleRoom(int mapID)
		{			
			// A mapID of 0 or less leaves selectRooms empty; otherwise only single rooms on that
			// map are kept.
			selectRooms.Clear();
			if(mapID > 0)
			{				
				foreach(roomInfo info in allSingleRooms)
				{
					if(info.mapID == mapID)
						selectRooms.Add(info);
				}
			}
		}
		
		/// <summary>
		/// 选择多人合作房间
		/// </summary>
		/// <param name='titleID'>
		/// Title I.
		/// </param>
		public void selectMultiRoom(int titleID)
		{			
			// A positive titleID keeps rooms whose map belongs to that multi chapter, so single
			// rooms drop out; 0 or less copies every room, including single ones.
			selectRooms.Clear();
			if(titleID > 0)
			{
				foreach(roomInfo info in allRooms)
				{
					titleInfo ti = getTitleInfoByMapID(info.mapID);
					if(ti != null && ti.titleID == titleID)
						selectRooms.Add(info);					
				}
			}
			else
			{
				foreach(roomInfo info in allRooms)
				{
					selectRooms.Add(info);						
				}
			}
			
			// The room list frame is refreshed only when an instance of it exists.
			if(CounterpartRoomListFrame.Instance != null)
				CounterpartRoomListFrame.Instance.addRoom(selectRooms);				
		}
			
		/// <summary>
		/// 目标房间是否是单人合作
		/// </summary>
		public bool ifTargetMapIsSingle(int mapID)
		{
			// Checks membership in singleCustoms, so a map in neither table counts as not single
			// here, whereas isTargetMapIsSingle counts it as single.
			foreach(singleCustomInfo info in singleCustoms)
			{
				if(info.mapID == mapID)
					return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// 房间内是否有目标玩家
		/// </summary>
		/// <returns>
		/// The target role.
		/// </returns>
		public bool ifRoomContainTargetRole(long roleID)
		{
			foreach(roleInfo info in roomRoles)
			{
				if(info.roleID == roleID)
					return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// 判断多人合作章节编号Label显示什么
		/// </summary>
		/// <returns>
		/// The multi title no.
		/// </returns>
		public string getMultiTitleNo(int id)
		{
			// IDs 0 to 10 map to text IDs 166000 to 166010 (id 3 gives 166003); any other ID
			// returns null.
			string str = null;
			
			switch(id)
			{
			case 0:
				str = App.game.multiLangMgr.GetText(166000);
				break;
			case 1:
				str = App.game.multiLangMgr.GetText(166001);
				break;
			case 2:
				str = App.game.multiLangMgr.GetText(166002);
				break;
			case 3:
				str = App.game.multiLangMgr.GetText(166003);
				break;
			case 4:
				str = App.game.multiLangMgr.GetText(166004);
				break;
			case 5:
				str = App.game.multiLangMgr.GetText(166005);
				break;
			case 6:
				str = App.game.multiLangMgr.GetText(166006);
				break;
			case 7:
				str = App.game.multiLangMgr.GetText(166007);
				break;
			case 8:
				str = App.game.multiLangMgr.GetText(166008);
				break;
			case 9:
				str = App.game.multiLangMgr.GetText(166009);
				break;
			case 10:
				str = App.game.multiLangMgr.GetText(166010);
				break;
			
			}
				
			return str;
		}
		
		/// <summary>
		/// 获取房间中房主的ID
		/// </summary>
		public long getRoomMasterID()
		{
			// Returns the first role in roomRoles marked as master, or 0 when none is marked.
			foreach(roleInfo info in roomRoles)
			{
				if(info.master)
					return info.roleID;
			}
			
			return 0;
		}
		
		/// <summary>
		/// 判断目标玩家是否是房主
		/// </summary>
		/// <returns>
		/// The target role master.
		/// </returns>
		public bool isTargetRoleMaster(long roleID)
		{
			// Returns that role's own master flag, or false when the role is not in roomRoles.
			foreach(roleInfo info in roomRoles)
			{
				if(info.roleID == roleID)
					return info.master;
			}
			
			return false;
		}		
		
		/// <summary>
		/// 通过类型和ID获取物品信息(用于自定义副本奖励信息)
		/// </summary>
		/// <returns>
		/// The item info.
		/// </returns>
		public dropInfo getItemInfo(int type, int itemID, int count)
		{
			// Unlike getDropInfo, the fragment check runs for any type, and the backgrounds are
			// looked up with type 5 whatever type is passed.
			string name = CommonTools.GetPackageResName(type, itemID);
			string iconName = CommonTools.GetPackageResIconName(type, itemID);		
			bool chip = getChip(itemID);
			string bg = CommonTools.GetPackageQualityBg(itemID, 5);
			string rare = CommonTools.GetPackageRareBg(itemID, 5);

			dropInfo di = new dropInfo(iconName, name, count, chip, bg, rare);			
			return di;
				
		}				
		
		/// <summary>
		/// 设置首次通关Item
		/// </summary>		
		public void setFirstRewardInfo()
		{
			// firstReward needs at least three entries, shown as left, middle and right; the frame
			// is registered and shown before its Instance is used, and then the effect starts.
			CounterpartRewardFrame.Register();
			App.game.guiMgr.ShowFrame("CounterpartReward", false);
			CounterpartRewardFrame.Instance.addReward(firstReward[0].icon, firstReward[0].num.ToString(), firstReward[0].name, firstReward[0].chip, firstReward[0].bg, firstReward[0].rare,
				firstReward[1].icon, firstReward[1].num.ToString(), firstReward[1].name, firstReward[1].chip, firstReward[1].bg, firstReward[1].rare,
				firstReward[2].icon, firstReward[2].num.ToString(), firstReward[2].name, firstReward[2].chip, firstReward[2].bg, firstReward[2].rare);
			CounterpartRewardFrame.Instance.showRewardEffect(true);	
		}					
		
		/// <summary>
		/// 判断这个副本是不是单人模式
		/// </summary>
		/// <returns>
		/// The target single.
		/// </returns>
		public bool isTargetMapIsSingle(int mapID)
		{
			// Decides by absence from the multi chapters, so any map no chapter owns, including an
			// unknown one, returns true.
			foreach(titleInfo ti in allTitles)
			{
				foreach(customInfo ci in ti.customs)
				{
					if(ci.mapID == mapID)
						return false;
				}
			}
			
			return true;
		}
	}	
}
