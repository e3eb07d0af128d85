/*
 * Runs a horizontal carousel of map cards built from a hidden template. AddMap clones the template
 * and fills a card from the map data and a drop string. SetMap or CleanMaps lays the cards out,
 * with the current card at x 0 and the cards on either side at x ±190, smaller and half
 * transparent. MapMoveLeft and MapMoveRight only arm the isMoving flag. Update then slides the two
 * cards involved each frame until the current card passes ±190, updates mapIndex and calls ShowMap
 * to refresh the buttons and arrows. Widget depths are rebuilt so the card nearest the centre
 * draws on top.
 */
using UnityEngine;
using System.Collections.Generic;
public class CreateRoom : MonoBehaviour {
    public static CreateRoom Instance = null;
    /// <summary>
    /// Index into mapList of the centred card; ShowMap and Update index mapList with it, so it must
    /// stay within the list.
    /// </summary>
    public int mapIndex = 0;  // 正在显示的Maps
    /// <summary>
    /// When true, both move methods return at once, so the carousel cannot be moved.
    /// </summary>
    public bool LockMoving = false;
    public GameObject CopyItem;

    public NGUIButtonEvent MatchButton;
    public NGUIButtonEvent InviteButton;
    public GameObject MatchObject;
    public GameObject InviteObject;
    public UILabel MatchAverageTime;
    public UILabel MatchTime;
    public UILabel MatchTitle;
    public UISprite buttonbg;
    public GameObject LeftArrow;
    public GameObject RightArrow;

    

    void Awake()
    {
        Instance = this;
        // The template is hidden by zero scale rather than deactivation; AddMap gives each clone
        // scale one.
        CopyItem.transform.localScale = Vector3.zero;
        MatchObject.SetActive(false);
    }


    // Use this for initialization
    void Start() {
        
    }

