/*
 * Keeps screen-space UI markers attached to 3D actors. Health bars, name plates and VIP head icons
 * are cloned from hidden template objects and recorded with the actor they follow plus a height
 * offset. Every frame they are repositioned by projecting that actor through uiCamera. When an
 * actor has been destroyed, that same pass drops its entry and destroys the UI clone. The class
 * also turns a guide arrow toward a chosen target, and it drives an information panel that stands
 * in for one selected actor's name and VIP icon while animating detail buttons out and back. Awake
 * must run first, because it sets the screen size and divisor that every projection uses.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

public class ActorBlood : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the most recently woken ActorBlood.
	/// </summary>
	public static ActorBlood Instance = null;
	public Camera uiCamera;
	public GameObject MapGuide;
	public Transform MapGuide_Arrow;
	public GameObject DamageItem;
	public GameObject CopyItem;
	public GameObject NameItem;
	public GameObject VipItem;
	public GameObject Navigate;
	public Transform Inforamtion;
	public GameObject Information_Cancel;
	public GameObject Information_Check;
	public GameObject[] Information_Details = new GameObject[4];
	public List<Damage> damageList = new List<Damage>();
	public ChatBubble chatBubbleOriginalCopy;
	public long Information_NetId;
	public bool Information_Running;

	/// <summary>
	/// Filled in Awake with each detail's starting local position, index for index;
	/// Information_MessageCheck tweens the details back to these.
	/// </summary>
	private Vector3[] Information_DetailsOriginPosition = new Vector3[4];
	private ActorNameInfo Information_ParentName;
	private VipHeadInfo Information_ParentVip;
	/// <summary>
	/// One entry per AddActorBlood call; SetHp and Update find entries by the actor they follow.
	/// </summary>
	private List<ActorBloodInfo> guide_list = new List<ActorBloodInfo>();
	private List<ActorNameInfo> name_list = new List<ActorNameInfo>();
	private List<VipHeadInfo> vip_list = new List<VipHeadInfo>();
	/// <summary>
	/// ScreenSize is the UI space in pixels and CountScreen the divisor applied to every projected
	/// screen point; both are set in Awake.
	/// </summary>
	private Vector2 ScreenSize;
	private Vector2 ScreenBorder;
	private float CountScreen = 1;
	private GameObject mapGuide_Target = null;

	/// <summary>
	/// Pairs a followed actor with its health-bar clone; offset is added to the actor's world
	/// position before projection, so the bar sits at the top of the mesh.
	/// </summary>
	public class ActorBloodInfo
	{
		public GameObject parent;
		public ActorBloodItem gameobject;
		public Vector3 offset = Vector3.zero;
	}

	/// <summary>
	/// id is the key that SetInformation and GetVipOffSet match on.
	/// </summary>
	public class ActorNameInfo
	{
		public long id;
		public long netId;
		public GameObject parent;
		public NameItem gameobject;
		public Vector3 offset = Vector3.zero;
	}

	/// <summary>
	/// Same layout as ActorNameInfo, but holds the VIP clone as a plain GameObject; id is matched
	/// by DeleleHeadVip and SetInformation.
	/// </summary>
	public class VipHeadInfo
	{
		public long id;
		public long netId;
		public GameObject parent;
		public GameObject gameobject;
		public Vector3 offset = Vector3.zero;
	}

	void Awake()
	{
		Instance = this;
		// Zero scale hides the templates and widgets without deactivating them, so clones start
		// from an active object and only need their scale set back to one.
		CopyItem.transform.localScale = Vector3.zero;
		NameItem.transform.localScale = Vector3.zero;
		Navigate.transform.localScale = Vector3.zero;
		MapGuide.transform.localScale = Vector3.zero;
		Navigate.transform.localPosition = Vector3.zero;

		ScreenSize = new Vector2(Screen.width, Screen.height);
		// Tall screens are halved: at 2048x1536, ScreenSize becomes 1024x768 and CountScreen
		// becomes 2, so every projected point is divided by 2 before use.
		if (ScreenSize.y >= 1536)
		{
			ScreenSize /= 2;
			CountScreen = 2;
		}
		ScreenBorder = ScreenSize * 0.9f;

		// Reads as many entries as Information_Details holds into the four-slot origin array.
		for (int i = 0, max = Information_Details.Length; i < max; i ++)
		{
			Information_DetailsOriginPosition[i] = Information_Details[i].transform.localPosition;
		}
	}

	void Start()
	{
	}

	void Update()
	{
		//update actor blood and name position
		Vector3 screen_point;
         
		// Removing while iterating: max and i are both decremented, so the entry that shifts into
		// slot i is still visited.
		for (int i = 0, max = guide_list.Count; i < max; i ++)
		{
			if (guide_list[i].parent == null)
			{
                Destroy(guide_list[i].gameobject.gameObject);
				guide_list.RemoveAt(i);
				max --;
				i --;
				continue;
			}

			// Converts to centred UI coordinates: with ScreenSize 1024x768 and CountScreen 2, a
			// screen point of (1024, 768) becomes (512, 384) and then (0, 0), the centre of the
			// UI.
			screen_point = uiCamera.WorldToScreenPoint(guide_list[i].parent.transform.position + guide_list[i].offset);
			screen_point /= CountScreen;
			screen_point.x = screen_point.x - ScreenSize.x / 2;
			screen_point.y = screen_point.y - ScreenSize.y / 2;
			guide_list[i].gameobject.transform.localPosition = screen_point;
		}

		for (int i = 0, max = vip_list.Count; i < max; i++)
		{
			if (vip_list[i].parent == null)
			{
				Destroy(vip_list[i].gameobject.gameObject);
				vip_list.RemoveAt(i);
				max--;
				i--;
				continue;
			}

			screen_point = uiCamera.WorldToScreenPoint(vip_list[i].parent.transform.position + vip_list[i].offset);
			screen_point /= CountScreen;
			screen_point.x = screen_point.x - ScreenSize.x / 2;
			screen_point.y = screen_point.y - ScreenSize.y / 2;

			// Moves the VIP icon left of the actor's name plate: a name background 100 wide gives
			// 100/2+5 = 55, and with no matching name entry the fallback is the same 55.
			int headoffset = GetVipOffSet(vip_list[i].id);
			if (headoffset > 0)
				screen_point.x -= headoffset;
			else
				screen_point.x -= 55;
			vip_list[i].gameobject.transform.localPosition = screen_point;
		}

		for (int i = 0, max = name_list.Count; i < max; i ++)
		{
			if (name_list[i].parent == null)
			{
				Destroy(name_list[i].gameobject.gameObject);
				name_list.RemoveAt(i);
				max --;
				i --;
				continue;
			}

			screen_point = uiCamera.WorldToScreenPoint(name_list[i].parent.transform.position + name_list[i].offset);
			screen_point /= CountScreen;
			screen_point.x = screen_point.x - ScreenSize.x / 2;
			screen_point.y = screen_point.y - ScreenSize.y / 2;
			name_list[i].gameobject.transform.localPosition = screen_point;
		}

		//information detail
		if (Information_ParentName != null)
		{
			// The selected name plate's clone no longer exists, so the panel is closed and the
			// selection cleared.
			if (Information_ParentName.gameobject == null)
			{
				ResetInformation();
				Information_NetId = 0;
				Information_ParentName = null;
				Information_ParentVip = null;
			}
			else
			{
				Inforamtion.localPosition = Information_ParentName.gameobject.transform.localPosition += new Vector3(0f, 10f, 0f);
			}
		}

		//mapGuide arrow
		if (mapGuide_Target != null)
		{
			// Uses the same centred projection, so the angle is measured from screen centre toward
			// the target.
			screen_point = uiCamera.WorldToScreenPoint(mapGuide_Target.transform.position);
			screen_point /= CountScreen;
			screen_point.x = screen_point.x - ScreenSize.x / 2;
			screen_point.y = screen_point.y - ScreenSize.y / 2;

			float angle = (float)CalulateXYAnagle(0, 0, screen_point.x, screen_point.y);
			// The angle is negated, so a target up and to the right (quadrant I, result -angle)
			// gives a positive z rotation.
			MapGuide_Arrow.localEulerAngles = new Vector3(0, 0, -angle);
		}
		else
		{
			// With no target the guide is hidden; the check avoids reassigning the scale on every
			// frame.
			if (MapGuide.transform.localScale.x > 0)
				MapGuide.transform.localScale = Vector3.zero;
		}
	}

    #region FindPathAnalysis
    //坐标点求以水平线1为始边，旋转到该直线上所成夹角的大小,范围在[-180,180]
    public static double CalulateXYAnagle(double startx, double starty, double endx, double endy)
    {
        double ht = endy - starty;//对边
        double wt = endx - startx;//领边
        // Example: from (0,0) to (1,1) atan(1) gives 45 degrees, returned as -45 for quadrant I;
        // to (-1,1) the result is 45 - 180 = -135.
        double angle = Math.Atan(Math.Abs(ht / wt)) * 180 / Math.PI;//弧度转角度

        if (endx > startx && endy > starty)//I象限
        {
            return -angle;
        }
        else if (endx > startx && endy < starty)//IV象限
        {
            return angle;
        }
        else if (endx < startx && endy > starty)//II象限
        {
            return angle - 180;
        }
        else
        {
            return 180 - angle;
        }
    }
    #endregion

    //guide
    public void SetGuideTarget(GameObject target)
	{
		// Update turns the arrow toward this target every frame until it becomes null, at which
		// point MapGuide is scaled to zero.
		mapGuide_Target = target;
		MapGuide.transform.localScale = Vector3.one;
	}

	public GameObject GetGuideTarget()
	{
		return mapGuide_Target;
	}

	//ActorBlood
	public void AddActorBlood(GameObject gameobject, int type, float blood_value = 1f, long id = 0)
	{
		// The height offset comes from the bounds of the first SkinnedMeshRenderer under the
		// actor, so the actor must have one.
		float height = gameobject.GetComponentInChildren<SkinnedMeshRenderer>().bounds.size.y;
		float mod = 1f;
		float b = height * mod;
		GameObject go = (GameObject)GameObject.Instantiate(CopyItem);
		// Clones join the template's parent so they share its UI space.
		go.transform.parent = CopyItem.transform.parent;
		go.transform.localScale = new Vector3(1f, 1f, 1f);

		// Types 1 and 2 restyle the bar with larger background and fill sprites, and type 10 hides
		// both sprites, leaving only the server-id label; any other type keeps the template's
		// look.
		if (type == 1)
		{
			UISprite bg = null, front = null;
			bg = go.transform.FindChild("bg").GetComponent<UISprite>();
			bg.spriteName = "jingying_bg";
			bg.width = 154;
			bg.height = 58;
			front = go.transform.FindChild("front").GetComponent<UISprite>();
			front.spriteName = "jingying_blood_bar";
			front.width = 95;
			front.height = 6;
			front.transform.localPosition = bg.transform.localPosition + new Vector3(13.73f, 3.36f, 0f);
		}
		else if (type == 2)
		{
			UISprite bg = null, front = null;
			bg = go.transform.FindChild("bg").GetComponent<UISprite>();
			bg.spriteName = "boss_bg";
			bg.width = 206;
			bg.height = 80;
			front = go.transform.FindChild("front").GetComponent<UISprite>();
			front.spriteName = "boss_blood_bar";
			front.width = 121;
			front.height = 8;
			front.transform.localPosition = bg.transform.localPosition + new Vector3(16.24f, 8.1f, 0f);
		}
		else if (type == 10)
		{
			UISprite bg = null, front = null;
			bg = go.transform.FindChild("bg").GetComponent<UISprite>();
			front = go.transform.FindChild("front").GetComponent<UISprite>();
			bg.transform.localScale = Vector3.zero;
			front.transform.localScale = Vector3.zero;
		}

		ActorBloodItem item = go.GetComponent<ActorBloodItem>();
		item.BloodValue = blood_value;

		// The server id is written only for positive ids; otherwise the label keeps the template's
		// text.
		if (id > 0)
		{
			item.serverid.text = id.ToString();
		}

		ActorBloodInfo info = new ActorBloodInfo();
		info.parent = gameobject;
		info.gameobject = item;
		info.offset = new Vector3(0, b, 0);
		guide_list.Add(info);
	}

	public void AddVip(long netId, GameObject gameobject, GameObject obj, long id)
	{
		float height = gameobject.GetComponentInChildren<SkinnedMeshRenderer>().bounds.size.y;
		float mod = 1f;
		float b = height * mod;
		GameObject go = (GameObject)GameObject.Instantiate(VipItem);
		go.transform.parent = CopyItem.transform.parent;
		go.transform.localScale = new Vector3(1f, 1f, 1f);
		go.transform.localPosition = Vector3.zero;

		// The caller's object is reparented under the VIP clone, pushed to z 400 and moved to the
		// GUI layer.
		obj.transform.parent = go.transform;
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.transform.localPosition = new Vector3(0f, 0f, 400f);
		obj.layer = LayerMask.NameToLayer("GUI");

		VipHeadInfo info = new VipHeadInfo();
		info.netId = netId;
		info.id = id;
		info.parent = gameobject;
		info.gameobject = go;
		info.offset = new Vector3(0f, b, 0f);
		vip_list.Add(info);
	}

	public void SetActorDisplay(GameObject gobject, bool isActive)
	{
		// Only the first matching entry in each list is toggled; an actor with no name or VIP
		// entry is left alone.
		for (int i = 0, max = name_list.Count; i < max; i++)
		{
			if (name_list[i].parent == gobject)
			{
				name_list[i].gameobject.gameObject.SetActive(isActive);
				break;
			}
		}

		for (int i = 0, max = vip_list.Count; i < max; i++)
		{
			if (vip_list[i].parent == gobject)
			{
				vip_list[i].gameobject.gameObject.SetActive(isActive);
				break;
			}
		}
	}

	public void SetHp(GameObject gobject, float blood_value)
	{
        // Updates only the first bar that follows gobject; ActorBloodItem clamps the value to
        // 0..1.
        for (int i = 0; i < guide_list.Count; i++)
        {
            if (guide_list[i].parent == gobject)
            {
                guide_list[i].gameobject.BloodValue = blood_value;
                break;
            }
        }
	}

	//ActorName
	public void AddActorName(long netId, GameObject gameobject, string name, Color color, long id, float offset = 0)
	{
		float height = gameobject.GetComponentInChildren<SkinnedMeshRenderer>().bounds.size.y;
		float mod = 1f;
		// The extra offset raises or lowers the name plate relative to the top of the mesh.
		float b = height * mod + offset;

		GameObject go = (GameObject)GameObject.Instantiate(NameItem);
		go.transform.parent = CopyItem.transform.parent;
		go.transform.localScale = new Vector3(1f, 1f, 1f);
		go.transform.localPosition = Vector3.zero;
		NameItem item = go.GetComponent<NameItem>();
		item.RoleName = name;
		item.Name.color = color;

		ActorNameInfo info = new ActorNameInfo();
		info.netId = netId;
		info.id = id;
		info.parent = gameobject;
		info.gameobject = item;
		info.offset = new Vector3(0, b, 0);
		name_list.Add(info);
	}

	//interface
	public void DeleleHeadVip(long id)
	{
		for (int i = 0; i < vip_list.Count; i++)
		{
			if (vip_list[i].id == id)
			{
				Destroy(vip_list[i].gameobject);
				vip_list.RemoveAt(i);
			}
		}
	}

	public int GetVipOffSet(long id)
	{
		// Half the name background width plus 5, taken from the first entry with this id that
		// still has its item; 0 when none matches, which Update replaces with 55.
		for (int i = 0; i < name_list.Count; i++)
		{
			if (name_list[i].id == id)
			{
				NameItem go = name_list[i].gameobject;
				if (go != null)
					return (int)(go.Bg.width / 2 + 5);
			}
		}

		return 0;
	}

	public void ShowNavigate()
	{
		Navigate.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public void HideNavigete()
	{
		Navigate.transform.localScale = Vector3.zero;
	}

	/*********************************** information ***********************************/
	public void ResetInformation()
	{
		// Returns to the closed state: Check shown, Cancel hidden, details collapsed to the panel
		// origin and hidden, panel inactive.
		Information_Check.transform.localScale = Vector3.one;
		Information_Cancel.transform.localScale = Vector3.zero;

		for (int i = 0, max = Information_Details.Length; i < max; i++)
		{
			Information_Details[i].transform.localScale = Vector3.zero;
			Information_Details[i].transform.localPosition = Vector3.zero;
		}
		Inforamtion.gameObject.SetActive(false);
		Information_Running = false;
	}

	public void SetInformation(long id)
	{
		ResetInformation();
		Inforamtion.gameObject.SetActive(true);
		// Restores the previously selected actor's name plate and VIP icon before hiding the new
		// actor's.
		if (Information_ParentName != null && Information_ParentName.gameobject != null)
		{
			Information_ParentName.gameobject.transform.localScale = Vector3.one;
		}
		if (Information_ParentVip != null && Information_ParentVip.gameobject != null)
		{
			Information_ParentVip.gameobject.SetActive(true);
		}

		for (int i = 0, max = name_list.Count; i < max; i ++)
		{
			// The selected actor's own name and VIP icon are hidden while the panel is open;
			// Update then places the panel from that name item.
			if (name_list[i].id == id)
			{
				Information_ParentName = name_list[i];
				Information_ParentName.gameobject.transform.localScale = Vector3.zero;
				break;
			}
		}
		for (int i = 0, max = vip_list.Count; i < max; i++)
		{
			if (vip_list[i].id == id)
			{
				Information_ParentVip = vip_list[i];
				Information_ParentVip.gameobject.SetActive(false);
				break;
			}
		}

		// The id is stored even when nothing matched, in which case Information_ParentName still
		// refers to the earlier selection.
		Information_NetId = id;
	}

	void Information_MessageCheck()
	{
		// Each detail moves from its current spot (the panel origin after ResetInformation) to its
		// saved origin over 0.25 s; Information_Running stays true until the completion callback.
		Information_Check.transform.localScale = Vector3.zero;
		for (int i = 0, max = Information_Details.Length; i < max; i ++)
		{
			Information_Details[i].transform.localScale = Vector3.one;
			iTween.MoveTo(Information_Details[i], iTween.Hash("position", Information_DetailsOriginPosition[i], "time", 0.25f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "OnMoveComplateScaleExtend", "oncompletetarget", gameObject));
		}

		Information_Running = true;
	}

	/// <summary>
	/// Completion callback for each detail's move: shows Cancel and clears Information_Running.
	/// </summary>
	void OnMoveComplateScaleExtend()
	{
		Information_Cancel.transform.localScale = Vector3.one;
		Information_Running = false;
	}

	void Information_MessageCancel()
	{
		// Reverses Information_MessageCheck: details slide back to the panel origin, then
		// OnMoveComplateScaleOrigin hides them and shows Check again.
		Information_Cancel.transform.localScale = Vector3.zero;
		for (int i = 0, max = Information_Details.Length; i < max; i ++)
		{
			Information_Details[i].transform.localScale = Vector3.one;
			iTween.MoveTo(Information_Details[i], iTween.Hash("position", Vector3.zero, "time", 0.25f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "OnMoveComplateScaleOrigin", "oncompletetarget", gameObject));
		}

		Information_Running = true;
	}

	void OnMoveComplateScaleOrigin()
	{
		Information_Check.transform.localScale = Vector3.one;
		for (int i = 0, max = Information_Details.Length; i < max; i ++)
		{
			Information_Details[i].transform.localScale = Vector3.zero;
		}

		Information_Running = false;
	}

	//damage channel
	public void AddDamage(string text, GameObject itsParent, int type, bool effect = false)
	{
	}
}
