namespace Seed
{
    /// <summary>
    /// Ids of the sign-in screens' texts in s_multi_language.
    /// </summary>
    internal class LangTypes
    {
        public const int STR_CONNECT_TO_NET_ERROR = 900101;
        public const int STR_DEVICEIDNULLTIP = 900102;
        public const int STR_HAO_QU = 900103;
        public const int STR_Inherit_Success = 900104;
        public const int STR_DELETE_ROLE = 900105;
        public const int STR_PASSWORD_SAVED = 900106;
        // The 4 careers' names, one after the other.
        public const int STR_CAREER_NAME = 900111;
    }
}
