/*
 * One scrolling reel: while isStart is set, each frame drags its scroll view, fast while startTime
 * is above 2.5 (from a default of 5) and then slowly until the target slot lines up, after which
 * it stops, snaps and bumps the shared LuckyRunner status.
 */
using UnityEngine;

/// <summary>
/// 跑马灯一行
/// create:2015/1/16 11:35
/// </summary>
public class RunnerLine : MonoBehaviour {
    public Transform curTra;
    public ScrollViewController svCtl;
    public bool isStart = true;
    public float startTime = 5;
    public string targetNum = "0";
    public float endTime = 0;

    void Update() {
        if (isStart) {
            // targetNum is parsed every frame, so it must hold an integer string while running.
            StartRunner(int.Parse(targetNum));
        }
      
    }

    public void StartRunner(int num) {
        startTime -= Time.deltaTime;
        if (startTime > 2.5f) {
            svCtl.OnDrag(new Vector2(0, -18));
        } else {
            if(svCtl.getTargetPositionNumber()==num){
                isStart = false;
                svCtl.setTargetPositionNumber(num);
                LuckyRunner.Instance.status++;
            }else{
                svCtl.OnDrag(new Vector2(0, -5));
            }
            
        }
    }

    public void SetCurTra(bool isCurTra) {
        if (isCurTra) {
            //此时赋值为1正常大小
            curTra.localScale = Vector3.one;
        } else {
            //此时赋值为0或更小均为隐藏
            curTra.localScale =Vector3.zero;
        }
    }

}
