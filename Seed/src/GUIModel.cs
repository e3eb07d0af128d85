/*
 * Draws the renderers and particle renderers under this object on top of an NGUI sprite by setting
 * every one of their materials to the sprite's draw-call render queue plus 3000, searching
 * inactive children too.
 */
using UnityEngine;

public class GUIModel : MonoBehaviour
{
    public UISprite spriteDraw;
    private int upCount = 0;
    public int UpCount
    {
        get { return upCount; }
        set { upCount = value; }
    }
	void Awake ()
    {
        
	}
	void Start ()
    {

	}
	// Update is called once per frame
	void Update ()
    {
        // Update stops after four passes (upCount 0 through 3). A frame where the sprite or its
        // draw call is missing returns before the increment, so those frames keep retrying until a
        // draw call exists. The UpCount setter lets other code reset the counter to apply the
        // queues again.
        if (upCount > 3)
        {
            return;
        }
	    if(spriteDraw==null||spriteDraw.drawCall==null)
        {
            return;
        }
        Renderer[] renderers = transform.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].renderer.material.renderQueue = spriteDraw.drawCall.renderQueue + 3000;
        }
        ParticleRenderer[] particleRenderers = transform.GetComponentsInChildren<ParticleRenderer>(true);
        for (int i = 0; i < particleRenderers.Length; i++)
        {
            for (int j = 0; j < particleRenderers[i].materials.Length;j++ )
            {
                particleRenderers[i].materials[j].renderQueue = spriteDraw.drawCall.renderQueue + 3000;
            }
        }

        upCount += 1;
	}
}
