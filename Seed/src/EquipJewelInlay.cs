using UnityEngine;

/// <summary>
/// The jewel panel: the chosen piece and its sockets, each empty, locked below its open level or
/// holding a gem.
/// </summary>
public class EquipJewelInlay : MonoBehaviour
{
    public DynamicTexture icon;
    public UISprite bg;
    public UILabel nameLab;
    public GameObject[] socketObj = new GameObject[4];
    public DynamicTexture[] jewelIcon = new DynamicTexture[4];
    public UILabel[] jewelName = new UILabel[4];
    public Transform[] lockTra = new Transform[4];
    public NGUIButtonEvent[] setBtn = new NGUIButtonEvent[4];
    public NGUIButtonEvent[] removeBtn = new NGUIButtonEvent[4];
    public NGUIButtonEvent[] upBtn = new NGUIButtonEvent[4];

    public void SetEquip(string iconName, string bgName, string name, int socketCount)
    {
        icon.SetTexture(iconName);
        bg.spriteName = bgName;
        nameLab.text = name;
        for (int i = 0; i < socketObj.Length; i++)
        {
            socketObj[i].SetActive(i < socketCount);
            // Socket i's buttons send its index.
            SetButton(setBtn[i], "Equipment_JewelSet", i);
            SetButton(removeBtn[i], "Equipment_JewelRemove", i);
            SetButton(upBtn[i], "Equipment_JewelUp", i);
        }
    }

    static void SetButton(NGUIButtonEvent button, string eventName, int index)
    {
        button.EventName = eventName;
        button.Tag = index.ToString();
    }

    /// <summary>
    /// An empty icon name shows the socket empty.
    /// </summary>
    public void SetSocket(int index, string iconName, string name, bool locked)
    {
        jewelIcon[index].SetTexture(iconName);
        jewelName[index].text = name;
        lockTra[index].localScale = locked ? Vector3.one : Vector3.zero;
    }
}
