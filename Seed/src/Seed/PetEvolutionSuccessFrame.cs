/*
 * Fills the pet evolution success panel for one pet and handles closing it. Init finds the skill
 * that unlocks at the next step, shows its current and next icons with levels, writes one label
 * per added property and then raises the pet's quality. RegisterEvents and UnRegisteEvents set and
 * clear the static Instance. Closing also unregisters the frame, so Register must run again before
 * reopening.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Seed
{
	class PetEvolutionSuccessFrame : GUIFrame
	{
		public static PetEvolutionSuccessFrame Instance=null;
		public static void Register()
		{
			App.game.guiMgr.RegisterFrame<PetEvolutionSuccessFrame> ("PetEvolutionSuccess");
		}
		
		public static void UnRegister()
		{
			App.game.guiMgr.UnRegisterFrame ("PetEvolutionSuccess");
		}
		
		/// <summary>
		/// Both the close-button event and the manager's close event go to the same handler.
		/// </summary>
		public override void RegisterEvents ()
		{
			Instance=this;
			App.game.guiMgr.RegisterEvent ("PetEvolutionSuccess_Close", PetEvolutionSuccess_Close);
			App.game.guiMgr.RegisterCloseEvent ("PetEvolutionSuccess", PetEvolutionSuccess_Close);
		}
		
		public override void UnRegisteEvents ()
		{
			Instance=null;
			App.game.guiMgr.UnRegisterEvent ("PetEvolutionSuccess_Close");
			App.game.guiMgr.UnRegisterCloseEvent ("PetEvolutionSuccess");
		}
		
		public override void Start ()
		{
			base.Start ();
		}
		
		public override void Update ()
		{
			base.Update ();
		}
		
		void PetEvolutionSuccess_Close (string msg)
		{
			App.game.guiMgr.CloseFrame ("PetEvolutionSuccess");
			PetEvolutionSuccessFrame.UnRegister ();
		}
		
		public void Init(int selPetIndex)
		{
			PetMgr.PetInfo data = PetMgr.Instance.GetPetByIndex(selPetIndex);
			//宠物基础信息表
			s_pet_info_info.s_pet_info_info_data petInfo=s_pet_info_info.GetDataById(data.Id);
			
			string[] skillName = petInfo.skill.Split(new char[]{','});
			List<s_pet_active_info.s_pet_active_info_data> activeInfo=null;
			int i=0;
			// Stops at the first listed skill that has a row for step quality+1. If no skill has
			// one, i ends equal to the length.
			for(;i<skillName.Length ;i++)
			{
				activeInfo=s_pet_active_info.GetDataByQuery(new string[] {"type","stepNum"},new string[] {"==","=="},new string[] {skillName[i], (data.quality+1).ToString()});
				if(activeInfo != null && activeInfo.Count >0 )
				{
					break;
				}
			}
			
			if(i<skillName.Length)
			{//拥有当前宠物当前阶数可以激活的技能
				List<s_pet_active_info.s_pet_active_info_data> petSkillInfo=s_pet_active_info.GetDataByQuery(new string[] {"type"},new string[] {"=="},new string[] {skillName[i]});
				int j=0;
				// Finds the first row above the current quality. Example: quality 2 with rows at
				// stepNum 1, 3 and 5 gives j=1, so the current skill is row 0 at level 1 and the
				// next is row 1 at level 2.
				for(;j<petSkillInfo.Count;j++)
				{//找到当前技能当前品质时激活的技能索引下标
					if(petSkillInfo[j].stepNum>data.quality)
					{
						break;
					}
				}
				PetEvolutionSuccess.Instance.SkillTran.localScale=Vector3.one;
				//当前技能
				if(j==0)
				{
					// With no earlier row, the first skill is shown with the _cool icon suffix and
					// level 0.
					s_role_skill_data_info.s_role_skill_data_info_data skillData=s_role_skill_data_info.GetDataById(petSkillInfo[j].skillid);
					PetEvolutionSuccess.Instance.curSkillBg.spriteName = skillData.icon+"_cool";
					PetEvolutionSuccess.Instance.curLvLab.text = "0";
				}
				else
				{
					s_role_skill_data_info.s_role_skill_data_info_data skillData=s_role_skill_data_info.GetDataById(petSkillInfo[j-1].skillid);
					PetEvolutionSuccess.Instance.curSkillBg.spriteName = skillData.icon;
					PetEvolutionSuccess.Instance.curLvLab.text = j.ToString();
				}
				
				//即将~等级的技能
				s_role_skill_data_info.s_role_skill_data_info_data skillData1=s_role_skill_data_info.GetDataById(petSkillInfo[j].skillid);
				PetEvolutionSuccess.Instance.nextSkillBg.spriteName=skillData1.icon;
				PetEvolutionSuccess.Instance.nextLvLab.text=(j+1).ToString();
			}
			else
			{
				// Scaling to zero hides the skill area when no listed skill unlocks at the next
				// step.
				PetEvolutionSuccess.Instance.SkillTran.localScale=Vector3.zero;
			}
			
			string text=string.Empty;
			int index=0;
			s_common_properties_info.s_common_properties_info_data selData=null;
			foreach (PropE petProp in PetMgr.Instance.addPropInfoDic.Keys)
			{
				//基础属性表
				selData = s_common_properties_info.GetDataById((int)petProp);
				text = App.game.multiLangMgr.GetText(selData.name)+":";
				// Critical damage is divided by 10 and shown with a percent sign. Other properties
				// show raw values, and the added amount is wrapped in a green colour tag.
				if(petProp==PropE.criticalDamage)
				{
					text+=(PetMgr.Instance.GetProp(petProp)/10).ToString()+"%";
					text+="[4eff00]+"+(PetMgr.Instance.GetAddProp(petProp)/10).ToString()+"%[-]";
				}
				else
				{
					text+=PetMgr.Instance.GetProp(petProp).ToString();
					text+="[4eff00]+"+PetMgr.Instance.GetAddProp(petProp).ToString()+"[-]";
				}
				
				// Needs a prop label for each added property.
				PetEvolutionSuccess.Instance.prop[index].text=text;
				index++;
			}
			
			for(;index < PetEvolutionSuccess.Instance.prop.Length;index++)
			{
				PetEvolutionSuccess.Instance.prop[index].text =string.Empty;
			}
			// Quality is raised only after all lookups, so they use the value from before
			// evolution.
			data.quality++;
		}
	}
	
	/// <summary>
	/// The constructor sets only index, item ID, icon and background, so the other fields keep
	/// their defaults.
	/// </summary>
	class petCardInfo
	{
		public int index;
		public int itemID;
		public string	icon;
		public string bg = string.Empty;
		public int rarity;
		public int type;
		public bool choose;
		public bool show;
		
		public petCardInfo(int Index,int ItemID,string Icon,string BG)
		{
			index = Index;
			itemID = ItemID;
			icon = Icon;
			bg = BG;
		}
	}

}
