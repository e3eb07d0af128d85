/// <summary>
/// The description row a recharge tile shows under its price.
/// </summary>
public enum DESCTYPE
{
	NONE = 0,
	COINPACKAGE = 1,
	COINPACKAGE_FIRST = 2,
	MONTHCARD = 3,
	MONTHCARD_LEFTDAY = 4,
}
