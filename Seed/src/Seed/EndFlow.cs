namespace Seed
{
    /// <summary>
    /// The last step on the way out: it clears the login state so that a new start begins at the
    /// login screen.
    /// </summary>
    class EndFlow
    {
        public void Shutdown()
        {
            SysDef.Account_Token = null;
            SysDef.Role_Id = 0;
        }
    }
}
