using UnityEngine;

/// <summary>
/// Turns the object like a page in four iTween steps of time/4 each: tilt to 45° Y with a z lean,
/// turn edge-on at 90°, lean the other way back at 45°, then return to zero. isDrag blocks a new
/// turn until RotateEnd runs at the end of the chain.
/// </summary>
public class UIPage : MonoBehaviour {
	public delegate void TriggerEvent();
	private bool isDrag = false;


	public TriggerEvent triggerEvent;
	//旋转总时间
	public float time = 0.5f;
	//旋转最终偏移
	public float  z = 3;

	public bool CanDrag()
	{
		if (false == isDrag)
		{
			return true;
		}
		return false;
	}

	public void RotateBegin(bool isLeft)
	{
		if (isDrag)
		{
			return;
		}
		isDrag = true;
		PhaseA(isLeft);
	}
	
	private void PhaseA(bool isLeft)
	{
		float _z = z;
		if(isLeft == false)
		{
			_z = -z;
		}
		// Each phase names the next one in oncomplete, so iTween calls them on this GameObject in
		// the order A, B, C, D, RotateEnd.
		iTween.RotateTo(this.gameObject,iTween.Hash(
			"rotation",new Vector3(0,45,_z),
            "islocal",true,
            "time",time / 4,
            "easetype",iTween.EaseType.easeInQuint,
            "oncomplete","PhaseB",
            "onCompleteParams",isLeft));
	}
	
	private void PhaseB(bool isLeft)
	{
		iTween.RotateTo(this.gameObject,iTween.Hash(
			"rotation",new Vector3(0,90,0),
            "islocal",true,
            "time",time / 4,
            "easetype",iTween.EaseType.easeOutQuint,
            "oncomplete","PhaseC",
            "onCompleteParams",isLeft));
	}
	
	private void PhaseC(bool isLeft)
	{
		// The lean mirrors phase A: with z = 3 and isLeft, A leans to +3 and C to -3.
		float _z = z;
		if(isLeft == false)
		{
			_z = -z;
		}
        // Called halfway, with the object turned 90° on Y; triggerEvent must be assigned before
        // RotateBegin because it is invoked directly.
        triggerEvent();
		iTween.RotateTo(this.gameObject,iTween.Hash(
			"rotation",new Vector3(0,45,-_z),
            "islocal",true,
            "time",time / 4,
            "easetype",iTween.EaseType.linear,
            "oncomplete","PhaseD"));
	}
	private void PhaseD()
	{
		iTween.RotateTo(this.gameObject,iTween.Hash(
			"rotation",new Vector3(0,0,0),
            "islocal",true,
            "time",time / 4,
            "easetype",iTween.EaseType.linear,
            "oncomplete","RotateEnd"));
	}
	
	private void RotateEnd()
	{
		isDrag = false;
	}
}
