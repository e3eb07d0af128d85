/*
 * Each frame, including in edit mode, copies the assigned light's forward direction into the
 * _WorldLightDir vector of the sibling WaterBase's shared material, fetching WaterBase again if
 * the reference was lost.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof (WaterBase))]
public class SpecularLighting : MonoBehaviour
{
    public Transform specularLight;
    WaterBase m_WaterBase;

    public void Start()
    {
        m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
    }

    public void Update()
    {
        if (!m_WaterBase)
        {
            m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
        }

        if (specularLight && m_WaterBase.sharedMaterial)
        {
            m_WaterBase.sharedMaterial.SetVector("_WorldLightDir", specularLight.transform.forward);
        }
    }
} 
