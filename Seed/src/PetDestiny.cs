/*
 * Lays out a pet's bond panel. It builds a two-column grid of all-round attribute labels cloned
 * from the omniAttrib template and grows omniAttribBG to fit. Below that it stacks one
 * PetDestinyDisplay block per bond piece, cloned from destinyBG, then reports the content height
 * to panCtrl. Start records the template position and background height and hides both templates.
 * The layout UpdateView relies on those values, so it must run after Start. The other UpdateView
 * overload only forwards a list of bond items to group.
 */
using System.Collections.Generic;
using UnityEngine;
public class PetDestiny : MonoBehaviour
{
    public PetDestinyItemGroup group;
    public UIPanelController panCtrl;

    public UISprite omniAttribBG;
    public UILabel omniAttrib;

    public PetDestinyDisplay destinyBG;

    private int omniAttribBGOriginalHeight;
    private int displayBGOriginalHeight;

    public class PetDestinyItem
    {
        public int id;
        public string icon;
        public string iconBorder;
        public string description1;
        public bool got1;
        public string description2;
        public bool got2;
    }

    public void UpdateView(List<PetDestinyItem> items, string nonexistTip)
    {
        group.UpdateView(items, nonexistTip);
    }

    private Vector3 destinyDisplayOriginalPosition = Vector3.zero;
    void Start()
    {
        destinyDisplayOriginalPosition = destinyBG.transform.localPosition;
        omniAttribBGOriginalHeight = omniAttribBG.height;
        omniAttrib.transform.localScale = Vector3.zero;
        destinyBG.transform.localScale = Vector3.zero;
    }

    private List<UILabel> omniAttribtes = new List<UILabel>();
    private List<PetDestinyDisplay> petDestinyList = new List<PetDestinyDisplay>();
    public void UpdateView(PetDestinyData destinyData)
    {
        // Counts rows beyond the first: 1–2 attributes give 0, 3–4 give 1, 5 gives 2. An empty
        // list gives (−1)/2, which C# truncates to 0.
        int row = (destinyData.omniAttrib.Count - 1) / 2;
        
        // Destroys the clones from the previous call before rebuilding.
        for (int i = 0; i < omniAttribtes.Count; i++)
        {
            Destroy(omniAttribtes[i].gameObject);
        }

        omniAttribtes.Clear();

        for (int i = 0; i < destinyData.omniAttrib.Count; i++)
        {
            int temRow = i / 2;
            int temColumn = i % 2;
            UILabel temLable = Instantiate(omniAttrib) as UILabel;
            temLable.transform.parent = omniAttrib.transform.parent;
            // Column 1 shifts right by the label width and each row drops by the label height. For
            // i = 3 that is row 1, column 1: (+width, −height).
            temLable.transform.localPosition = omniAttrib.transform.localPosition + new Vector3(omniAttrib.width * temColumn, -omniAttrib.height * temRow);
            temLable.transform.localScale = Vector3.one;
            temLable.text = destinyData.omniAttrib[i];
            omniAttribtes.Add(temLable);
        }
        // The background grows by one label height per extra row.
        omniAttribBG.height = omniAttribBGOriginalHeight + omniAttrib.height * row;

        // The first bond block moves down by the same amount, measured from the position saved in
        // Start.
        destinyBG.transform.localPosition = destinyDisplayOriginalPosition - new Vector3(0, omniAttrib.height * row);

        // Measures the space between the bottom of the attribute background and the first block.
        // The same space is reused between every later block.
        float gap=omniAttribBG.transform.localPosition.y - destinyBG.transform.localPosition.y-omniAttribBG.height;

        Vector3 startPos = destinyBG.transform.localPosition;
        for (int i = 0; i < petDestinyList.Count; i++)
        {
            Destroy(petDestinyList[i].gameObject);
        }

        petDestinyList.Clear();
        for (int i = 0; i < destinyData.destinyData.Count; i++)
        {
            PetDestinyDisplay temBG = Instantiate(destinyBG) as PetDestinyDisplay;
            temBG.transform.parent = destinyBG.transform.parent;
            temBG.transform.localPosition = startPos;
            temBG.transform.localScale = Vector3.one;
            temBG.UpdateView(destinyData.destinyData[i]);
            // temBG.UpdateView has already resized the block's background, so blocks of different
            // heights stack without overlap.
            startPos -= new Vector3(0, temBG.background.height + gap);
            petDestinyList.Add(temBG);
        }

        // The scroll range is set from the final layout, after all blocks are placed.
        panCtrl.SetBottomByObjsTotalLength(GetDisplayAreaHeight());
    }
    /// <summary>
    /// With no bond blocks, the area is the attribute background alone.
    /// </summary>
    public int GetDisplayAreaHeight()
    {
        if (petDestinyList.Count == 0) return omniAttribBG.height;
        // Measures from the attribute background's y down to the last block's y, plus that block's
        // sprite height.
        return (int)(omniAttribBG.transform.localPosition.y - petDestinyList[petDestinyList.Count - 1].transform.localPosition.y + petDestinyList[petDestinyList.Count - 1].GetComponent<UISprite>().height);
    }

    public class PetDestinyPetData
    {
        public int petID;
        public int quality;
        public string borderIcon;
        public string petIcon;
        public string evolutionLevel;
    }

    public class PetDestinyAttibuteData
    {
        public string attribTitle;
        /// <summary>
        /// Starts empty, so a piece with no attributes gives zero label lines.
        /// </summary>
        public List<string> attributes = new List<string>();
    }

    public class PetDestinyPiece
    {
        public PetDestinyAttibuteData firstAttributes;
        /// <summary>
        /// Left null, it makes PetDestinyDisplay use the single-column layout.
        /// </summary>
        public PetDestinyAttibuteData secondAttributes;
        public string destinyTitle = string.Empty;
        public List<PetDestinyPetData> destinyPets = new List<PetDestinyPetData>();
    }

    public class PetDestinyData
    {
        public List<string> omniAttrib = new List<string>();
        public List<PetDestinyPiece> destinyData = new List<PetDestinyPiece>();
    }
}
