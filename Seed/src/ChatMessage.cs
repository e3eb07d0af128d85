/*
 * Shows one chat line and lays clickable areas over parts of its text. SetInfo fills the channel
 * and VIP sprites and the text, and stores the label height for the scroll view. AddEvent queues
 * LabelEvent ranges, given as character indices with an event string. Update waits until the label
 * reports MStarted, then runs StartAddEvent once. StartAddEvent reads the label's generated glyph
 * vertices and places ChatMessageEvent clones of copyItem over each range.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChatMessage : MonoBehaviour {

    public UISprite typeSpr;
    public UISprite vip;
    public UILabel messageLab;
    public int height;
    public GameObject copyItem;
    bool started;

    int fontSize = 18;

    List<LabelEvent> startEventLsit = new List<LabelEvent>();  

    public class LabelEvent
    {
        public int beginCharId;
        public int endCharId;
        public string eventInfo = string.Empty;
    }

    public void SetInfo(string typeName,string vipName,string message)
    {
        typeSpr.spriteName = typeName;
        // An empty VIP name hides the badge by zero scale.
        if(!string.IsNullOrEmpty(vipName))
        {
            vip.spriteName = vipName;
            vip.transform.localScale = Vector3.one;
        }
        else
        {
            vip.transform.localScale = Vector3.zero;
        }
        messageLab.text = message;

        height = messageLab.height;       
    }

    public void AddEvent(List<LabelEvent> list)
    {
        for(int i = 0;i< list.Count ;i++)
        {
            startEventLsit.Add(list[i]);
        }
    }

    void Update()
    {
        // started guards a one-time run; hit areas are built only after the label has produced its
        // geometry.
        if (started)
        {
            return;
        }
        if (!messageLab.MStarted)
        {
            return;
        }

        StartAddEvent();
        started = true;
    }

    void StartAddEvent()
    {
        if(startEventLsit.Count == 0)
        {
            return;
        }
        if(string.IsNullOrEmpty(messageLab.text))
        {
            return;
        }

        BetterList<Vector3> verts = new BetterList<Vector3>();
        BetterList<Vector2> uvs = new BetterList<Vector2>();
        BetterList<Color32> cols = new BetterList<Color32>();


        // The indexing takes four vertices per glyph, so character n's quad occupies entries n*4
        // to n*4+3. The begin corners come from the begin character and the end corners from the
        // end character.
        messageLab.OnFill(verts, uvs, cols);
        Vector3[] vectorArray = verts.ToArray();        

        for (int i = 0; i < startEventLsit.Count; i++)
        {
            Vector3 start1 = vectorArray[startEventLsit[i].beginCharId * 4 + 1];
            Vector3 start2 = vectorArray[startEventLsit[i].beginCharId * 4 + 2];

            Vector3 mid1 = vectorArray[startEventLsit[i].endCharId * 4 + 3];
            Vector3 mid2 = vectorArray[startEventLsit[i].endCharId * 4];


            // When the end corner is past the begin corner on both axes, one box covers the range,
            // placed at start2 and sized by the difference between them.
            if (start1.x < mid1.x && start1.y < mid1.y)
            {
                
                GameObject item = (GameObject)GameObject.Instantiate(copyItem);

                item.transform.parent = messageLab.transform;
                item.transform.localScale = Vector3.one;
                
                item.transform.localPosition = start2;

                ChatMessageEvent scripts = item.GetComponent<ChatMessageEvent>();
                scripts.SetInfo(mid1.x - start1.x, mid1.y - start1.y, startEventLsit[i].eventInfo);               
            }
            else
            {
               

                // Otherwise the range is split: one box runs from the begin corner to the label's
                // right edge, and another runs from the left edge (x 0) at the end character's
                // height out to mid1.x.
                GameObject item = (GameObject)GameObject.Instantiate(copyItem);

                item.transform.parent = messageLab.transform;
                item.transform.localScale = Vector3.one;

                item.transform.localPosition = start2;

                ChatMessageEvent scripts = item.GetComponent<ChatMessageEvent>();
                scripts.SetInfo(messageLab.width - start1.x, start2.y - start1.y, startEventLsit[i].eventInfo);

                GameObject item2 = (GameObject)GameObject.Instantiate(copyItem);
                item2.transform.parent = messageLab.transform;
                item2.transform.localScale = Vector3.one;

                item2.transform.localPosition = new Vector3(0f, mid1.y, 0f);

                ChatMessageEvent scripts2 = item2.GetComponent<ChatMessageEvent>();
                scripts2.SetInfo(mid1.x, mid1.y - mid2.y, startEventLsit[i].eventInfo);

                // A third, full-width box, placed at start1.y and spanning down to the end
                // character, is added only when that vertical gap is at most fontSize (18).
                if (start1.y - mid1.y <= fontSize)
                {
                    GameObject item3 = (GameObject)GameObject.Instantiate(copyItem);

                    item3.transform.parent = messageLab.transform;
                    item3.transform.localScale = Vector3.one;

                    item3.transform.localPosition = new Vector3(0f, start1.y, 0f);

                    ChatMessageEvent scripts3 = item3.GetComponent<ChatMessageEvent>();
                    scripts3.SetInfo(messageLab.width, start1.y - mid1.y, startEventLsit[i].eventInfo);

                }             

            }            
        }
    }
}
