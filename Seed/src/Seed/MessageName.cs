namespace Seed
{
    /// <summary>
    /// Ids of the texts shown when a sign-in field is left empty or does not match.
    /// </summary>
    internal class MessageName
    {
        public const int MessageName_EnterUserName = 900001;
        public const int MessageName_EnterPassword = 900002;
        public const int MessageName_EnterRePassword = 900003;
        public const int MessageName_RegisterError = 900004;
        public const int MessageName_EnterRoleName = 900005;
    }
}
