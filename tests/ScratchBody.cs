using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
namespace Tests
{
    static class ScratchBody
    {
        static void W(int n) { for (int i = 0; i < n; i++) { Host.Frames(1); System.Threading.Thread.Sleep(5); } }
        public static void Go(GameRun run)
        {
            Host.Click("UI Root/MainCityFunc/Area1/Activity");
            W(30);
            App.game.guiMgr.sendEvnet("ActivityList_attend", "21,1");
            W(30);
            App.game.guiMgr.sendEvnet("WorldBoss_List", "");
            W(30);
            System.Console.WriteLine(Host.Show("UI Root/TeamRoomList")); foreach (string l in run.Log) if (l.StartsWith("Exception") || l.StartsWith("Error")) System.Console.WriteLine("LOG " + l);
            System.Console.WriteLine("TEMPLATE " + TeamRoomList.Instance.roomItem.transform.childCount + " rooms " + TeamRoomList.Instance.rooms.Count + " " + TeamRoomList.Instance.rooms[0].transform.childCount + " act " + TeamRoomList.Instance.rooms[0].roleName.gameObject.activeSelf + " " + TeamRoomList.Instance.rooms[0].roleName.text + " scale " + TeamRoomList.Instance.rooms[0].roleName.transform.localScale + " " + TeamRoomList.Instance.rooms[0].transform.localScale + " " + TeamRoomList.Instance.roomItem.roleName.transform.localScale + " cam " + App.game.guiMgr.CameraSize + " " + Screen.width);
            App.game.guiMgr.sendEvnet("TeamRoomList_createRoom", "");
            W(30);
            System.Console.WriteLine(Host.Show("UI Root"));
        }
    }
}
