/*
 * Holds the pet treasure-dig state: work slots built from a table and pets taken from the server's
 * find response. Init builds both lists, seats working pets into unlocked slots in order, then
 * pushes combat and UI lists to Dig and DigFrame. SelectPet moves a pet into the selected slot
 * while keeping the two-way index between workButton.petBoxId and Pet.workBoxId. GetWorkPetIdList
 * collects the seated pets for the server, ShowReward handles the claim response, and
 * DestoryDigMgr drops the singleton so the next Instance starts empty.
 */
using UnityEngine;
using System.Collections.Generic;
using pet;

namespace Seed
{
	public class DigMgr 
    {
		/// <summary>
		/// Time from the server, replaced on each find or claim response and used for the claim box
		/// label.
		/// </summary>
		public float time;//时间
		public List<workButton> workList = new List<workButton>();//工作窗口信息
		/// <summary>
		/// Sum of combat over seated pets, recomputed in Init and SelectPet and sent to
		/// Dig.SetFiaght.
		/// </summary>
		int combat;
		/// <summary>
		/// Pets in server order; a pet's position in this list is the petBoxId that work slots
		/// store.
		/// </summary>
		private List<Pet> petList = new List<Pet>();//宠物信息
		/// <summary>
		/// Must name a slot before SelectPet is called, since SelectPet seats the pet there.
		/// </summary>
		public int selectWorkBoxId = -1;//选中的工作窗口Id
		public int selectPetBoxId = -1;//选中的宠物框Id

        public DigMgr()
        {
        }

        private static DigMgr instance = null;

