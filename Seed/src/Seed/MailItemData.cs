namespace Seed
{
    /// <summary>
    /// One attachment of a mail: its reward type, id and count.
    /// </summary>
    class MailItemData
    {
        public int type;
        public int id;
        public int count;
    }
}
