using UnityEngine;

/// <summary>
/// The water's shared material and its look for each camera that draws a tile of it.
/// </summary>
[ExecuteInEditMode]
public class WaterBase : MonoBehaviour
{
    public Material sharedMaterial;

    /// <summary>
    /// A water tile is about to be drawn by currentCam; the water takes that camera's position for
    /// its shine.
    /// </summary>
    public void WaterTileBeingRendered(Transform tr, Camera currentCam)
    {
        if (currentCam != null && sharedMaterial != null)
        {
            Vector3 pos = currentCam.transform.position;
            sharedMaterial.SetVector("_WorldSpaceCameraPos", new Vector4(pos.x, pos.y, pos.z, 1));
        }
    }
}
