using UnityEngine;

/// <summary>
/// Mirrors the scene in the water's plane for each camera that draws a tile of the water.
/// </summary>
[ExecuteInEditMode]
public class PlanarReflection : MonoBehaviour
{
    /// <summary>
    /// The camera that draws the mirror image: currentCam turned over the water's plane.
    /// </summary>
    public Camera reflectionCamera;

    public void WaterTileBeingRendered(Transform tr, Camera currentCam)
    {
        if (currentCam == null)
        {
            return;
        }
        if (reflectionCamera == null)
        {
            reflectionCamera = new GameObject("ReflectionCamera").AddComponent<Camera>();
            reflectionCamera.enabled = false;
        }
        Vector3 pos = currentCam.transform.position;
        float plane = tr.position.y;
        reflectionCamera.transform.position = new Vector3(pos.x, 2 * plane - pos.y, pos.z);
        Vector3 euler = currentCam.transform.eulerAngles;
        reflectionCamera.transform.eulerAngles = new Vector3(-euler.x, euler.y, euler.z);
        reflectionCamera.fieldOfView = currentCam.fieldOfView;
    }
}
