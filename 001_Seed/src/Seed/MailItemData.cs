namespace Seed
{
    /// <summary>
    /// One attachment of a mail: its kind (17 a resource, else an item), id and count.
    /// </summary>
    class MailItemData
    {
        public int type;
        public int id;
        public int count;
    }
}
