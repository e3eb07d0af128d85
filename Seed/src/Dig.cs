/*
 * Drives the dig screen from outside calls. SetWorkShow supplies the work-show entries, and
 * SetWorkerMenu and SetPetMenu supply the slots and pets, then redraw both row lists. SelectPet
 * moves a pet into a slot and keeps the three lists consistent. Slots point at pets and work shows
 * by position (petBoxId, workShowId), and pets point back at slots by workBoxId, so those ids must
 * be list positions. SetWorkShow must come before SetWorkerMenu, which writes into the work-show
 * list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Dig" prefab: the digging team's power, one row a work slot, the choice of a
/// pet for a slot, the treasure box with the time dug, and the rewards taken from it.
/// </summary>
public class Dig : MonoBehaviour
{
    public static Dig Instance = null;

    public UILabel fight;
    public GameObject box;
    public UILabel boxTime;
    public GameObject petDialog;
    public GameObject rewardTrans;
    public UILabel workCopy;
    public UILabel petCopy;
    public UILabel rewardCopy;

    private LabelRows works;
    private LabelRows pets;
    private LabelRows rewards;
    private List<DigUIInfo.WorkShow> workShows = new List<DigUIInfo.WorkShow>();
    private List<DigUIInfo.WorkButton> workButtons = new List<DigUIInfo.WorkButton>();
    private List<DigUIInfo.Pet> petInfos = new List<DigUIInfo.Pet>();

    void Awake()
    {
        Instance = this;
        // The three row lists are created here, before any caller can push rows into them through
        // SetWorkerMenu, SetPetMenu or ShowReward.
        works = new LabelRows(workCopy, "Dig_WorkButton", 60f);
        pets = new LabelRows(petCopy, "Dig_Pet", 60f);
        rewards = new LabelRows(rewardCopy, string.Empty, 40f);
        // The box, pet dialog and reward panel start hidden; ShowBox, ShowDialog and ShowReward
        // are what bring them up.
        box.SetActive(false);
        petDialog.SetActive(false);
        rewardTrans.SetActive(false);
    }

    void OnDestroy()
    {
        // Cleared only if it still points here, so a newer instance that has already set itself is
        // not dropped.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetFiaght(int value)
    {
        fight.text = value.ToString();
    }

    public void SetWorkShow(List<DigUIInfo.WorkShow> shows)
    {
        workShows = shows;
    }

    public void SetWorkerMenu(List<DigUIInfo.WorkButton> buttons)
    {
        workButtons = buttons;
        for (int i = 0; i < workButtons.Count; i++)
        {
            // A slot whose petBoxId is 0 or more marks its work show as working, and -1 means
            // empty; workShowId indexes into the list from SetWorkShow.
            workShows[workButtons[i].workShowId].isWork = workButtons[i].petBoxId >= 0;
        }
        ShowRows();
    }

    public void SetPetMenu(List<DigUIInfo.Pet> petList)
    {
        petInfos = petList;
        ShowRows();
    }

    /// <summary>
    /// A locked slot shows its hint, a seated one its pet's power.
    /// </summary>
    private void ShowRows()
    {
        List<string> texts = new List<string>();
        foreach (DigUIInfo.WorkButton w in workButtons)
        {
            // A slot with a pet shows the "dig_worker" text with the pet's icon and power, and an
            // empty unlocked slot shows "dig_work_empty".
            texts.Add(w.isLock ? w.tip : (w.petBoxId >= 0 ? Seed.App.game.multiLangMgr.GetText("dig_worker", w.workerIcon, w.fight) : Seed.App.game.multiLangMgr.GetText("dig_work_empty")));
        }
        works.SetTexts(texts);
        texts = new List<string>();
        foreach (DigUIInfo.Pet p in petInfos)
        {
            // A pet that is seated in a slot gets the "dig_pet_work" text after a space.
            texts.Add(Seed.App.game.multiLangMgr.GetText("dig_worker", p.icon, p.fight) + (p.isWork ? " " + Seed.App.game.multiLangMgr.GetText("dig_pet_work") : string.Empty));
        }
        pets.SetTexts(texts);
    }

    public void ShowDialog(bool show)
    {
        petDialog.SetActive(show);
    }

    public void ShowBox(string time)
    {
        boxTime.text = time;
        box.SetActive(true);
    }

    public void HideBox()
    {
        box.SetActive(false);
    }

    /// <summary>
    /// The pet moves into the slot: the slot's pet before and the pet's slot before are emptied.
    /// </summary>
    public void SelectPet(int petBoxId, int workBoxId)
    {
        // Example: pet 2 sits in slot 0 and moves to slot 1, which holds pet 3. This loop frees
        // slot 0 and its work show, and the next loop frees pet 3. Slot 1 then takes pet 2's icon,
        // background and power.
        foreach (DigUIInfo.WorkButton w in workButtons)
        {
            if (w.petBoxId == petBoxId)
            {
                w.petBoxId = -1;
                workShows[w.workShowId].isWork = false;
            }
        }
        foreach (DigUIInfo.Pet p in petInfos)
        {
            if (p.workBoxId == workBoxId)
            {
                p.isWork = false;
                p.workBoxId = -1;
            }
        }
        // Both ids are used as list positions here, so they must be in range of workButtons and
        // petInfos.
        DigUIInfo.WorkButton slot = workButtons[workBoxId];
        DigUIInfo.Pet pet = petInfos[petBoxId];
        slot.petBoxId = petBoxId;
        slot.workerIcon = pet.icon;
        slot.workerBg = pet.bg;
        slot.fight = pet.fight;
        workShows[slot.workShowId].isWork = true;
        pet.isWork = true;
        pet.workBoxId = workBoxId;
        ShowRows();
    }

    public void ShowReward(List<DigUIInfo.Reward> list)
    {
        List<string> texts = new List<string>();
        foreach (DigUIInfo.Reward r in list)
        {
            // Each reward row reads as its name, then " x" and its count, as in "Gold x3".
            texts.Add(r.name + " x" + r.numb);
        }
        rewards.SetTexts(texts);
        rewardTrans.SetActive(true);
    }
}
