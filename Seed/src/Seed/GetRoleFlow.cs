using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// Asks the account's roles, then shows the role choice, or the creation when there is none;
    /// done when the player picks a role to play.
    /// </summary>
    internal class GetRoleFlow : SeedFlow
    {
        public class EquipInfo
        {
            public int necklace;
            public int chest;
            public int head;
            public int ring;
            public int shoes;
            public int weapon;
            public int fashionWeapon;
            public int fashionChest;
        }

        public class RoleInfo
        {
            public long roleId;
            public string name;
            public int caree;
            public int level;
            public int wingLv;
            public EquipInfo epinfo = new EquipInfo();
        }

        public const int STATE_SELECT = 1;
        public const int STATE_CREATE = 2;
        // A role was just created; the next role list selects it.
        public const int STATE_CREATED = 3;

        public static List<RoleInfo> roleInfoList = new List<RoleInfo>();

        public int roleState = 0;

        /// <summary>
        /// Set to go straight back into the game (first server, last role) after a reconnect.
        /// </summary>
        public bool loginToGame = false;

        private bool rolePicked = false;

        public override void EnterFlow()
        {
            Debuger.Log("------------->EnterFlow : GetRoleFlow");
            rolePicked = false;
            roleState = 0;
            MsgAccount.SendGetRoleList();
        }

        public override bool WaitFlow()
        {
            return rolePicked;
        }

        /// <summary>
        /// Shows the account's roles; coming from the creation, the new role is the one selected.
        /// </summary>
        public void CreateToSelectCharactor(bool fromCreate)
        {
            int index = 0;
            if (fromCreate)
            {
                index = System.Math.Max(0, roleInfoList.FindIndex(r => r.roleId == SysDef.Role_Id));
            }
            roleState = STATE_SELECT;
            App.game.guiMgr.UnRegisterFrame("CreateCharacter", false);
            App.game.guiMgr.UnRegisterFrame("ChangeCharacter", false);
            ChangeCharacterFrame frame = App.game.guiMgr.RegisterFrame<ChangeCharacterFrame>("ChangeCharacter");
            App.game.guiMgr.ShowFrame("ChangeCharacter", false);
            frame.Select(index);
            if (loginToGame)
            {
                PickRole(roleInfoList[index]);
            }
        }

        public void EnterCreateScene()
        {
            roleState = STATE_CREATE;
            App.game.guiMgr.UnRegisterFrame("ChangeCharacter", false);
            App.game.guiMgr.RegisterFrame<CreateCharacterFrame>("CreateCharacter");
            App.game.guiMgr.ShowFrame("CreateCharacter", false);
        }

        /// <summary>
        /// The role to play; EnterGameFlow enters the game with it.
        /// </summary>
        public void PickRole(RoleInfo role)
        {
            SysDef.Role_Id = role.roleId;
            SysDef.Role_Name = role.name;
            rolePicked = true;
        }
    }
}
