/*
 * Hooks four tap events and three buttons, and in Start fills the role tabs from
 * GetRoleFlow.roleInfoList. The chosen role's index is kept in selected, which enter and delete
 * read and which starts at 0. Deletion goes through a select dialog, whose answer comes back to
 * DeleteConfirm.
 */
namespace Seed
{
    /// <summary>
    /// The account's roles (up to 4): pick one to play, delete it after a confirmation, or go to
    /// the creation from an empty slot.
    /// </summary>
    internal class ChangeCharacterFrame : GUIFrame
    {
        private const int MaxRoles = 4;
        private int selected = 0;

        public override void RegisterEvents()
        {
            for (int i = 0; i < MaxRoles; i++)
            {
                // Each handler needs its own copy because the for variable is shared; without it
                // every tap would see MaxRoles. Tap1 to Tap4 select 0 to 3.
                int index = i;
                App.game.guiMgr.RegisterEvent("ChangeCharacter_Tap" + (i + 1), msg => Select(index));
            }
            App.game.guiMgr.RegisterEvent("ChangeCharacter_enter", ChangeCharacter_enter);
            App.game.guiMgr.RegisterEvent("ChangeCharacter_delete", ChangeCharacter_delete);
            App.game.guiMgr.RegisterEvent("ChangeCharacter_create", ChangeCharacter_create);
        }

        public override void UnRegisteEvents()
        {
            for (int i = 0; i < MaxRoles; i++)
            {
                App.game.guiMgr.UnRegisterEvent("ChangeCharacter_Tap" + (i + 1));
            }
            App.game.guiMgr.UnRegisterEvent("ChangeCharacter_enter");
            App.game.guiMgr.UnRegisterEvent("ChangeCharacter_delete");
            App.game.guiMgr.UnRegisterEvent("ChangeCharacter_create");
        }

        public override void Start()
        {
            // The prefab's tab group has a slot for each role.
            ChangeCharacter.Instance.uitapGroup.Items = new UITapGroupItem[MaxRoles];
            // Roles fill the tabs in list order, and the create button is added after them.
            foreach (GetRoleFlow.RoleInfo role in GetRoleFlow.roleInfoList)
            {
                ChangeCharacter.Instance.AddCharacter(role.caree, role.name, role.level);
            }
            ChangeCharacter.Instance.AutoAddCreateButton();
        }

        public void Select(int index)
        {
            // A tap on a slot past the roles changes nothing, so selected keeps pointing at a
            // role.
            if (index >= GetRoleFlow.roleInfoList.Count)
            {
                return;
            }
            selected = index;
            UITapGroupItem[] items = ChangeCharacter.Instance.uitapGroup.Items;
            // Only tabs that hold roles are switched: the chosen one becomes active and the others
            // inactive.
            for (int i = 0; i < GetRoleFlow.roleInfoList.Count; i++)
            {
                items[i].OnActive(i == index);
            }
            ChangeCharacter.Instance.NickName.text = GetRoleFlow.roleInfoList[index].name;
        }

        void ChangeCharacter_enter(string msg)
        {
            App.game.gameStartFlow.getRoleFlow.PickRole(GetRoleFlow.roleInfoList[selected]);
        }

        void ChangeCharacter_delete(string msg)
        {
            string text = App.game.multiLangMgr.GetText(LangTypes.STR_DELETE_ROLE, GetRoleFlow.roleInfoList[selected].name);
            SelectDialogFrame.SelectDisplay(text, string.Empty, App.game.multiLangMgr.GetText("cancel"), App.game.multiLangMgr.GetText("sure"), DeleteConfirm);
        }

        void DeleteConfirm(int id)
        {
            // The dialog is closed and dropped on any answer; only id 2 sends the delete for the
            // role in selected.
            App.game.guiMgr.CloseFrame("SelectDialog");
            App.game.guiMgr.UnRegisterFrame("SelectDialog");
            if (id == 2)
            {
                MsgAccount.SendDeleteRole(GetRoleFlow.roleInfoList[selected].roleId);
            }
        }

        void ChangeCharacter_create(string msg)
        {
            // Creation is allowed only while fewer than four roles exist.
            if (GetRoleFlow.roleInfoList.Count < MaxRoles)
            {
                App.game.gameStartFlow.getRoleFlow.EnterCreateScene();
            }
        }
    }
}
