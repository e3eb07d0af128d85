/*
 * Holds the labels, icons and borders of two tip panels, one for a pet and one for a pet soul,
 * behind a static Instance set in Awake. Both panels start at zero scale.
 */
using UnityEngine;

public class MainPetTip : MonoBehaviour {

    public static MainPetTip Instance=null;

    public Transform Trans_PetTip;
    public Transform Trans_PetSoulTip;

    public UILabel Label_PetName;
    public UILabel Label_PetSoulName;
    public UILabel Label_PetSoulNum;

    public DynamicTexture Texture_PetIcon;
    public DynamicTexture Texture_PetSoulIcon;

    public UISprite Sprite_PetBorder;
    public UISprite Sprite_PetSoulBorder;


	void Awake ()
	{
        Instance = this;
        // No tip shows until PetTipLogic has one.
        Trans_PetTip.localScale = Vector3.zero;
        Trans_PetSoulTip.localScale = Vector3.zero;
	}
	



	void Start () 
	{
        
	
	}
	
	void Update () {
	
	}
}
