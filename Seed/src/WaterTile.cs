/*
 * Each time this object is about to render, passes its transform and the current camera to a
 * PlanarReflection and a WaterBase so they can prepare for that camera; this also runs in edit
 * mode. Start fills any reference left unassigned, and each callback is skipped while its
 * reference is missing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour 
{
	public PlanarReflection reflection; //PlanarReflection的引用
	public WaterBase waterBase; //WaterBase的引用

    public void Start()
    {
        AcquireComponents();
    }

    /// <summary>
    /// 获取组建
    /// </summary>
    void AcquireComponents()
    {
        //获取父对象上脚本组建
        if (!reflection)
        {
            // When a parent exists, only the parent is searched, so a component on this object
            // itself is not picked up.
            if (transform.parent)
                reflection = transform.parent.GetComponent<PlanarReflection>();
            else
                reflection = transform.GetComponent<PlanarReflection>();  
        }

        if (!waterBase)
        {
            if (transform.parent)
                waterBase = transform.parent.GetComponent<WaterBase>();
            else
                waterBase = transform.GetComponent<WaterBase>();
        }
    }

    /// <summary>
    /// 当对象渲染前调用
    /// </summary>
    public void OnWillRenderObject()
    {
        if (reflection)
            reflection.WaterTileBeingRendered(transform, Camera.current);
        if (waterBase)
            waterBase.WaterTileBeingRendered(transform, Camera.current);
    }
} 
