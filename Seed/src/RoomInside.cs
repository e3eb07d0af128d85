using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "RoomInside" prefab, a room waiting to start (dungeon, arena or crisis): its
/// seats, titles, the ready or start button's title and the player's money.
/// </summary>
public class RoomInside : MonoBehaviour
{
    public static RoomInside Instance = null;

    public UILabel RoomTitle;
    public UILabel RoomID;
    public UILabel ReadyTitle;
    public UILabel Coin;
    public UILabel Diamind;
    public UILabel PVETitle;
    public UILabel PVPTitle;
    public Transform InformationPVE;
    public Transform InformationPVP;
    public Transform Info2;
    public Transform seatParent;
    public RoomInsideItem seatItem;
    public float seatOffset = 150f;

    public List<RoomInsideItem> SeatList = new List<RoomInsideItem>();

    /// <summary>
    /// Seconds the room waits before its fight starts by itself; -1 when it does not.
    /// </summary>
    public int WaitTime = 0;

    void Awake()
    {
        Instance = this;
        seatItem.gameObject.SetActive(false);
        // The prefab's seat button; a seat's tag says "id,index".
        seatItem.button.EventName = "RoomInside_ClickSeat";
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void IsPVE()
    {
        SetMode(true, false);
    }

    public void IsPVP()
    {
        SetMode(false, true);
    }

    public void IsTheEndBattle()
    {
        SetMode(false, false);
    }

    private void SetMode(bool pve, bool pvp)
    {
        InformationPVE.gameObject.SetActive(pve);
        InformationPVP.gameObject.SetActive(pvp);
        Info2.gameObject.SetActive(pvp);
    }

    /// <summary>
    /// Replaces the seats with count empty ones.
    /// </summary>
    public void AddSeat(int count)
    {
        foreach (RoomInsideItem seat in SeatList)
        {
            Destroy(seat.gameObject);
        }
        SeatList.Clear();
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(seatItem.gameObject) as GameObject;
            go.transform.parent = seatParent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(i * seatOffset, 0f, 0f);
            go.SetActive(true);
            RoomInsideItem seat = go.GetComponent<RoomInsideItem>();
            seat.Index = i;
            seat.Side = i * 2 / count;
            seat.ID = -1;
            seat.Mark = 0;
            seat.IsMaster = false;
            seat.Select = false;
            SeatList.Add(seat);
        }
    }
}
