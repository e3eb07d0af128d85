/*
 * Shows the opened defence pages, each with its level and its guard, and the list of pets with the
 * ones that guard marked. The buttons send set, open and upgrade requests and first save the page
 * and pet in the ask fields. The matching Response method then applies the change to PetMgr's
 * shared page list and pet entries and redraws the view. Only one request is kept at a time: a
 * second one sent before the reply overwrites the ask fields.
 */
using System.Collections.Generic;

namespace Seed
{
    /// <summary>
    /// The pet defence screen ("PetDefend"): the opened defence pages with their level and the
    /// pet that guards each, and the pets that can be set on the chosen page.
    /// </summary>
    class PetDefendFrame : GUIFrame
    {
        public static PetDefendFrame Instance = null;

        /// <summary>
        /// An index into Books, not a page id; an index past the end means no page is chosen, and
        /// set, upgrade and info then do nothing.
        /// </summary>
        private int selPage = 0;
        /// <summary>
        /// The page, pet and state of the request waiting for its reply.
        /// </summary>
        private int askPage = 0;
        private int askPet = 0;
        private bool askState = false;

        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<PetDefendFrame>("PetDefend");
            App.game.guiMgr.ShowFrame("PetDefend");
            Instance.UpdateView();
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("PetDefend");
        }

        public override void RegisterEvents()
        {
            Instance = this;
            App.game.guiMgr.RegisterEvent("PetDefend_Page", PetDefend_Page);
            App.game.guiMgr.RegisterEvent("PetDefend_Set", PetDefend_Set);
            App.game.guiMgr.RegisterEvent("PetDefend_Active", PetDefend_Active);
            App.game.guiMgr.RegisterEvent("PetDefend_Upgrade", PetDefend_Upgrade);
            App.game.guiMgr.RegisterEvent("PetDefend_Info", PetDefend_Info);
            App.game.guiMgr.RegisterCloseEvent("PetDefend", (msg) => UnRegister());
        }

        public override void UnRegisteEvents()
        {
            Instance = null;
            foreach (string name in new string[] { "PetDefend_Page", "PetDefend_Set", "PetDefend_Active", "PetDefend_Upgrade", "PetDefend_Info" })
            {
                App.game.guiMgr.UnRegisterEvent(name);
            }
            App.game.guiMgr.UnRegisterCloseEvent("PetDefend");
        }

        /// <summary>
        /// Returns PetMgr's own list, so Add and PetId changes made here change the shared data.
        /// </summary>
        private List<PetMgr.DefendBookInfo> Books
        {
            get { return PetMgr.Instance.openDefendBookL; }
        }

        private static string PageName(int page)
        {
            return App.game.multiLangMgr.GetText("pet_defend_page_" + page);
        }

        public void UpdateView()
        {
            List<string> pages = new List<string>();
            foreach (PetMgr.DefendBookInfo book in Books)
            {
                PetMgr.PetInfo pet = PetMgr.Instance.GetPetById(book.PetId);
                // The text is filled with the page name, its level (point) and the guard's name,
                // or "-" when the page has no pet.
                pages.Add(App.game.multiLangMgr.GetText("pet_defend_page", PageName(book.Id), book.point, pet == null ? "-" : PetFrame.PetName(pet)));
            }
            List<string> pets = new List<string>();
            foreach (PetMgr.PetInfo pet in PetMgr.Instance.petInfoList)
            {
                pets.Add(PetFrame.PetName(pet) + (pet.defend ? " " + App.game.multiLangMgr.GetText("pet_state_defend") : string.Empty));
            }
            PetDefendView.Instance.page.text = selPage < Books.Count ? PageName(Books[selPage].Id) : string.Empty;
            PetDefendView.Instance.SetRows(pages, pets);
        }

        private void PetDefend_Page(string msg)
        {
            selPage = int.Parse(msg);
            UpdateView();
        }

        /// <summary>
        /// msg is the row of the pet: it guards the chosen page, or leaves it when it guards it
        /// already.
        /// </summary>
        private void PetDefend_Set(string msg)
        {
            if (selPage >= Books.Count)
            {
                return;
            }
            askPage = Books[selPage].Id;
            // msg is the pet's row in PetMgr's pet list. If page 1 is guarded by pet 7, choosing
            // pet 7 sends state false (leave), and choosing pet 9 sends true.
            askPet = PetMgr.Instance.GetPetByIndex(int.Parse(msg)).Id;
            askState = Books[selPage].PetId != askPet;
            MsgPet.SendSetDefend(askPet, askPage, askState);
        }

        /// <summary>
        /// Opens the next page: the lowest not open.
        /// </summary>
        private void PetDefend_Active(string msg)
        {
            // Counts up from 1 to the first id with no open page: with pages 1, 2 and 4 open, page
            // 3 is asked for.
            askPage = 1;
            while (AskedBook() != null)
            {
                askPage++;
            }
            MsgPet.SendActiveDefendPage(askPage);
        }

        private void PetDefend_Upgrade(string msg)
        {
            if (selPage < Books.Count)
            {
                askPage = Books[selPage].Id;
                MsgPet.SendDefendUpgrade(askPage);
            }
        }

        private void PetDefend_Info(string msg)
        {
            if (selPage < Books.Count)
            {
                PetDefendPageFrame.Register();
                App.game.guiMgr.ShowFrame("PetDefendPage");
                PetDefendPageFrame.Instance.SetTitle(PageName(Books[selPage].Id));
            }
        }

        private PetMgr.DefendBookInfo AskedBook()
        {
            return Books.Find(b => b.Id == askPage);
        }

        /// <summary>
        /// A page has one guard and a pet guards one page: the one there before, and the pet's
        /// old page, are let go.
        /// </summary>
        public void ResponseDefend()
        {
            foreach (PetMgr.DefendBookInfo book in Books)
            {
                // A book is cleared when it holds the asked pet, or when it is the asked page with
                // another guard while setting. Example: pet 9 guards page 2 and is set on page 1,
                // guarded by pet 7. Both books are cleared and pets 9 and 7 stop defending, then
                // page 1 gets pet 9.
                if (book.PetId == askPet || (askState && book.Id == askPage && book.PetId != 0))
                {
                    PetMgr.PetInfo old = PetMgr.Instance.GetPetById(book.PetId);
                    if (old != null)
                    {
                        old.defend = false;
                    }
                    book.PetId = 0;
                }
            }
            if (askState)
            {
                // Expects the asked page to be open and the asked pet to be owned.
                AskedBook().PetId = askPet;
                PetMgr.Instance.GetPetById(askPet).defend = true;
            }
            UpdateView();
        }

        /// <summary>
        /// A page opens at level 1.
        /// </summary>
        public void ResponseActiveDefendPage()
        {
            // A page already in the list is not added twice.
            if (AskedBook() == null)
            {
                PetMgr.DefendBookInfo book = new PetMgr.DefendBookInfo();
                book.Id = askPage;
                book.point = 1;
                Books.Add(book);
            }
            UpdateView();
        }

        public void ResponseDefendUpgrade()
        {
            // Expects the asked page to be open.
            AskedBook().point++;
            UpdateView();
        }
    }
}
