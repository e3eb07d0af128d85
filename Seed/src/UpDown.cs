using UnityEngine;

/// <summary>
/// Floats its object up and down around the height yoffset.
/// </summary>
public class UpDown : MonoBehaviour
{
	public float yoffset;
	public float range = 5f;
	public float speed = 2f;

	void Update()
	{
		Vector3 pos = transform.localPosition;
		pos.y = yoffset + Mathf.Sin(Time.time * speed) * range;
		transform.localPosition = pos;
	}
}
