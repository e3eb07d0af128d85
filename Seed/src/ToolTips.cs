using System.Collections.Generic;
using UnityEngine;
using Seed;

/// <summary>
/// The view of the "ToolTips" prefab: a name on a quality background and the lines of the tip
/// below it. A position of 99999 means none given: the tip stays where the prefab has it.
/// </summary>
public class ToolTips : MonoBehaviour
{
    public static ToolTips Instance = null;

    public UISprite titleBg;
    public UILabel nameLabel;
    public UILabel textLabel;
    public Transform tipTran;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void CreateItem(ToolTipsUIInfo.ItemTipsInfo info, Vector3 pos)
    {
        Show(info.name, info.titleName, pos, info.type, info.lv, info.describe1, info.describe2);
    }

    public void CreateEquip(ToolTipsUIInfo.EquipTipsInfo info, Vector3 pos)
    {
        List<string> lines = new List<string> { info.job, info.type, info.lv };
        lines.AddRange(info.baseAttributeList);
        lines.AddRange(info.addAttributeList);
        lines.Add(info.describe);
        Show(info.name, info.titleName, pos, lines.ToArray());
    }

    public void CreateSkill(ToolTipsUIInfo.skillTipsInfo info, Vector3 pos)
    {
        Show(info.name, string.Empty, pos, info.type, info.level, info.cooldown.ToString(), info.curLevelDescribe, info.nextLevelDescribe, info.premise);
    }

    public void CreateString(string name, string describe, Vector3 pos)
    {
        Show(name, string.Empty, pos, describe);
    }

    public void CreateTitle(ToolTipsUIInfo.TitleTipsInfo info, Vector3 pos)
    {
        List<string> lines = new List<string>(info.attributeList);
        lines.Add(info.describe);
        lines.Add(info.time);
        Show(string.Empty, string.Empty, pos, lines.ToArray());
    }

    /// <summary>
    /// Lines left unset or empty are not shown.
    /// </summary>
    private void Show(string name, string background, Vector3 pos, params string[] lines)
    {
        nameLabel.text = name;
        titleBg.spriteName = background;
        textLabel.text = string.Join("\n", System.Array.FindAll(lines, line => !string.IsNullOrEmpty(line)));
        if (pos.x < 99999f)
        {
            tipTran.position = pos;
        }
    }
}
