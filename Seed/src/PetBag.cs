using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pet bag screen: one row a pet, and the name and power of the pet on show.
/// </summary>
public class PetBag : MonoBehaviour
{
    public static PetBag Instance = null;

    public UILabel petCopy;
    public UILabel petName;
    public UILabel powerLab;

    private LabelRows pets;

    void Awake()
    {
        Instance = this;
        pets = new LabelRows(petCopy, "PetBag_Select", 60f);
    }

    public void SetPets(List<string> names)
    {
        pets.SetTexts(names);
    }
}
