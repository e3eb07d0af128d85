/*
 * One tower floor: the State setter toggles its lock and head markers, SetFootStep lights or dims
 * the nine footsteps from LineTrans plus the floor's own Step sprite and moves the shared
 * SamsaraTower character onto each lit one, and a click reports the floor Id through the GUI
 * manager's event.
 */
using UnityEngine;

public class SamsaraFloorItem : MonoBehaviour
{
    public int Id;
    public UILabel[] Name;
    public SamsaraFloorFunction LineTrans;
    public DynamicTexture Icon;
    public UISprite Step;
    public Transform Lock;
    public Transform Head;

    //0不可挑战， 1可挑战， 2已通关
    public int State
    {
        set
        {
            // Values other than 0, 1 and 2 leave both markers as they are.
            if (value == 0)
            {
                Head.localScale = new Vector3(1, 1, 1);
                Lock.localScale = new Vector3(1, 1, 1);
            }
            else if (value == 1)
            {
                Head.localScale = new Vector3(1, 1, 1);
                Lock.localScale = Vector3.zero;
            }
            else if(value==2)
            {
                Head.localScale = Vector3.zero;
                Lock.localScale =Vector3.zero;
            }
        }
    }

    /// <summary>
    /// 使层点亮
    /// </summary>
    /// <param name="begin">begin端开始</param>
    /// <param name="end">end端结束</param>
    /// <param name="isdark">是否设为暗淡的灰色</param>
    public void SetFootStep(int begin, int end, bool isdark = false)
    {
        for (int i = begin; i <= end; i++)
        {
            // Indices 0 to 8 address Footsteps[8 - i], so step 0 is the last copy laid out by
            // Init; index 9 is the floor's own Step sprite and anything above 9 is skipped.
            if (i < 9)
            {
                if (isdark)
                {
                    LineTrans.Footsteps[8 - i].spriteName = "lhzt_step02";
                }
                else
                {
                    LineTrans.Footsteps[8 - i].spriteName = "lhzt_step01";
                    // Because the character is reparented on each lit step, it ends on the highest
                    // lit index; dimming never moves it.
                    SamsaraTower.Instance.Character.parent = LineTrans.Footsteps[8 - i].transform;
                    SamsaraTower.Instance.Character.localPosition = new Vector3(0, 50, 0);
                }
            }
            else if (i == 9)
            {
                if (isdark)
                {
                    Step.spriteName = "lhzt_floor02";
                }
                else
                {
                    Step.spriteName = "lhzt_floor01";
                    SamsaraTower.Instance.Character.parent = Step.transform;
                    SamsaraTower.Instance.Character.localPosition = new Vector3(0, 50, 0);
                }
            }
        }
    }

    private void OnClick()
    {
        Seed.App.game.guiMgr.sendEvnet("SamasaraTower_ClickFloor", Id.ToString());
    }
}
