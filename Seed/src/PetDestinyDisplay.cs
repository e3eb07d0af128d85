/*
 * Renders one bond block. It lays out a horizontal row of pet profiles cloned from a hidden
 * template, then shows either a single attribute column or a left/right pair joined by an arrow.
 * Finally it stretches the background to fit the longest column. Awake hides the templates and
 * records the background's base height, which every later UpdateView grows from.
 */
using System.Collections.Generic;
using UnityEngine;
public class PetDestinyDisplay : MonoBehaviour
{
    public UISprite background;
    public UILabel title;

    public PetDestinyProfile profile;

    public PetDestinyAttribute monoAttrib;
    public PetDestinyAttribute biAttribLeft;
    public PetDestinyAttribute biAttribRight;
    public UISprite biAttribArrow;

    private int displayBGOriginalHeight;

    void Awake()
    {
        profile.transform.localScale = Vector3.zero;
        monoAttrib.transform.parent.localScale = Vector3.zero;
        biAttribLeft.transform.parent.localScale = Vector3.zero;
        // Recorded before any resize so repeated updates do not grow the background cumulatively.
        displayBGOriginalHeight = background.height;
    }

    private List<PetDestinyProfile> petProfiles = new List<PetDestinyProfile>();
    public void UpdateView(PetDestiny.PetDestinyPiece piece)
    {
        title.text = piece.destinyTitle;
        for (int i = 0; i < petProfiles.Count; i++)
        {
            Destroy(petProfiles[i].gameObject);
        }

        petProfiles.Clear();
        for (int i = 0; i < piece.destinyPets.Count; i++)
        {
            PetDestinyProfile temGo = Instantiate(profile) as PetDestinyProfile;
            temGo.transform.parent = profile.transform.parent;
            // Profiles step right by the border width: the third pet sits two border widths from
            // the template.
            temGo.transform.localPosition = profile.transform.localPosition + new Vector3(profile.profileBorder.width * i, 0, 0);
            temGo.transform.localScale = Vector3.one;
            temGo.profileBorder.spriteName = piece.destinyPets[i].borderIcon;
            temGo.profileIcon.SetTexture(piece.destinyPets[i].petIcon);
            temGo.quality.text = piece.destinyPets[i].evolutionLevel;
            // The pet ID travels as a string tag on the profile button.
            temGo.petButton.Tag = piece.destinyPets[i].petID.ToString();
            // setStar ignores qualities outside 0 to the star count.
            temGo.setStar(piece.destinyPets[i].quality);

            petProfiles.Add(temGo);
        }

        int attribMaxLine = 0;
        if (piece.secondAttributes == null)
        {
            monoAttrib.transform.parent.localScale = Vector3.one;
            biAttribLeft.transform.parent.localScale = Vector3.zero;

            monoAttrib.UpdateView(piece.firstAttributes);
            // Extra lines beyond the first. An empty attribute list gives −1, which makes the
            // background one line shorter than its base height.
            attribMaxLine = monoAttrib.attribList.Count - 1;
        }
        else
        {
            monoAttrib.transform.parent.localScale = Vector3.zero;
            biAttribLeft.transform.parent.localScale = Vector3.one;

            biAttribLeft.UpdateView(piece.firstAttributes);
            biAttribRight.UpdateView(piece.secondAttributes);
            // Centres the arrow vertically between the first and last left label. Labels at y 0
            // and −60 put it at −30. An empty left list throws here.
            biAttribArrow.transform.localPosition = new Vector3(biAttribArrow.transform.localPosition.x, (biAttribLeft.attribList[0].transform.localPosition.y + biAttribLeft.attribList[biAttribLeft.attribList.Count - 1].transform.localPosition.y) / 2);
            attribMaxLine = biAttribLeft.attribList.Count - 1;
        }
        
        // The left column's label height is used for both layouts, and only the left column's line
        // count is used in the two-column case.
        background.height = displayBGOriginalHeight + attribMaxLine * biAttribLeft.attribute.height;
    }
}
