/*
 * Confirmation box whose message and button captions are set through Initialize and which is
 * reached through a static Instance.
 */
using UnityEngine;

public class TipBoxView : MonoBehaviour
{
	public UILabel lblText;
	public UILabel lblCancel;
	public UILabel lblConfirm;
	
	
	private static TipBoxView instance = null;
	public static TipBoxView Instance { get { return instance; } }
	
	void Awake()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		// Cleared on destroy, so Instance is null once the box is gone.
		instance = null;
	}
	
	public void Initialize(string text, string cancelButton, string confirmButton)
	{
		lblText.text = text;
		lblCancel.text = cancelButton;
		lblConfirm.text = confirmButton;
	}
}
