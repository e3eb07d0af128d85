using UnityEngine;

/// <summary>
/// The view of the "Vip" prefab: level, experience, the page shown and its gift buttons.
/// </summary>
public class Vip : MonoBehaviour
{
	public static Vip Instance = null;

	public UILabel levelLab;
	public UILabel expLab;
	public UILabel pageLab;
	public GameObject receiveBtn;
	public GameObject receivedBtn;
	public GameObject cantReceiveBtn;

	void Awake()
	{
		Instance = this;
	}
}
