/*
 * Runs the create-role screen. Each of four tap events selects a career; create checks the typed
 * name and sends it with that career; back returns to the role choice. GetRoleFlow.roleInfoList
 * decides both whether the back button shows and whether back does anything.
 */
namespace Seed
{
    /// <summary>
    /// Creates a role: the player picks one of the 4 careers and types a name; back returns to
    /// the role choice when the account has roles.
    /// </summary>
    internal class CreateCharacterFrame : GUIFrame
    {
        private const int Careers = 4;
        /// <summary>
        /// Numbered 1 to 4, and 1 until another is tapped; the view's arrays use career - 1.
        /// </summary>
        private int career = 1;

        public override void RegisterEvents()
        {
            for (int i = 1; i <= Careers; i++)
            {
                // A copy per pass, because a lambda capturing i itself would see its final value 5
                // in every handler.
                int c = i;
                App.game.guiMgr.RegisterEvent("CreateCharacter_Tap" + i, msg => SelectCareer(c));
            }
            App.game.guiMgr.RegisterEvent("CreateCharacter_create", CreateCharacter_create);
            App.game.guiMgr.RegisterEvent("CreateCharacter_back", CreateCharacter_back);
        }

        public override void UnRegisteEvents()
        {
            for (int i = 1; i <= Careers; i++)
            {
                App.game.guiMgr.UnRegisterEvent("CreateCharacter_Tap" + i);
            }
            App.game.guiMgr.UnRegisterEvent("CreateCharacter_create");
            App.game.guiMgr.UnRegisterEvent("CreateCharacter_back");
        }

        public override void Start()
        {
            CreateCharacter.Instance.SetBack(GetRoleFlow.roleInfoList.Count > 0);
            for (int i = 0; i < Careers; i++)
            {
                // The career names use consecutive text ids STR_CAREER_NAME + 0 to + 3.
                CreateCharacter.Instance.Desc[i].text = App.game.multiLangMgr.GetText(LangTypes.STR_CAREER_NAME + i);
            }
            SelectCareer(1);
        }

        /// <summary>
        /// Shows the career's introduction and effect, hides the others'.
        /// </summary>
        void SelectCareer(int c)
        {
            career = c;
            for (int i = 0; i < Careers; i++)
            {
                // Career 3 shows only index 2 of the introductions and effects.
                CreateCharacter.Instance.Introductions[i].gameObject.SetActive(i == c - 1);
                CreateCharacter.Instance.Effect[i].SetActive(i == c - 1);
            }
        }

        void CreateCharacter_create(string msg)
        {
            string name = CreateCharacter.Instance.NickName.value;
            if (string.IsNullOrEmpty(name))
            {
                NetMsgHandlerFact.ErrorMsgHandlers(App.game.multiLangMgr.GetText(MessageName.MessageName_EnterRoleName));
                return;
            }
            // The state is set before the create request is sent.
            App.game.gameStartFlow.getRoleFlow.roleState = GetRoleFlow.STATE_CREATED;
            MsgAccount.SendCreateRole(career, name);
        }

        void CreateCharacter_back(string msg)
        {
            // Does nothing when the account has no roles, the same condition that hides the back
            // button.
            if (GetRoleFlow.roleInfoList.Count > 0)
            {
                App.game.gameStartFlow.getRoleFlow.CreateToSelectCharactor(false);
            }
        }
    }
}
