/*
 * Shows a quality rating by activating the first quality star objects and deactivating the rest.
 */
using System.Collections.Generic;
using UnityEngine;
public class PetDestinyProfile : MonoBehaviour
{
    public UISprite profileBorder;
    public UISprite profileBG;
    public DynamicTexture profileIcon;
    public UILabel quality;
    public NGUIButtonEvent petButton;
    public List<GameObject> stars = new List<GameObject>();

    public void setStar(int quality)
    {
        // Values below 0 or above the star count leave every star as it was. A quality of 3 with 5
        // stars turns on the first three.
        if (quality <= stars.Count && quality>=0)
        {
            for (int i = 0; i < quality; i++)
            {
                stars[i].SetActive(true);
            }

            for (int i = quality; i < stars.Count; i++)
            {
                stars[i].SetActive(false);
            }
        }
    }
}
