using UnityEngine;

/// <summary>
/// The management tab of the own-guild screen: the members and the players asking to join.
/// </summary>
public class MyGuildManage : MonoBehaviour
{
	public static MyGuildManage Instance = null;

	public MyGuildMember member;
	public MyGuildList apply;

	void Awake()
	{
		Instance = this;
	}
}
