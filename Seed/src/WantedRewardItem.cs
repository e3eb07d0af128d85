/*
 * Passes drags on a reward item to the reward panel's scroll controller, so the list scrolls.
 */
using UnityEngine;

public class WantedRewardItem : MonoBehaviour
{
    public UISprite bg;

    public DynamicTexture icon;

    public UILabel nameLab;

    public UILabel numbLab;

    public NGUIButtonEvent buttonEvent;

    private void OnDrag(Vector2 delta)
    {
        WantedReward.Instance.uiPanelController.OnDrag(delta);
    }
}
