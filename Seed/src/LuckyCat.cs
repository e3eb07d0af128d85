using UnityEngine;

/// <summary>
/// The view of the "LuckyCat" prefab: the cat's level and experience, the play card buttons and
/// the multiple of the last purchase.
/// </summary>
public class LuckyCat : MonoBehaviour
{
	public static LuckyCat Instance = null;

	public UILabel levelLab;
	public UILabel expLab;
	public GameObject goldBtn;
	public GameObject petBtn;
	public UILabel resultLab;

	void Awake()
	{
		Instance = this;
	}
}
