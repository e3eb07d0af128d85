/*
 * Singleton that exposes two title labels and a check button.
 */
using UnityEngine;

public class ResetMedicine : MonoBehaviour {

	public UILabel Title1;
	public UILabel Title2;
	
	public CheckBtnEvent Check;
	
	public static ResetMedicine Instance = null;
	void Awake () {
		Instance = this;
	}
}
