namespace Seed
{
    /// <summary>
    /// One main-screen menu the server has opened: its id, badge count and countdown (-1: none).
    /// </summary>
    class MenuInfo
    {
        public int Id;
        public int Num;
        public int LeftTime;
        public string Function;

        /// <summary>
        /// An empty function name is taken from the menu's table row.
        /// </summary>
        public MenuInfo(int id, int num, int leftTime, string function)
        {
            Id = id;
            Num = num;
            LeftTime = leftTime;
            Function = string.IsNullOrEmpty(function) ? s_menu_info.GetDataById(id).function : function;
        }
    }
}
