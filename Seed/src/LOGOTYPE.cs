/// <summary>
/// The badge on a recharge tile.
/// </summary>
public enum LOGOTYPE
{
	NONE = 0,
	DISCOUNT = 1,
	DOUBLE = 2,
}
