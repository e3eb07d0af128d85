/// <summary>
/// One reward the clear screen offers: the drop id sent back when it is picked, and what shows.
/// </summary>
public class rewardInfo
{
    public int id;
    public string icon;
    public string name;
    public string num;
    public bool chip;
    public string bg;
    public string rare;

    public rewardInfo(int ID, string Icon, string Name, string Num, bool Chip, string Bg, string Rare)
    {
        id = ID;
        icon = Icon;
        name = Name;
        num = Num;
        chip = Chip;
        bg = Bg;
        rare = Rare;
    }
}
