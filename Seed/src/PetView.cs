using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Pet" prefab: the pet list, the chosen pet with its level, step, evolution,
/// power and states, its four equipment slots, its group skills and the pet equipment in the bag.
/// </summary>
public class PetView : MonoBehaviour
{
    public static PetView Instance = null;

    public UILabel petCopy;
    public UILabel skillCopy;
    public DynamicTexture icon;
    public UISprite border;
    public UILabel petName;
    public UILabel level;
    public UILabel exp;
    public UILabel rank;
    public UILabel combat;
    public UILabel state;
    public PetEquipmentItem[] equipments = new PetEquipmentItem[4];
    public PetEquipItemsControl equipList;

    private LabelRows pets;
    private LabelRows skills;

    void Awake()
    {
        Instance = this;
        pets = new LabelRows(petCopy, "Pet_Select", 60f);
        skills = new LabelRows(skillCopy, "Pet_SkillUp", 40f);
        // A slot's button sends its index.
        for (int i = 0; i < equipments.Length; i++)
        {
            NGUIButtonEvent button = equipments[i].GetComponent<NGUIButtonEvent>();
            button.EventName = "Pet_Equip";
            button.Tag = i.ToString();
        }
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetPets(List<string> names)
    {
        pets.SetTexts(names);
    }

    public void SetSkills(List<string> texts)
    {
        skills.SetTexts(texts);
    }

    /// <summary>
    /// An empty icon shows the slot empty.
    /// </summary>
    public void SetEquip(int slot, string itemIcon, string bg)
    {
        equipments[slot].Icon.SetTexture(itemIcon);
        equipments[slot].bg.spriteName = bg;
        equipments[slot].SetAdd(string.IsNullOrEmpty(itemIcon));
    }

    /// <summary>
    /// One row an equipment of the bag; its wear button sends "Pet_Wear" with the row's index.
    /// </summary>
    public void SetBagEquips(List<string> names, List<string> icons, List<string> bgs)
    {
        equipList.CreateItems(names.Count);
        for (int i = 0; i < names.Count; i++)
        {
            PetEquipItem item = equipList.GetEquipItem(i);
            item.Name = names[i];
            item.SetIcon(icons[i]);
            item.SetIconBg(bgs[i]);
            item.SetStatus(1);
            item.WearBtnTran.GetComponent<NGUIButtonEvent>().EventName = "Pet_Wear";
        }
    }
}
