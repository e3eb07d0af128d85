using UnityEngine;

public class CustomTipAdapter : MonoBehaviour {
	//主界面 设置控件层级
	public UIWidget[] widgets;
	public int depth;
	// Use this for initialization
	void Start () {
		// Sets every listed widget to one fixed depth; MarkAsChanged makes NGUI redraw with the
		// new depth.
		for (int i = 0, max = widgets.Length; i < max; i++) {
			widgets[i].depth = depth;
			widgets[i].MarkAsChanged();
		}
	}

}