    /// <summary>
    /// Duration in seconds of one card-to-card slide.
    /// </summary>
    private const float MoveCircle = 0.5f;    //切地图时，换的时间差
    /// <summary>
    /// 0 means idle, 1 means cards are sliding left (towards the next map), 2 means they are
    /// sliding right (towards the previous map).
    /// </summary>
    private int isMoving = 0;   //1刚右侧《-左侧   2刚左测》右侧
    /// <summary>
    /// Set when a slide starts and cleared once the depth reorder halfway through the slide has
    /// run.
    /// </summary>
    private bool isAlpha = false;  //渐变
    private Vector3 Moving_dis = new Vector3(0, 0, 0);  //这一帧内，移动的距离
    private Color Moving_color = new Color(1f, 1f, 1f, 1f);
    // Update is called once per frame
    void Update() {
        if (isMoving > 0)
        {
            float temp = 1f;
            // Covers the 190-unit card spacing in MoveCircle seconds: at 60 fps this is 190 ×
            // 0.0167 / 0.5 ≈ 6.3 units per frame, so about 30 frames per slide.
            Moving_dis.x = 190 * Time.deltaTime / MoveCircle;
            if (isMoving == 1)  //向左
            {
                // Moves only the current card and the one to its right; MapMoveLeft guarantees
                // mapIndex + 1 exists.
                for (int i = mapIndex, max = mapIndex + 2; i < max; i++)
                {
                    // Closeness to the centre, taken from the position before this frame's step.
                    // At x 0 it gives scale 1 and alpha 1. At x −95 it gives 0.5, scale 0.9 and
                    // alpha 0.75. At x ±190 it gives scale 0.8 and alpha 0.5.
                    temp = 1 - Mathf.Abs(mapList[i].trans.localPosition.x / 190);
                    mapList[i].trans.localPosition -= Moving_dis;
                    mapList[i].trans.localScale = new Vector3(0.8f + 0.2f * temp, 0.8f + 0.2f * temp, 1f);
                    UIWidget[] widgets = mapList[i].trans.GetComponentsInChildren<UIWidget>();
                    foreach (UIWidget widget in widgets)
                    {
                        Moving_color.a = temp * 0.5f + 0.5f;
                        widget.color = Moving_color;
                    }
                }
                // Once the old card reaches −190, both cards are snapped to exact slots so
                // per-frame overshoot does not build up, then the index advances and the controls
                // refresh.
                if (mapList[mapIndex].trans.localPosition.x <= -190f)
                {
                    mapList[mapIndex].trans.localPosition = new Vector3(-190f, 0, 0);
                    mapList[mapIndex + 1].trans.localPosition = Vector3.zero;
                    mapIndex++;
                    isMoving = 0;
                    ShowMap();
                }
                if (isAlpha)
                {
                    // Halfway through the slide, the depth order is rebuilt so the incoming card
                    // draws above the outgoing one from this point on.
                    if (mapList[mapIndex].trans.localPosition.x <= -95)
                    {
                        isAlpha = false;
                        int temp1 = 0;
                        for (int i = mapIndex + 1, max = mapList.Count; i < max; i++)
                        {
                            UIWidget[] widgets = mapList[i].trans.GetComponentsInChildren<UIWidget>();
                            foreach (UIWidget widget in widgets)
                            {
                                // Each widget's depth is cut to a base of 1 to 10 (a remainder of
                                // 0 becomes 10), then a tier × 10 is added, so depth differences
                                // inside a card must fit in that range. With 5 cards, this loop
                                // gives tiers 5, 4, 3… from mapIndex + 1 rightwards.
                                widget.depth = widget.depth % 10;
                                if (widget.depth == 0) widget.depth = 10;
                                widget.depth += (mapList.Count - temp1) * 10;
                            }
                            GUIModel[] models = mapList[i].trans.GetComponentsInChildren<GUIModel>();
                            foreach (GUIModel model in models)
                            {
                                model.UpCount = 0;
                            }
                            temp1++;
                        }

                        // Cards from 0 up to the current one get tiers 1 to mapIndex + 1, so they
                        // fall below the incoming card on the right.
                        for (int i = 0, max = mapIndex + 1; i < max; i++)
                        {
                            UIWidget[] widgets = mapList[i].trans.GetComponentsInChildren<UIWidget>();
                            foreach (UIWidget widget in widgets)
                            {
                                widget.depth = widget.depth % 10;
                                if (widget.depth == 0) widget.depth = 10;
                                widget.depth += (i + 1) * 10;
                            }
                            GUIModel[] models = mapList[i].trans.GetComponentsInChildren<GUIModel>();
                            foreach (GUIModel model in models)
                            {
                                model.UpCount = 0;
                            }
                        }
                    }
                }
            }
            else if (isMoving == 2)  //向右
            {
                // Mirror of the left slide: moves the current card and the one to its left;
                // MapMoveRight guarantees mapIndex − 1 exists.
                for (int i = mapIndex - 1, max = mapIndex + 1; i < max; i++)
                {
                    temp = 1 - Mathf.Abs(mapList[i].trans.localPosition.x / 190);
                    mapList[i].trans.localPosition += Moving_dis;
                    mapList[i].trans.localScale = new Vector3(0.8f + 0.2f * temp, 0.8f + 0.2f * temp, 1f);
                    UIWidget[] widgets = mapList[i].trans.GetComponentsInChildren<UIWidget>();
                    foreach (UIWidget widget in widgets)
                    {
                        Moving_color.a = temp * 0.5f + 0.5f;
                        widget.color = Moving_color;
                    }
                    GUIModel[] models = mapList[i].trans.GetComponentsInChildren<GUIModel>();
                    foreach (GUIModel model in models)
                    {
                        model.UpCount = 0;
                    }
                }
                // Snaps the old card to +190 and the incoming card to 0, steps the index back and
                // refreshes the controls.
                if (mapList[mapIndex].trans.localPosition.x >= 190f)
                {
                    mapList[mapIndex].trans.localPosition = new Vector3(190, 0, 0);
                    mapList[mapIndex - 1].trans.localPosition = Vector3.zero;
                    mapIndex--;
                    isMoving = 0;
                    ShowMap();
                }
                if (isAlpha)
                {
                    if (mapList[mapIndex].trans.localPosition.x >= 95)
                    {
                        isAlpha = false;
                        int temp1 = 0;
                        // Tiers here run from mapList.Count downwards, starting at the incoming
                        // card (mapIndex − 1) and going rightwards; cards further left keep their
                        // earlier depths.
                        for (int i = mapIndex - 1, max = mapList.Count; i < max; i++)
                        {
                            UIWidget[] widgets = mapList[i].trans.GetComponentsInChildren<UIWidget>();
                            foreach (UIWidget widget in widgets)
                            {
                                widget.depth = widget.depth % 10;
                                if (widget.depth == 0) widget.depth = 10;
                                widget.depth += (mapList.Count - temp1) * 10;
                            }
                            GUIModel[] models = mapList[i].trans.GetComponentsInChildren<GUIModel>();
                            foreach (GUIModel model in models)
                            {
                                model.UpCount = 0;
                            }
                            temp1++;
                        }

                    }

                }
            }
        }
    }

    /// <summary>
    /// One carousel entry: the data passed to AddMap, plus the Transform of its cloned card, which
    /// every layout method moves.
    /// </summary>
    public class MapInfo
    {
        public int mapId;
        public string mapName;
        public string mapIcon;
        public string mapLevel;
        public string mapTimes;
        public string mapStamina;
        public bool isLock;
        public Transform trans;
    }
    /// <summary>
    /// Cards in creation order; a card's position in this list is its carousel slot.
    /// </summary>
    public List<MapInfo> mapList = new List<MapInfo>();

