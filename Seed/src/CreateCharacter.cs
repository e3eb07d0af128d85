/*
 * Holds references for a character-creation screen: a nickname input, a tab group, four parallel
 * per-option arrays and a back control that is shown or hidden by scaling.
 */
using UnityEngine;

public class CreateCharacter : MonoBehaviour {
    public static CreateCharacter Instance = null;
    public UIInput NickName;
    public UITapGroup uiTabGroup;
    public GameObject AccountObject;
    public Transform BackTran;


    public Transform[] Introductions = new Transform[4];
    public GameObject[] Effect = new GameObject[4];
    public UILabel[] Desc = new UILabel[4];
    public UILabel[] prop1 = new UILabel[4];
    public UILabel[] prop2 = new UILabel[4];
    public UILabel[] prop3 = new UILabel[4];

    void Awake()
    {
        Instance = this;
    }

    void Start() {
        // Hides all option effects at start; every element of Effect must be assigned in the
        // scene, or this throws.
        for (int index = 0; index < Effect.Length; index++) {
            Effect[index].SetActive(false);  
        }    
    }

    public void SetBack(bool isBack)
    {
        // Shows or hides the back control by switching its scale between one and zero; the object
        // stays active.
        if (isBack)
        {
            BackTran.localScale = Vector3.one;
        }
        else
        {
            BackTran.localScale = Vector3.zero;
        }
    }
}
