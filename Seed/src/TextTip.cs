/*
 * Singleton that fills TextAnim's labels with four strings and holds the callback that TextAnim
 * invokes when its sequence ends.
 */
using UnityEngine;

public class TextTip : MonoBehaviour
{
	public TextAnim anim;
	public FinishEvent finishEventCallBack;

	public delegate void FinishEvent();

	public static TextTip Instance = null;
	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
	}

	void Update()
	{
		
	}
	
	public void SetContent(string str1, string str2, string str3, string str4)
	{
		anim.gameObject.SetActive(true);
		// SetContent writes exactly four labels, so anim.labels needs at least four entries.
		anim.labels[0].text = str1;
        anim.labels[1].text = str2;
        anim.labels[2].text = str3;
        anim.labels[3].text = str4;
	}
}