    List<GameObject> effectList = new List<GameObject>();

    /// <summary>
    /// 设置当前显示的map（从0开始）
    /// </summary>
    public void SetMap(int index) {
        // Cards left of index go to −190 and cards right of it go to +190, both at 0.8 scale and
        // half alpha; the chosen card goes to 0 at full size. Y and z are kept.
        for (int index1 = 0, max1 = mapList.Count; index1 < max1;index1++ ) {
            if (index1 < index) {
                mapList[index1].trans.localPosition = new Vector3(-190, mapList[index1].trans.localPosition.y, mapList[index1].trans.localPosition.z);
                mapList[index1].trans.localScale = new Vector3(0.8f, 0.8f, 1);
                UIWidget[] widgets = mapList[index1].trans.GetComponentsInChildren<UIWidget>();
                foreach(UIWidget widget in widgets){
                    widget.color = new Color(1, 1, 1, 0.5f);
                    widget.depth = widget.depth % 10;
                    if (widget.depth == 0) widget.depth = 10;
                    // Depth tier is count minus distance from the centre. For 5 cards and index 2,
                    // cards 0 to 4 get tiers 3, 4, 5, 4 and 3, so nearer cards draw over farther
                    // ones.
                    widget.depth += (max1 - (index - index1)) * 10;
                }
            }else if (index1 > index) {
                mapList[index1].trans.localPosition = new Vector3(190, mapList[index1].trans.localPosition.y, mapList[index1].trans.localPosition.z);
                mapList[index1].trans.localScale = new Vector3(0.8f, 0.8f, 1);
                UIWidget[] widgets = mapList[index1].trans.GetComponentsInChildren<UIWidget>();
                foreach (UIWidget widget in widgets) {
                    widget.color = new Color(1, 1, 1, 0.5f);
                    widget.depth = widget.depth % 10;
                    if (widget.depth == 0) widget.depth = 10;
                    widget.depth += (max1 - (index1 - index)) * 10;
                }
            }else {
                mapList[index1].trans.localPosition = new Vector3(0, mapList[index1].trans.localPosition.y, mapList[index1].trans.localPosition.z);
                mapList[index1].trans.localScale = new Vector3(1, 1, 1); 
                UIWidget[] widgets = mapList[index1].trans.GetComponentsInChildren<UIWidget>();
                foreach (UIWidget widget in widgets) {
                    widget.color = new Color(1, 1, 1, 1);
                    widget.depth = widget.depth % 10;
                    if (widget.depth == 0) widget.depth = 10;
                    widget.depth += max1*10;
                }
            }
        }
        // mapIndex is updated here but ShowMap is not called, so the buttons and arrows are not
        // refreshed by this method.
        mapIndex = index;
    }

    public void AddMap(int mapId,string mapName, string mapIcon, string mapLevel, string Stamina, string times,bool isLock,string drops) {
        // Clones the template under the same parent and resets its scale and position, so the new
        // card starts centred until a layout method moves it.
        GameObject temp = Instantiate(CopyItem) as GameObject;
        temp.transform.parent = CopyItem.transform.parent;
        temp.transform.localScale = new Vector3(1, 1, 1);
        temp.transform.localPosition = Vector3.zero;

        MapInfo mapInfo = new MapInfo();
        mapInfo.mapId = mapId;
        mapInfo.mapName = mapName;
        mapInfo.mapIcon = mapIcon;
        mapInfo.mapLevel = mapLevel;
        mapInfo.mapStamina = Stamina;
        mapInfo.mapTimes = times;
        mapInfo.isLock = isLock;
        mapInfo.trans = temp.transform;

        // The template must contain every child path used below; FindChild returns null for a
        // missing path, and the following GetComponent call then throws.
        mapInfo.trans.FindChild("Name/Name").GetComponent<UILabel>().text = mapName;
        mapInfo.trans.FindChild("image").GetComponent<DynamicTexture>().SetTexture(mapIcon);
        mapInfo.trans.FindChild("details/Lv/Lv").GetComponent<UILabel>().text = mapLevel;
        mapInfo.trans.FindChild("details/Stamina/Lv").GetComponent<UILabel>().text = Stamina;
        mapInfo.trans.FindChild("details/times/Lv").GetComponent<UILabel>().text = times;
        mapInfo.trans.FindChild("lockBG").gameObject.SetActive(isLock);
        if (!string.IsNullOrEmpty(drops)) {
            // Drops are comma-separated triples of tag, background sprite name and icon. Integer
            // division counts only complete triples: "a,b,c,d,e,f" gives 2, so item0 and item1 are
            // filled and item2 is hidden. Entries past the third triple are ignored.
            string[] infos = drops.Split(',');
            for (int i = 0; i < 3; i++ )
            {
                if ((i) >= infos.Length/3)
                {
                    mapInfo.trans.FindChild("details/gifts/item"+i).gameObject.SetActive(false);
                }
                else
                {
                    Transform temp1 = mapInfo.trans.FindChild("details/gifts/item" + i);
                    temp1.GetComponent<NGUIButtonEvent>().Tag = infos[i * 3];
                    temp1.FindChild("bg").GetComponent<UISprite>().spriteName = infos[i * 3 + 1];
                    temp1.FindChild("icon").GetComponent<DynamicTexture>().SetTexture(infos[i * 3 + 2]);
                }
            }
        }
        else
        {
            // An empty or null drop string hides all three gift slots.
            for (int i = 0; i < 3; i++)
            {
                mapInfo.trans.FindChild("details/gifts/item" + i).gameObject.SetActive(false);
            }
        }
        mapList.Add(mapInfo);
    }
    
