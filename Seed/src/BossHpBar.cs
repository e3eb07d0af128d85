using UnityEngine;

/// <summary>
/// A boss's health in three bars over one another (red, orange, green from the bottom), with the
/// boss's name, level and the bars left.
/// </summary>
public class BossHpBar : MonoBehaviour
{
	public UILabel bossname;
	public UILabel lvl;
	public UILabel count;
	public UISprite yellowbar;
	public UISprite redbar;
	public UISprite orangebar;
	public UISprite greenbar;
}
