using UnityEngine;

/// <summary>
/// Age-check form with year and month pickers. The last created instance is kept in the static
/// field.
/// </summary>
public class Checkage : MonoBehaviour
{
    public static Checkage instance;
    public UILabel   year_label;
    public UILabel   month_label;
    public GameObject yearitemobj;
    public GameObject monthitemobj;
    public GameObject yearuiGridobj;
    public GameObject monthuiGridobj;
    public UIGrid yearuigrid;
    public UIGrid monthuigrid;
    public BoxCollider comfirmbtn;

    

    void Awake()
    {
      
        instance = this;
        // As the prefab holds them: each list inside the object that shows and hides it.
        yearuigrid.transform.parent = yearuiGridobj.transform;
        monthuigrid.transform.parent = monthuiGridobj.transform;
    }

}