        /// <summary>
        /// DigMgr 单例实现。
        /// </summary>
        public static DigMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DigMgr();
                }
                return instance;
            }
        }

		/// <summary>
		/// 释放DigMgr实例
		/// </summary>
		public static void DestoryDigMgr()
		{
			instance = null;
		}

		//初始化挖宝信息
		public void Init(pet.FindDigResponse msgData)
		{
			// Init adds to workList and petList without clearing them. Slot i reads table row i+1
			// and is unlocked when either the player's level or VIP reaches its requirement.
			combat = 0;
			time = msgData.time; 
			//工作窗口初始化（预先保存）
			for (int i = 0; i < s_pet_wabao_set_info.GetDataCount(); i++)
			{
				workButton work = new workButton();
				work.id = i;
				work.level = s_pet_wabao_set_info.GetDataById(i + 1).level;
				work.vip = s_pet_wabao_set_info.GetDataById(i + 1).vip;
				if (App.game.localUserData.Level >= work.level || App.game.localUserData.Vip >= work.vip) work.isLock = false;
				work.buttonHint = App.game.multiLangMgr.GetText(s_pet_wabao_set_info.GetDataById(i + 1).buttonhint);
				work.hitHint = App.game.multiLangMgr.GetText(s_pet_wabao_set_info.GetDataById(i + 1).hithint);
				workList.Add(work);
			}
			int position = 0;
			for (int i = 0; i < msgData.digs.Count; i++)
			{
				//宠物初始化（有花费的宠物入座）
				Pet pet = new Pet();
				pet.petId = msgData.digs[i].pet_id;
				pet.quality = msgData.digs[i].quality;
				pet.combat = msgData.digs[i].combat;
				pet.petIcon = s_pet_info_info.GetDataById(pet.petId).icon;
				pet.petQuality = PetQuality(pet.petId, pet.quality);
				// Working pets fill unlocked slots in order. Example: slot 0 locked, slots 1 and 2
				// open, two working pets: the first lands in slot 1, position becomes 2, and the
				// second lands in slot 2.
				if (msgData.digs[i].state)
				{
					for (int k = position; k < workList.Count; k++)
					{
						if (!workList[k].isLock)
						{
							position = k;
							break;
						}
					}
					pet.workBoxId = position;
					// Slot and pet point at each other: petBoxId is an index into petList and
					// workBoxId an index into workList, and -1 on either side means empty or idle.
					workList[position].petBoxId = i;//双向索引
					position++;
					combat += pet.combat;
				}
				petList.Add(pet);
			}
			Dig.Instance.SetFiaght(combat);//战斗力
			DigFrame.Instance.timeFlag = IsWorking();
			Dig.Instance.SetWorkShow(GetDigWorkShowListUIInfo());
			Dig.Instance.SetWorkerMenu(GetDigWorkButtonListUIInfo());
			Dig.Instance.SetPetMenu(GetDigPetListUIInfo());
			// The label time is rounded down to a multiple of the config value; for example, 3700
			// with 600 gives 3600.
			if (msgData.can_receive) Dig.Instance.ShowBox(TimeMgr.SecondToHHMMSS((int)(time - time % float.Parse(SysDef.GetConfig("pet_treasure_time_min"))), ":"));
			// The UI lists are pushed to Dig before DigFrame.InitEnd is called.
			DigFrame.Instance.InitEnd();
		}

		/// <summary>
		/// Scans evolution rows 1..count for the matching pet ID and quality pair and returns its
		/// frame image, or an empty string when none matches.
		/// </summary>
		string PetQuality(int id, int quality)
		{
			for (int i = 1; i <= s_pet_evolution_info.GetDataCount(); i++)
				if (s_pet_evolution_info.GetDataById(i).pet_id == id
					&& s_pet_evolution_info.GetDataById(i).quality == quality)
					return s_pet_evolution_info.GetDataById(i).image_kuang;
			return string.Empty;
		}
		
		List<DigUIInfo.WorkShow> GetDigWorkShowListUIInfo()
		{
			List<DigUIInfo.WorkShow> digWorkShowList = new List<DigUIInfo.WorkShow>();
			// A config value of "10,20;30,40" gives two positions, (10,20) and (30,40); every
			// entry starts as not working.
			string[] positions = SysDef.GetConfig("dig_pet_position").Split(';');
			for (int i = 0; i < positions.Length; i++)
			{
				DigUIInfo.WorkShow workShow = new DigUIInfo.WorkShow();
				workShow.isWork = false;
				workShow.pos = new Vector2(int.Parse(positions[i].Split(',')[0]), int.Parse(positions[i].Split(',')[1]));
				digWorkShowList.Add(workShow);
			}
			return digWorkShowList;
		}

		List<DigUIInfo.WorkButton> GetDigWorkButtonListUIInfo()
		{
			List<DigUIInfo.WorkButton> digWorkButtonList = new List<DigUIInfo.WorkButton>();
			List<int> showIds = new List<int>();
			// showIds starts as 0..n-1 for the n configured positions. Each button draws one at
			// random and removes it, so no two buttons share a position, and there must be at
			// least as many positions as work slots.
			for (int j = 0; j < SysDef.GetConfig("dig_pet_position").Split(';').Length; j++)//随机数表
			{ showIds.Add(j); }
			for (int i = 0; i < workList.Count;i++)
			{
				DigUIInfo.WorkButton workButton = new DigUIInfo.WorkButton(); 
				workButton.tip = workList[i].buttonHint;
				int r = showIds[Random.Range(0, showIds.Count)];
				showIds.Remove(r);
				workButton.workShowId = r;
				if (workList[i].petBoxId >= 0)
				{
					workButton.workerIcon = petList[workList[i].petBoxId].petIcon;
					workButton.workerBg = petList[workList[i].petBoxId].petQuality;
					workButton.fight = petList[workList[i].petBoxId].combat;
					workButton.petBoxId = workList[i].petBoxId;
				}
				// Lock state is worked out again with WorkButtonCanActive rather than copied from
				// isLock.
				if (!WorkButtonCanActive(i))
				{
					workButton.isLock = true;
				}
				digWorkButtonList.Add(workButton);
			}
			return digWorkButtonList;
		}

		List<DigUIInfo.Pet> GetDigPetListUIInfo()
		{
			List<DigUIInfo.Pet> digPetList = new List<DigUIInfo.Pet>();
			for (int i = 0; i < petList.Count; i++)
			{
				DigUIInfo.Pet pet = new DigUIInfo.Pet();
				pet.icon = petList[i].petIcon;
				pet.bg = petList[i].petQuality;
				pet.fight = petList[i].combat;
				// Only seated pets carry a slot ID; idle ones keep the default.
				if (petList[i].workBoxId >= 0)
				{
					pet.isWork = true;
					pet.workBoxId = petList[i].workBoxId;
				}
				digPetList.Add(pet);
			}
			return digPetList;
		}

		/// <summary>
		/// True when any pet is seated; Init and ShowReward use it to set DigFrame.timeFlag.
		/// </summary>
		bool IsWorking()
		{
			for (int i = 0; i < petList.Count; i++)
				if (petList[i].workBoxId >= 0)
					return true;
			return false;
		}

		//视角移动选择宠物
		public void SelectPet(int petBoxId)
		{
			// If the pet already sits in the selected slot, nothing changes. Otherwise its old
			// slot is emptied and it takes the selected one, then the loop unseats any other pet
			// that held that slot and adds up combat over the seated pets.
			selectPetBoxId = petBoxId;
			int i = petList[selectPetBoxId].workBoxId;
			if (i == selectWorkBoxId) return;
			workList[selectWorkBoxId].petBoxId = petBoxId;
			if (i >= 0) workList[i].petBoxId = -1;
			petList[selectPetBoxId].workBoxId = selectWorkBoxId;
			combat = 0;
			for (int j = 0; j < petList.Count; j++)
			{
				if (petList[j].workBoxId == selectWorkBoxId && j != selectPetBoxId) petList[j].workBoxId = -1;
				if (petList[j].workBoxId >= 0) combat += petList[j].combat;
			}
			Dig.Instance.SetFiaght(combat);
			Dig.Instance.SelectPet(selectPetBoxId, selectWorkBoxId);
		}

		//向服务器发送消息的Petid
		public List<int> GetWorkPetIdList()
		{
			// Collects petId for every seated pet, in petList order.
			List<int> petIdList = new List<int>();
			for (int i = 0; i < petList.Count; i++)
				if (petList[i].workBoxId >= 0)
					petIdList.Add(petList[i].petId);
			return petIdList;
		}

		//收到服务器回复的领取消息
		public void ShowReward(pet.ReceiveDigResponse msgData)
		{
			// The box is hidden, time updated and the timer flag set before the reward list is
			// shown and the sound plays.
			Dig.Instance.HideBox();
			time = msgData.time;
			DigFrame.Instance.timeFlag = IsWorking();//回到主界面后启动进度条
			Dig.Instance.ShowReward(GetDigRewardUIInfo(msgData));
			App.game.guiMgr.PlayMenuSound("wabao_xiangzi");
		}

		List<DigUIInfo.Reward> GetDigRewardUIInfo(pet.ReceiveDigResponse msgData)
		{
			List<DigUIInfo.Reward> digRewardList = new List<DigUIInfo.Reward>();
			for (int i = 0; i < msgData.digs.Count; i++)
			{

				DigUIInfo.Reward reward = new DigUIInfo.Reward();
				// int1 is the item type, int2 the item ID and int3 the count; the background is
				// looked up with type 5 for every reward.
				reward.icon = CommonTools.GetPackageResIconName(msgData.digs[i].int1, msgData.digs[i].int2);
				reward.bg = CommonTools.GetPackageQualityBg(msgData.digs[i].int2, 5);
				reward.name = CommonTools.GetPackageResName(msgData.digs[i].int1, msgData.digs[i].int2);
				reward.itemId = msgData.digs[i].int2;
				reward.itemType = msgData.digs[i].int1;
				reward.numb = msgData.digs[i].int3;
				reward.fragment = CommonTools.ItemIsFragment(reward.itemId);//注意碎片不包括金币和钻石
				digRewardList.Add(reward);
			}
			return digRewardList;
		}

		//判断按钮是否解锁
		public bool WorkButtonCanActive(int id)
		{
			// A slot is locked only when both level and VIP are below its requirement; reaching
			// either one unlocks it, the same rule Init uses.
			if (App.game.localUserData.Level < workList[id].level && App.game.localUserData.Vip < workList[id].vip) return false;
			return true;
		}

		//是否有空闲宠物
		public bool HaveFreePet()
		{
			// True when at least one pet has no slot.
			for (int i = 0; i < petList.Count; i++)
				if (petList[i].workBoxId < 0)
					return true;
			return false;
		}

        //工作窗口类
		public class workButton
		{
			public int id;
			/// <summary>
			/// Starts locked until Init finds a requirement met.
			/// </summary>
			public bool isLock = true;
			public int level;
			public int vip;
			public string buttonHint = string.Empty;
			public string hitHint = string.Empty;
			/// <summary>
			/// -1 means no pet is seated here.
			/// </summary>
			public int petBoxId = -1;//宠物窗口的Id 用以同步
		}

        //宠物类
		public class Pet
		{
			public int petId;
			public int quality;
			public int combat;
			public string petIcon = string.Empty;
			public string petQuality = string.Empty;
            /// <summary>
            /// -1 means the pet is idle.
            /// </summary>
            public int workBoxId = -1;
        }
	}
}
