/*
 * Shows a floating number as a mesh of quads that sample a texture atlas. Init builds the quads
 * for a type and a digit string, then calls Begin. Begin sets the scale for that type and a random
 * start offset and starts the run. Update then moves the object up, then down, and finally passes
 * it to the game's resource manager for removal. The atlas is read as rows 0.25 high, one per
 * type, and columns 0.1 wide, one per digit.
 */
using UnityEngine;

public class Damage : MonoBehaviour
{
    public bool effect;
    //移动频率
    float moveSpeedYUp = 4f, moveSpeedYDown = 15f, moveX = 2f;
    bool isRun = false;
    Mesh mMesh;
    MeshFilter mFilter;
    int beginPosx;
    int mType;
    float lifecircleB = 0.3f;
    float lifecircleUp = 0.45f;
    /// <summary>
    /// Starts large so Update does nothing until Begin resets both timers to zero.
    /// </summary>
    float lifecircle = 100f;
    float lifecircleDown = 100f;
    float moveY = 0;
    float recordMoveX = 0;
    Vector3 speed = new Vector3(0f, 4f, 0f);
    Vector3 speedDown = new Vector3(0f, 4f, 0f);
    /// <summary>
    /// Scratch buffers refilled by FormatNum on each multi-digit Init.
    /// </summary>
    BetterList<Vector3> verts = new BetterList<Vector3>();
    BetterList<Vector2> uvs = new BetterList<Vector2>();

    public bool isPowerUp = false;
    /// <summary>
    /// 开始
    /// </summary>
    public void Begin()
    {
        // Scale per type, doubled when isPowerUp is set; other type values keep the current scale.
        switch (mType)
        {
            case 0:
                gameObject.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
                if (isPowerUp == true)
                    gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                break;
            case 3:
                gameObject.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
                if (isPowerUp == true)
                    gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                break;
            case 1:
            case 2:
                gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                if (isPowerUp == true)
                    gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                break;
        }

        // t is in −1 to 1. A negative t negates the moveX field itself and uses −t, so the start y
        // is never negative. The x and z start at t / 3.
        float t = UnityEngine.Random.Range(-1f, 1f);
        if (t < 0)
        {
            moveX = -moveX;
            moveY = -t;
        }
        else
            moveY = t;

        recordMoveX = t / 3;
        transform.localPosition = new Vector3(recordMoveX, moveY, recordMoveX);
        lifecircle = 0;
        lifecircleDown = 0;
        isRun = true;
    }
    /// <summary>
    /// 生成顶点顺序
    /// </summary>
    int[] GenerateCachedIndexBuffer(int vertexCount, int indexCount)
    {
        // Two triangles per quad, (i, i+1, i+2) and (i+2, i+3, i), matching the bottom-left,
        // top-left, top-right, bottom-right vertex order FormatNum uses.
        int[] indices = new int[indexCount];
        int index = 0;
        for (int i = 0; i < vertexCount; i += 4)
        {
            indices[index++] = i;
            indices[index++] = i + 1;
            indices[index++] = i + 2;
            indices[index++] = i + 2;
            indices[index++] = i + 3;
            indices[index++] = i;
        }
        return indices;
    }

    public void Init(int type, string  val)
    {
        //初始化 创建网格模型
        if (mMesh != null)
            Destroy(mMesh);
        mMesh = new Mesh();
        mFilter = gameObject.GetComponent<MeshFilter>();
        mFilter.mesh = mMesh;
        mType = type;
        int mSubNum = 4;

        switch (type)
        {
            // Type 0 is one fixed 6 × 2 quad sampling u 0 to 0.3 and v 0 to 0.25 of the atlas.
            case 0:
                //PowerUp牵制爆裂效果
                mMesh.vertices = new Vector3[]
                {
                    new Vector3(-3, -1, 0), new Vector3(-3, 1, 0),
                    new Vector3(3, 1, 0), new Vector3(3, -1, 0)
                };
                mMesh.uv = new Vector2[]
                {
                    new Vector2(0, 0f), new Vector2(0, 0.25f),
                    new Vector2(0.3f, 0.25f), new Vector2(0.3f, 0f)
                };
                break;
            case 1:
            case 2:
            case 3:
                verts.Clear();
                uvs.Clear();
                // Each character must be a decimal digit, or int.Parse throws. For type 1 and
                // "25": beginPosx is −2, the quads span x −2 to −1 and −1 to 0, and mSubNum is 8.
                int len = val.Length;
                beginPosx = -len;
                mSubNum = len * 4;
                for (int i = 0; i < len; i++)
                {
                    FormatNum(type, i, int.Parse(val[i].ToString()));
                }
                mMesh.vertices = verts.ToArray();
                mMesh.uv = uvs.ToArray();
        
                break;
        }

        // Six indices per four vertices: 8 vertices give (8 >> 1) × 3 = 12 indices, so two quads.
        int indexNum = (mSubNum >> 1) * 3;
        int[] mIndex = GenerateCachedIndexBuffer(mSubNum, indexNum);
        mMesh.triangles = mIndex;

        Begin();
    }

    void FormatNum(int type,int index, int num)
    {
        verts.Add(new Vector3(beginPosx + index * 1, -1, 0));
        verts.Add(new Vector3(beginPosx + index * 1, 1, 0));
        verts.Add(new Vector3(beginPosx + (index + 1) * 1, 1, 0));
        verts.Add(new Vector3(beginPosx + (index + 1) * 1, -1, 0));

        // The digit picks the column and the type picks the row: digit 2 with type 1 samples u 0.2
        // to 0.3 and v 0.25 to 0.5.
        uvs.Add(new Vector2(0.1f * num, 0.25f * type));
        uvs.Add(new Vector2(0.1f * num, 0.25f * (type + 1)));
        uvs.Add(new Vector2(0.1f * (num + 1), 0.25f * (type + 1)));
        uvs.Add(new Vector2(0.1f * (num + 1), 0.25f * type));
    }
    void Update()
    {
        if (isRun)
        {
            // Rise phase, lasting 0.45 s.
            if (lifecircle < lifecircleUp)
            {
                lifecircle += Time.deltaTime;
                //加速上升
                float vy = (moveSpeedYUp * lifecircleUp - 12 * moveSpeedYUp * lifecircle * lifecircle) * Time.deltaTime;
                moveY += vy;
                recordMoveX += moveX * Time.deltaTime;
                speed = new Vector3(recordMoveX, moveY, recordMoveX);
                transform.localPosition = speed;
            }
            else if (lifecircleDown < lifecircleB)
            {
                // Fall phase, lasting 0.3 s. The drop below moveY is 15 × d × (0.3 + d), which
                // reaches 2.7 units at d = 0.3.
                lifecircleDown += Time.deltaTime;
                //减速下降

                float vdy = 0f;
                if (moveY >= 0)
                    vdy = moveY - moveSpeedYDown * lifecircleDown * (lifecircleB + lifecircleDown);
                else
                    vdy = moveY - moveSpeedYDown * lifecircleDown * (lifecircleB + lifecircleDown);
                recordMoveX += moveX * Time.deltaTime;
                speed = new Vector3(recordMoveX, vdy, recordMoveX);
                transform.localPosition = speed;
            }
            else
            {
                // Stops the run before handing the object to the resource manager, so later frames
                // do not repeat the removal.
                isRun = false;
                Seed.App.game.resMgr.Destory(gameObject, false, true);
            }
        }
    }

    void OnComplete()
    {
        // Tweens the local scale to 0.42 / 0.42 / 0.5 over 0.1 s.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.42f, 0.42f, 0.5f), "time", 0.1f, "islocal", true));
    }
}
