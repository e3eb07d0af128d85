// Stand-in for the NGUI UI kit: its helpers (NGUITools, NGUIMath, RealTime) and BetterList.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }

    public static void SetActive(GameObject go, bool state) { if (go) go.SetActive(state); }

    /// <summary>The T on go or on the nearest of its parents that has one.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go == null ? null : go.GetComponentInParent<T>();
    }
}

public static class NGUIMath
{
    /// <summary>Bounds, in relativeTo's space, of the widgets under content (each centred on its object).</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
        {
            for (int i = 0; i < 4; i++)
            {
                Vector3 corner = new Vector3((i < 2 ? -0.5f : 0.5f) * w.width, (i % 2 == 0 ? -0.5f : 0.5f) * w.height, 0f);
                Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corner));
                if (any) b.Encapsulate(p); else { b = new Bounds(p, Vector3.zero); any = true; }
            }
        }
        return b;
    }
}

public class RealTime : MonoBehaviour
{
    /// <summary>Frame time that Time.timeScale does not slow.</summary>
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public class BetterList<T>
{
    readonly List<T> items = new List<T>();

    public void Add(T item) { items.Add(item); }
    public void Clear() { items.Clear(); }
    public T[] ToArray() { return items.ToArray(); }
}
