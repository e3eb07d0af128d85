/*
 * Once at Start, lays out the mTrans transforms in a row that begins at mBeginPos and runs to the
 * left, each one step of mSpace plus mWidth.
 */
using UnityEngine;

public class MainCityLayerBtn : MonoBehaviour {

    public Vector3 mBeginPos;

    public float mSpace;
    public float mWidth;
    public Transform[] mTrans;


    void Start ()
    {
        float offset_x = mSpace + mWidth;
        Vector3 pos = mBeginPos;

        foreach (Transform tran in mTrans)
        {
            tran.localPosition = pos;
            // With mSpace 10 and mWidth 80, the x values are begin, begin - 90, begin - 180, and
            // so on.
            pos.x -= offset_x;
        }

    }

    void Update()
    {
    }
}
