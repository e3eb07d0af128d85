/*
 * Writes renderQueue into the renderer's shared material each frame; with runOnlyOnce in play mode
 * it disables itself during the Start call.
 */
using UnityEngine;

public class SZUIRenderQueue : MonoBehaviour
{
	public bool runOnlyOnce = false;
    public int renderQueue = 3000;

    void Start()
    {   
        Update();
    }

    void Update()
    {
	    if (renderer != null && renderer.sharedMaterial != null)
		{
            Debug.Log("-------->");
			renderer.sharedMaterial.renderQueue = renderQueue;
		}
		if(runOnlyOnce && Application.isPlaying)
		{
			enabled = false;
		}
    }
}
