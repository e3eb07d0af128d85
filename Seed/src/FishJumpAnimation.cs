/*
 * Moves an object along a downward parabola and then destroys it: x advances by Distance every
 * Circle seconds and y is set from x alone as -x²/(2P), all measured from OriginPoint.
 */
using UnityEngine;

public class FishJumpAnimation : MonoBehaviour 
{
    private float goalX;


    public float Circle = 5f;
    public float Distance = 20f;
    
    public float P = 5f;

    public Vector3 OriginPoint = new Vector3(0f, 0f, 0f);

    private bool init = true;
    void Awake()
    {
        // goalX is fixed relative to OriginPoint on the first Update; a negative Distance makes the fish travel left.
        goalX = transform.localPosition.x + Distance;
    }

	// Update is called once per frame
	void Update () 
    {
        // Working relative to OriginPoint puts the top of the curve at OriginPoint; the offset is
        // added back at the end.
        transform.localPosition -= OriginPoint;
        if (init)
        {
            // Recomputed in origin-relative terms, replacing the value set in Awake.
            goalX = transform.localPosition.x + Distance;
            init = false;
        }
        if ((Distance > 0f && goalX > transform.localPosition.x) || ((Distance < 0f && goalX < transform.localPosition.x)))
        {
            // Distance 20 and Circle 5 give 4 units per second, so the trip lasts about 5 seconds.
            transform.localPosition += new Vector3(Distance * Time.deltaTime/Circle, 0f,0f);
            // With P 5 and relative x 10, y becomes -10; the previous y and z are discarded.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.x * transform.localPosition.x / (-2f * P), 0f);
            if ((Distance > 0f && transform.localPosition.x >= goalX) || ((Distance < 0f && transform.localPosition.x <= goalX)))
            {
                Destroy(gameObject);
            }
        }

        transform.localPosition += OriginPoint;
	}
}
