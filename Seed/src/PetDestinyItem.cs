/*
 * Fills one bond row with an icon, a border sprite and two descriptions. Each "got" marker is
 * shown or hidden by scaling it to one or zero.
 */
using UnityEngine;
public class PetDestinyItem : MonoBehaviour
{
    public DynamicTexture icon;
    public UISprite border;
    public UILabel description1;
    public UILabel description2;
    public UISprite got1;
    public UISprite got2;

    public void UpdateView(PetDestiny.PetDestinyItem item)
    {
        icon.SetTexture(item.icon);
        border.spriteName = item.iconBorder;
        description1.text = item.description1;
        description2.text = item.description2;

        // The two markers are set independently, so either, both or neither can show.
        if (item.got1)
        {
            got1.transform.localScale = Vector3.one;
        }
        else
        {
            got1.transform.localScale = Vector3.zero;
        }

        if (item.got2)
        {
            got2.transform.localScale = Vector3.one;
        }
        else
        {
            got2.transform.localScale = Vector3.zero;
        }
    }
}
