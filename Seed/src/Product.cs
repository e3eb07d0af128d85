using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Product" prefab: the dungeons P0 to P5; the one selected floats higher.
/// </summary>
public class Product : MonoBehaviour
{
	public static Product Instance = null;

	[System.NonSerialized]
	public GameObject SelectFuBen;

	private const int Count = 6;
	private const float RestY = 77f;
	private const float SelectY = 97f;
	private List<GameObject> fuBens = new List<GameObject>();

	void Awake()
	{
		Instance = this;
	}

	public void GetAllFuBenItem()
	{
		fuBens.Clear();
		for (int i = 0; i < Count; i++)
		{
			fuBens.Add(transform.FindChild("P" + i).gameObject);
		}
	}

	public void SetActiveFuben(int index)
	{
		if (SelectFuBen != null)
		{
			SelectFuBen.GetComponent<UpDown>().yoffset = RestY;
		}
		SelectFuBen = fuBens[index];
		SelectFuBen.GetComponent<UpDown>().yoffset = SelectY;
	}
}
