/*
 * Lays out nine footstep sprites along the line through Point1 and Point2 by copying Point1 for
 * each, then destroys both template points so only the copies, exposed through Footsteps, remain.
 */
using System.Collections.Generic;
using UnityEngine;

public class SamsaraFloorFunction : MonoBehaviour
{
    public Transform Point1;
    public Transform Point2;
    private List<UISprite> footsteps = new List<UISprite>();
    public List<UISprite> Footsteps { get { return footsteps; } }

    public void Init()
    {
        float k = (this.Point2.localPosition.y - this.Point1.localPosition.y) / (this.Point2.localPosition.x - this.Point1.localPosition.x);
        float step = this.Point1.localPosition.x - this.Point2.localPosition.x;
        for (int i = 0; i < 9; i++)
        {
            GameObject item = Instantiate(this.Point1.gameObject) as GameObject;
            item.transform.parent = this.Point1.transform.parent;
            item.transform.localScale = new Vector3(1, 1, 1);
            // Copy i sits at Point1 plus i times the Point1-to-Point2 offset: Point1 (0,0) and
            // Point2 (20,10) give step -20 and slope 0.5, so copy 2 lands at (40,20).
            float X = this.Point1.localPosition.x - step * i;
            float Y = k * (X - this.Point1.localPosition.x) + this.Point1.localPosition.y;
            item.transform.localPosition = new Vector3(X, Y, 0);
            footsteps.Add(item.GetComponent<UISprite>());
        }
        footsteps[footsteps.Count - 1].depth -= 2;
        GameObject.Destroy(Point1.gameObject);
        GameObject.Destroy(Point2.gameObject);
    }
}
