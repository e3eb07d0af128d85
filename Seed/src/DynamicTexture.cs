using UnityEngine;

/// <summary>
/// Shows a texture on this object's UITexture: one loaded by name (an empty name clears it) or
/// one given as it is.
/// </summary>
public class DynamicTexture : MonoBehaviour
{
    private string textureName = string.Empty;

    public string TextureName
    {
        get { return textureName; }
    }

    public void SetTexture(string name)
    {
        SetTexture(string.IsNullOrEmpty(name) ? null : Resources.Load(name, typeof(Texture)) as Texture);
        textureName = name;
    }

    public void SetTexture(Texture texture)
    {
        textureName = texture == null ? string.Empty : texture.name;
        GetComponent<UITexture>().mainTexture = texture;
    }
}
