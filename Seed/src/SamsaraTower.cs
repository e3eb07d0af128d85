/*
 * Main tower screen: AddSamsara stacks record cards into a scroll panel, AddFloor stacks floor
 * items upward in a zigzag, and the character is reparented between FirstFloor, floor items and
 * their footsteps here and by SamsaraFloorItem through the static Instance set in Awake.
 * RecordHeight tracks how far down the record list has grown, and ClearSamsara resets it along
 * with the panel limits and position before a new list is built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SamsaraTower : MonoBehaviour
{
    public static SamsaraTower Instance = null;

    public GameObject FloorCopyItem;
    public Transform FloorTrans;
    public List<SamsaraFloorItem> FloorItems = new List<SamsaraFloorItem>();
    public UIPanelController FloorController;
    public Transform Character;
    public Transform FirstFloor;
    public Transform Button_Start;
    public Transform Button_Climb;
    public Transform Button_Reset;
    public Transform Button_Purchase;
    public Transform Button_UpgradeVIP;

    public GameObject CopyItem;

    public UIPanelController Controller;
    public Transform ParentTrans;
    public UILabel BestRecord;
    private float RecordHeight = 0;

    public UILabel ResetTimes;
    public UILabel ResetLabel;

    public List<SamsaraItem> Recorditems = new List<SamsaraItem>();

    void Awake()
    {
        // Templates and all five buttons start hidden by zero scale; clones are rescaled to one as
        // they are made.
        Instance = this;
        CopyItem.transform.localScale = Vector3.zero;
        FloorCopyItem.transform.localScale = Vector3.zero;
        Button_Start.localScale = Vector3.zero;
        Button_Climb.localScale = Vector3.zero;
        Button_Reset.localScale = Vector3.zero;
        Button_Purchase.localScale = Vector3.zero;
        Button_UpgradeVIP.localScale = Vector3.zero;
    }

    void Start()
    {
        
    }

    void Update()
    {

    }

    /// <summary>
    /// 添加一个新英灵的信息
    /// </summary>
    public void AddSamsara(string title, string items)
    {
        GameObject item = Instantiate(CopyItem) as GameObject;
        item.transform.parent = ParentTrans;
        item.transform.localScale = new Vector3(1, 1, 1);
        // items is a flat comma list of count, background, name triplets, so its length must be a
        // multiple of three; more than fifteen strings, that is over five entries, add an 80-unit
        // second row to the card height.
        string[] strs = items.Split(',');
        float rheight = 125;
        if (strs.Length > 15)
        {
            rheight += 80;
        }
        item.transform.localPosition = new Vector3(0, 225 + RecordHeight, 0);
        RecordHeight -= rheight; 
        SamsaraItem samsara = item.GetComponent<SamsaraItem>();
        samsara.Title.text = title;
        for(int i=0, m=strs.Length;i<m;i+=3)
        {
            samsara.AddItem(strs[i], strs[i+1], strs[i+2]);
        }
        Recorditems.Add(samsara);
        // The view shows 375 units: if the list already overflowed before this card, scroll by the
        // card's full height; if this card caused the overflow, scroll by the excess only. Cards
        // of 125, 125 and 205 leave RecordHeight at -455, so bottom grows by 80.
        if (-RecordHeight - rheight > 375)
        {
            Controller.bottom += rheight;
            Controller.OnDragCantInertia(new Vector2(0, rheight));
        }
        else if (-RecordHeight > 375)
        {
            Controller.bottom += (-RecordHeight-375);
            Controller.OnDragCantInertia(new Vector2(0, -RecordHeight - 375));
        }
    }

    public void ClearSamsara()
    {
        Controller.top = 0;
        Controller.bottom = 0;
        RecordHeight = 0;
        ParentTrans.localPosition = Vector3.zero;
        for (int i = 0, m = Recorditems.Count; i < m; i++)
        {
            Destroy(Recorditems[i].gameObject);
        }
        Recorditems.Clear();
    }

    /// <summary>
    /// 添加一个层信息
    /// </summary>
    public void AddFloor(string name, string icon, int state)
    {
        int i = FloorItems.Count;
        GameObject item = Instantiate(FloorCopyItem) as GameObject;
        item.transform.parent = FloorTrans;
        item.transform.localScale = new Vector3(1, 1, 1);
        float X = 0;
        // Floors climb 180 apart and alternate between x -18 and x -210; floor 3 lands at (-210,
        // 600), and odd floors mirror their Back child.
        float Y = 60 + 180 * i;
        if (i % 2 == 0)
        {
            X = -18;
        }
        else
        {
            X = -210;
        }
        item.transform.localPosition = new Vector3(X, Y, 0);
        SamsaraFloorItem floor = item.GetComponent<SamsaraFloorItem>();
        floor.Id = i;
        floor.Name[0].text = name;
        floor.Name[1].text = name;
        floor.Icon.SetTexture(icon);
        floor.State = state;
        floor.LineTrans.Init();
        if (i % 2 != 0 )
        {
            item.transform.FindChild("Back").localEulerAngles = new Vector3(0, 180, 0);
        }
        FloorItems.Add(floor);
        // From the third floor on, each new floor moves the panel's top limit by -180.
        if (FloorItems.Count > 2)
        {
            FloorController.top -= 180;
        }
    }

    public void SetFloorState(int floor, int state)
    {
        if (floor < FloorItems.Count)
        {
            FloorItems[floor].State = state;
        }
    }

    /// <summary>
    /// 重置层 到第一层
    /// </summary>
    public void ResetFloor()
    {
        // Dims every footstep and locks every floor, then opens floor 0 and places the character
        // on FirstFloor; at least one floor must exist.
        foreach(SamsaraFloorItem item in FloorItems)
        {
            item.SetFootStep(0, 9, true);
            item.State = 0;
        }
        FloorItems[0].State = 1;
        SetCharacterFloor(0);
        Character.parent = FirstFloor;
        Character.localPosition = new Vector3(0, 50, 0);
    }

    /// <summary>
    /// 设置人物挂载层
    /// </summary>
    /// <param name="floor">层数</param>
    public void SetCharacterFloor(int floor)
    {
        if (floor <= 0)
        {
            Character.parent = FirstFloor;
        }
        else
        {
            // Floor n puts the character on floor item n - 1, and 0 or less puts it on FirstFloor;
            // scale is reset to one in either case.
            Character.parent = FloorItems[floor-1].transform;
        }
        Character.localScale = new Vector3(1, 1, 1);
        Character.localPosition = new Vector3(0, 50, 0);
    }
}