    /// <summary>
    /// Puts every card after the first at +190 with reduced scale and alpha, adds depth tiers from
    /// count down to 1 on top of the existing depths, then refreshes the controls; mapList must not
    /// be empty.
    /// </summary>
    public void CleanMaps() {
        for (int index = 0,max = mapList.Count; index < max; index++) {
            UIWidget[] widgets = mapList[index].trans.GetComponentsInChildren<UIWidget>();
            if (index > 0) {
                mapList[index].trans.localPosition = new Vector3(190, 0, 0);
                mapList[index].trans.localScale = new Vector3(0.8f, 0.8f, 1);
                foreach (UIWidget widget in widgets) {
                    widget.color = new Color(1, 1, 1, 0.5f);
                }
            }
            foreach (UIWidget widget in widgets)
            {
                widget.depth += (max - index) * 10;
            }
        }
        ShowMap();
    }

    /// <summary>
    /// 获得地图信息
    /// </summary>
    public MapInfo GetMapInfo(int mapId) {
        foreach (MapInfo info in mapList) {
            if (info.mapId == mapId) {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// 统计所有的level覆盖关系
    /// </summary>
    private void CountMaps() {
        // Applies the same side positioning as CleanMaps but sets half alpha on every card,
        // including the first, and changes no depths.
        for (int index = 0, max = mapList.Count; index < max; index++) {
            UIWidget[] widgets = mapList[index].trans.GetComponentsInChildren<UIWidget>();
            if (index > 0) {
                mapList[index].trans.localPosition = new Vector3(190, 0, 0);
                mapList[index].trans.localScale = new Vector3(0.8f, 0.8f, 1);
                foreach (UIWidget widget in widgets) {
                    widget.color = new Color(1, 1, 1, 0.5f);
                }
            }        
            foreach (UIWidget widget in widgets)
            {
                widget.color = new Color(1, 1, 1, 0.5f);
            }
        }
    }

    /// <summary>
    /// 展示map
    /// </summary>
    public void ShowMap() {
        // Throws if mapList is empty or mapIndex is out of range. A locked map disables both match
        // and invite.
        MapInfo temp = mapList[mapIndex];
        MatchButton.ButtonEnable = !temp.isLock;
        InviteButton.ButtonEnable = !temp.isLock;
        LockAllEffect(false);
        LeftArrow.transform.localScale = Vector3.zero;
        RightArrow.transform.localScale = Vector3.zero;
        // Each arrow is shown only when a card exists on its side.
        if (mapIndex > 0)
        {
            LeftArrow.transform.localScale = Vector3.one;
        }
        if (mapIndex < mapList.Count - 1)
        {
            RightArrow.transform.localScale = Vector3.one;
        }

    }
    /// <summary>
    /// 地图向左移动一个Item 
    /// </summary>
    public void MapMoveLeft() {
        // A move request is ignored while a slide is running, so fast repeated drags advance at
        // most one card per slide.
        if (LockMoving) {return;}
        if (isMoving > 0) { return; }
        if (mapIndex < mapList.Count - 1)
        {
            // Only arms the animation; Update does the movement and changes mapIndex when the
            // slide ends.
            isMoving = 1;
            isAlpha = true;
            LockAllEffect(true);
        }
    }
    /// <summary>
    /// 地图向右移动一个Item 
    /// </summary>
    public void MapMoveRight() {
        if (LockMoving) { return; }
        if (isMoving > 0) { return; }
        // Returns without starting a slide when the first card is already centred.
        if (mapIndex > 0)
        {
            isMoving = 2;
            isAlpha = true;
            LockAllEffect(true);
        }
    }


    private void LockAllEffect(bool isLock) 
    {

    }
}
