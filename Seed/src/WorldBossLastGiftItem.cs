/*
 * Fills one gift row with an avatar sprite chosen from a head code, a nickname, and one or two
 * reward icons with their counts. A negative second count hides the second reward and moves the
 * row.
 */
using UnityEngine;

public class WorldBossLastGiftItem : MonoBehaviour {

    public UISprite head;
    public UILabel name;
    public DynamicTexture item1Icon;
    public DynamicTexture item2Icon;
    public UILabel item1Num;
    public UILabel item2Num;
    public Transform item1;
    public Transform item2;

    public void SetItemInfo(int headicon,string nickname,string item1icon,int num1,string item2icon,int num2)
    {
        // Codes 1–4 map to character_2, character_1, character_4 and character_3 in that order.
        // Any other code leaves the sprite unchanged.
        switch (headicon)
        {
            case(1):
                {
                    head.spriteName = "character_2";
                    break;
                }
            case(2):
                {
                    head.spriteName = "character_1";
                    break;
                }
            case (3):
                {
                    head.spriteName = "character_4";
                    break;
                }
            case (4):
                {
                    head.spriteName = "character_3";
                    break;
                }
        }
        name.text = nickname;
        item1Icon.SetTexture(item1icon);
        item1Num.text = num1.ToString();
        // Only a negative num2 hides the second item; 0 still shows it with the text "0". Hiding
        // also sets this row's x to 100 while keeping y and z.
        if (num2 < 0)
        {
            item2.localScale = Vector3.zero;
            transform.localPosition = new Vector3(100, transform.localPosition.y, transform.localPosition.z);
        }
        else
        {
            item2Icon.SetTexture(item2icon);
            item2Num.text = num2.ToString();
        }
        
    }
}
