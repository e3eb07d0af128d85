using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "CounterpartEnter" prefab: the chapters of the team dungeons in a spring list,
/// each followed by its stages (layer = chapter id) once they are built, and the hidden-room
/// choice.
/// </summary>
public class CounterpartEnter : MonoBehaviour
{
    public static CounterpartEnter Instance = null;

    public SpringList springList;
    public CounterpartTitleItem titleItem;
    public CounterpartRoomItem customItem;
    public GameObject selectFlag;
    public GameObject chooseObj;

    /// <summary>
    /// The chapter whose stages the stage buttons refer to.
    /// </summary>
    public int TitleIndex;

    private Dictionary<int, CounterpartTitleItem> titles = new Dictionary<int, CounterpartTitleItem>();
    private Dictionary<int, List<CounterpartRoomItem>> customs = new Dictionary<int, List<CounterpartRoomItem>>();

    void Awake()
    {
        Instance = this;
        titleItem.gameObject.SetActive(false);
        customItem.gameObject.SetActive(false);
        // The prefab's buttons: a chapter shows its stages, a stage is chosen.
        titleItem.button.EventName = "CounterpartEnter_title";
        customItem.buttonAdd.GetComponent<NGUIButtonEvent>().EventName = "CounterpartEnter_custom";
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void addTitle(int titleID, string no, string name, string level, int current, int max, int state)
    {
        GameObject go = Instantiate(titleItem.gameObject) as GameObject;
        CounterpartTitleItem item = go.GetComponent<CounterpartTitleItem>();
        item.index = titleID;
        item.setTitleNo(no);
        item.setTitleName(name);
        item.setTitleLevel(level);
        item.setTitleProgress(current, max);
        item.setTitleState((CounterpartState)state);
        item.setEventTag(titleID.ToString());
        titles[titleID] = item;
        springList.addChildWithIndexAndLayer(go.transform, titleID, item.layer);
    }

    /// <summary>
    /// Stage number index (from 1) of chapter titleID; the stage's description goes where a room
    /// row shows its level, and its button carries the stage number.
    /// </summary>
    public void addCustom(int titleID, int index, string bgIcon, string name, string descripe,
        string leftIcon, string leftNum, bool leftChip, string leftBg, string leftRare,
        string middleIcon, string middleNum, bool middleChip, string middleBg, string middleRare,
        string rightIcon, string rightNum, bool rightChip, string rightBg, string rightRare, bool pass)
    {
        GameObject go = Instantiate(customItem.gameObject) as GameObject;
        CounterpartRoomItem item = go.GetComponent<CounterpartRoomItem>();
        item.roomID = index;
        item.setCustomNo(index.ToString());
        item.setCustomName(name);
        item.setCustomLevel(descripe);
        item.setAllReward(leftIcon, leftNum, leftChip, leftBg, leftRare, middleIcon, middleNum, middleChip, middleBg, middleRare, rightIcon, rightNum, rightChip, rightBg, rightRare);
        item.setOverObjActive(pass);
        item.buttonAdd.GetComponent<NGUIButtonEvent>().Tag = index.ToString();
        if (!customs.ContainsKey(titleID))
        {
            customs[titleID] = new List<CounterpartRoomItem>();
        }
        customs[titleID].Add(item);
        springList.addChildWithIndexAndLayer(go.transform, index, titleID);
    }

    /// <summary>
    /// Marks stage index (from 1) of the current chapter as chosen.
    /// </summary>
    public void selectCustom(int index)
    {
        List<CounterpartRoomItem> list;
        if (customs.TryGetValue(TitleIndex, out list) && index >= 1 && index <= list.Count)
        {
            selectFlag.transform.parent = list[index - 1].transform;
            selectFlag.transform.localPosition = Vector3.zero;
            selectFlag.SetActive(true);
        }
    }

    public void setChooseActive(bool active)
    {
        chooseObj.SetActive(active);
    }

    public bool isTitleLock(int titleID)
    {
        return titles[titleID].titleState == CounterpartState.Lock;
    }

    public void changeTitleState(int titleID, int state)
    {
        titles[titleID].setTitleState((CounterpartState)state);
    }

    public void setCustomOfTargetTitleActive(int titleID, bool active)
    {
        springList.setLayerItemsActive(titleID, active);
    }
}
