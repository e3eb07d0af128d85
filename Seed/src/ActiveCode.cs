using UnityEngine;

/// <summary>
/// The view of the "ActiveCode" prefab: the field of the gift code.
/// </summary>
public class ActiveCode : MonoBehaviour
{
	public static ActiveCode Instance = null;

	public UIInput input;

	void Awake()
	{
		Instance = this;
	}
}
