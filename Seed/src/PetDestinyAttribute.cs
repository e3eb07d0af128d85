/*
 * Rebuilds a titled column of attribute labels. The previous clones are destroyed, then the hidden
 * template label is cloned once per line and stacked downward by the template's height. attribList
 * is public because PetDestinyDisplay reads its count and label positions to size and align the
 * surrounding block.
 */
using System.Collections.Generic;
using UnityEngine;
public class PetDestinyAttribute : MonoBehaviour
{
    public UILabel attribTitle;
    public UILabel attribute;
    public List<UILabel> attribList = new List<UILabel>();

    void Start()
    {
        attribute.transform.localScale = Vector3.zero;
    }

    public void UpdateView(PetDestiny.PetDestinyAttibuteData data)
    {
        foreach (UILabel lbl in attribList)
        {
            Destroy(lbl.gameObject);
        }

        attribList.Clear();

        attribTitle.text = data.attribTitle;
        for (int i = 0; i < data.attributes.Count; i++)
        {
            UILabel temLabel = Instantiate(attribute) as UILabel;
            temLabel.transform.parent = attribute.transform.parent;
            temLabel.transform.localPosition = attribute.transform.localPosition + new Vector3(0, -attribute.height * i);
            temLabel.transform.localScale = Vector3.one;
            temLabel.text = data.attributes[i];

            attribList.Add(temLabel);
        }
    }
}
