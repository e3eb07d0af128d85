/*
 * Sends potion requests and applies the server's replies to localUserData and to the joystick's
 * potion button. The use request sets JoyStickFrame.usingMedicine, and the use response clears it.
 * The use response stores the potion count and recovery time and chooses the full or empty icon.
 * Auto-purchase and cooldown-reset requests show the connecting indicator, and their responses
 * hide it.
 */
using System;
using UnityEngine;
namespace Seed{
	class MsgMedicine{

		public MsgMedicine(){

		}
		//发送使用药品
		public static void SendUseMedicine(){
			// Stays true until ResponseUseMedicine clears it.
			JoyStickFrame.Instance.usingMedicine = true;
			potion.UsePotion msg = new potion.UsePotion{ };
			Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg((SysUtil.MsgIdSplice(20,0)),buffer);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("SendUseMedicine");
		}
		//返回使用药品
		public static void ResponseUseMedicine(NetMsg msg){
			JoyStickFrame.Instance.usingMedicine = false;
			potion.UsePotionResponse responeUser = SysUtil.DeserializeProtobuf<potion.UsePotionResponse>(msg.Value);
			App.game.localUserData.MedicineNum = responeUser.number;
			App.game.localUserData.MedicineRecover = responeUser.escape_time;

			// A count of zero shows the empty icon and activates Bg. Any other count shows the
			// full icon and hides Bg. The number shown is always the stored count.
			if(App.game.localUserData.MedicineNum==0){
				joystickWarpper.Instance.item.Icon.spriteName = "iteams_blood_empty";
				joystickWarpper.Instance.item.Bg.gameObject.SetActive(true);
				joystickWarpper.Instance.item.Num = App.game.localUserData.MedicineNum;
			}else{
				joystickWarpper.Instance.item.Icon.spriteName = "iteams_blood_full";
				joystickWarpper.Instance.item.Bg.gameObject.SetActive(false);
				joystickWarpper.Instance.item.Num = App.game.localUserData.MedicineNum;
			}		
			Debuger.Log("ResponseUseMedicine : "+responeUser.number+" , "+responeUser.escape_time);

		}
		//发送是否自动购买
		public static void SendAutoDiamond(bool check){
			ConnectingFrame.StartConnect();
			potion.AutoDiamond msg = new potion.AutoDiamond{ };
			msg.check = check;
			Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg((SysUtil.MsgIdSplice(20,2)),buffer);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("SendAutoDiamond");
		}
		//返回是否自动购买
		public static void ResponseAutoDiamond(NetMsg msg){
			ConnectingFrame.EndConnect();
			potion.AutoDiamondResponse responeUser = SysUtil.DeserializeProtobuf<potion.AutoDiamondResponse>(msg.Value);
			App.game.localUserData.MedicineAutoPurchase = responeUser.check;
			Debuger.Log("ResponseAutoDiamond : "+responeUser.check);
		}
		//发送重置药品时间
		public static void SendResetCooldown(){
			ConnectingFrame.StartConnect();
			potion.AutoDiamond msg = new potion.AutoDiamond{ };

			Byte[] buffer = SysUtil.GetByteFromProtoBuf(msg);
			NetMsg net = new NetMsg((SysUtil.MsgIdSplice(20,4)),buffer);
			App.game.netMgr.SendMsg(net);
			Debuger.Log("SendResetCooldown");
		}
		//返回重置药品时间
		public static void ResponseResetCooldown(NetMsg msg){
			ConnectingFrame.EndConnect();
			potion.ResetCooldownResponse responeUser = SysUtil.DeserializeProtobuf<potion.ResetCooldownResponse>(msg.Value);
			// The count is increased locally and is not read from the response.
			App.game.localUserData.MedicineNum++;
				//购买成功
				if(App.game.localUserData.MedicineNum==1){
					joystickWarpper.Instance.item.Icon.spriteName = "iteams_blood_full";
					joystickWarpper.Instance.item.Bg.gameObject.SetActive(false);
					joystickWarpper.Instance.item.Num = App.game.localUserData.MedicineNum;
					App.game.localUserData.MedicineRecover = Int32.Parse(SysDef.GetConfig("potion_cooldown"));
				}else if(App.game.localUserData.MedicineNum==2){
					joystickWarpper.Instance.item.Icon.spriteName = "iteams_blood_full";
					joystickWarpper.Instance.item.Bg.gameObject.SetActive(false);
					joystickWarpper.Instance.item.Num = App.game.localUserData.MedicineNum;
					App.game.localUserData.MedicineRecover = 0;
				}
			// The reset frame is unregistered only if it is open.
			if (ResetMedicineFrame.Instance != null) {
				ResetMedicineFrame.UnRegister ();
			}
			Debuger.Log("ResponseResetCooldown");
		}
	}
}
