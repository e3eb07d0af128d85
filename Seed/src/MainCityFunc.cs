using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The town's function buttons in five areas (1 top, 2 and 3 the folding menu, 4 and 5 the side
/// rows), the secret shop button and the mail hint. Each button sends MainCityFunc_Func with its
/// function name.
/// </summary>
public class MainCityFunc : MonoBehaviour
{
    public static MainCityFunc Instance = null;

    public class FuncItem
    {
        public int id;
        public string function;
        public bool alwaysShow;
        public MainIndependentItem item;
    }

    /// <summary>
    /// The hidden button every function button is cloned from.
    /// </summary>
    public MainIndependentItem CopyItem;
    public Transform Area1;
    public Transform Area2;
    public Transform Area3;
    public Transform Area4;
    public Transform Area5;
    /// <summary>
    /// Distance between two buttons of a row.
    /// </summary>
    public float ItemSpace = 110f;

    public MainIndependentItem SecretShop;
    public MainTasksControl mainTasksControl;
    public Transform mailHint;
    public GameObject Ani_Bg;

    public List<FuncItem> Arealist1 = new List<FuncItem>();
    public List<FuncItem> AllArealist2 = new List<FuncItem>();
    public List<FuncItem> AllArealist3 = new List<FuncItem>();
    public List<FuncItem> Arealist4 = new List<FuncItem>();
    public List<FuncItem> Arealist5 = new List<FuncItem>();

    /// <summary>
    /// While the menu is folded, areas 2 and 3 show only their always-shown buttons.
    /// </summary>
    private bool menuOpen = false;

    void Awake()
    {
        Instance = this;
        CopyItem.transform.localScale = Vector3.zero;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// inMenu puts the button among the folding ones; leftTime, when not empty, is shown as the
    /// button's countdown.
    /// </summary>
    public void AddItemToArea1(int index, int id, string name, string icon, string specialName, string function, bool animation, bool inMenu, bool hint, int hintType, string leftTime)
    {
        FuncItem fi = AddItem(Arealist1, Area1, index, id, name, icon, specialName, function, hint, !inMenu, animation);
        fi.item.Countdown.text = leftTime;
    }

    public void InitItemToArea2(int index, int id, string name, string icon, string specialName, string function, bool hint, bool alwaysShow)
    {
        AddItem(AllArealist2, Area2, index, id, name, icon, specialName, function, hint, alwaysShow, false);
    }

    public void AddItemToArea2(int index, int id, string name, string icon, string specialName, string function, bool hint, bool alwaysShow, bool animation)
    {
        AddItem(AllArealist2, Area2, index, id, name, icon, specialName, function, hint, alwaysShow, animation);
    }

    public void InitItemToArea3(int index, int id, string name, string icon, string specialName, string function, bool hint, bool alwaysShow)
    {
        AddItem(AllArealist3, Area3, index, id, name, icon, specialName, function, hint, alwaysShow, false);
    }

    public void AddItemToArea3(int index, int id, string name, string icon, string specialName, string function, bool hint, bool alwaysShow, bool animation)
    {
        AddItem(AllArealist3, Area3, index, id, name, icon, specialName, function, hint, alwaysShow, animation);
    }

    public void AddItemToArea4(int index, int id, string name, string icon, string specialName, string function, bool animation, bool hint, int hintType)
    {
        AddItem(Arealist4, Area4, index, id, name, icon, specialName, function, hint, true, animation);
    }

    public void AddItemToArea5(int index, int id, string name, string icon, string specialName, string function, bool animation, bool hint, int hintType)
    {
        AddItem(Arealist5, Area5, index, id, name, icon, specialName, function, hint, true, animation);
    }

    /// <summary>
    /// Clones a button into place index of the row; a new function (animation) grows in.
    /// </summary>
    private FuncItem AddItem(List<FuncItem> list, Transform area, int index, int id, string name, string icon, string specialName, string function, bool hint, bool alwaysShow, bool animation)
    {
        GameObject obj = Instantiate(CopyItem.gameObject) as GameObject;
        obj.name = function;
        obj.transform.parent = area;
        obj.transform.localScale = Vector3.one;
        FuncItem fi = new FuncItem();
        fi.id = id;
        fi.function = function;
        fi.alwaysShow = alwaysShow;
        fi.item = obj.GetComponent<MainIndependentItem>();
        fi.item.Function = function;
        fi.item.Icon.spriteName = icon;
        fi.item.Title.text = name;
        fi.item.Description.text = specialName;
        // The button is the item itself.
        fi.item.Button = obj.GetComponent<NGUIButtonEvent>();
        fi.item.Button.EventName = "MainCityFunc_Func";
        fi.item.Button.Tag = function;
        obj.transform.FindChild("hint").gameObject.SetActive(hint);
        list.Insert(Mathf.Min(index, list.Count), fi);
        Layout(list);
        if (animation)
        {
            iTween.ScaleFrom(obj, iTween.Hash("scale", Vector3.zero, "time", 0.5f));
        }
        return fi;
    }

    /// <summary>
    /// Puts the shown buttons of a row side by side in list order.
    /// </summary>
    private void Layout(List<FuncItem> list)
    {
        int place = 0;
        foreach (FuncItem fi in list)
        {
            bool shown = menuOpen || fi.alwaysShow;
            fi.item.gameObject.SetActive(shown);
            if (shown)
            {
                fi.item.transform.localPosition = new Vector3(place * ItemSpace, 0, 0);
                place++;
            }
        }
    }

    private void LayoutAll()
    {
        Layout(Arealist1);
        Layout(AllArealist2);
        Layout(AllArealist3);
        Layout(Arealist4);
        Layout(Arealist5);
    }

    public void OpenMenu()
    {
        menuOpen = true;
        LayoutAll();
    }

    /// <summary>
    /// Folds the menu when it is open and opens it when folded.
    /// </summary>
    public void SwitchMenu()
    {
        menuOpen = !menuOpen;
        LayoutAll();
    }

    /// <summary>
    /// The buttons stay; their places are taken again, so the guide finds them where they are.
    /// </summary>
    public void RefreshGuideEvent()
    {
        LayoutAll();
    }

    /// <summary>
    /// Shows or hides the hint on the buttons of a function.
    /// </summary>
    public void SetAreaHint(string function, bool show)
    {
        foreach (List<FuncItem> list in new List<FuncItem>[] { Arealist1, AllArealist2, AllArealist3, Arealist4, Arealist5 })
        {
            foreach (FuncItem fi in list)
            {
                if (fi.function == function)
                {
                    fi.item.transform.FindChild("hint").gameObject.SetActive(show);
                }
            }
        }
    }

    public void SetSecretShow(bool show)
    {
        SecretShop.gameObject.SetActive(show);
    }
}
