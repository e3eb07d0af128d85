/*
 * Enumerates five switch kinds, numbered 0 to 4 in declaration order.
 */
namespace SevenZip.CommandLineParser
{
    public enum SwitchType
    {
        Simple,
        PostMinus,
        LimitedPostString,
        UnLimitedPostString,
        PostChar,
    }
}
