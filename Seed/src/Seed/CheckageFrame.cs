using System;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The age check: the player picks the year and month of birth (the year starts at this
    /// year); confirm works once a month is picked and sends the birthday.
    /// </summary>
    internal class CheckageFrame : GUIFrame
    {
        public static CheckageFrame instance = null;

        /// <summary>
        /// The birthday sent (yyyyMM), kept until the server accepts it.
        /// </summary>
        public int Account_birthday = 0;

        public override void RegisterEvents()
        {
            instance = this;
            App.game.guiMgr.RegisterEvent("Checkage_year", Checkage_year);
            App.game.guiMgr.RegisterEvent("Checkage_month", Checkage_month);
            App.game.guiMgr.RegisterEvent("Checkage_confirm", Checkage_confirm);
        }

        public override void UnRegisteEvents()
        {
            instance = null;
            App.game.guiMgr.UnRegisterEvent("Checkage_year");
            App.game.guiMgr.UnRegisterEvent("Checkage_month");
            App.game.guiMgr.UnRegisterEvent("Checkage_confirm");
        }

        public override void Start()
        {
            Checkage view = Checkage.instance;
            int year = DateTime.Now.Year;
            view.year_label.text = year.ToString();
            view.month_label.text = string.Empty;
            for (int y = year; y > year - 100; y--)
            {
                AddItem(view.yearitemobj, view.yearuigrid, y).GetComponent<updateyear>().year = view.year_label;
            }
            for (int m = 1; m <= 12; m++)
            {
                AddItem(view.monthitemobj, view.monthuigrid, m).GetComponent<updatemonth>().month = view.month_label;
            }
            view.yearitemobj.SetActive(false);
            view.monthitemobj.SetActive(false);
            view.yearuiGridobj.SetActive(false);
            view.monthuiGridobj.SetActive(false);
            view.comfirmbtn.enabled = false;
            view.comfirmbtn.GetComponent<NGUIButtonEvent>().EventName = "Checkage_confirm";
        }

        GameObject AddItem(GameObject template, UIGrid grid, int value)
        {
            GameObject item = (GameObject)GameObject.Instantiate(template);
            item.name = value.ToString();
            item.transform.parent = grid.transform;
            item.transform.localScale = Vector3.one;
            item.transform.Find("Label").GetComponent<UILabel>().text = value.ToString();
            grid.repositionNow = true;
            return item;
        }

        void Checkage_year(string msg)
        {
            Checkage.instance.yearuiGridobj.SetActive(true);
        }

        void Checkage_month(string msg)
        {
            Checkage.instance.monthuiGridobj.SetActive(true);
        }

        void Checkage_confirm(string msg)
        {
            // The button's collider is off until a month is picked, so it takes no touch before.
            if (Checkage.instance.comfirmbtn.enabled)
            {
                MsgAccount.SendAccountBirthdaySet();
            }
        }
    }
}
