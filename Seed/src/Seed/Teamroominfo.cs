/*
 * Plain data holder for one team room entry, filled once through its constructor and read through
 * public fields.
 */
namespace Seed
{
    class Teamroominfo
    {
        public long room_id; // 队伍id
        public string icon; // 头像icon
        public string nick_name; // 队长昵称
        public int level; // 队长等级
        public int player_num; // 队伍已有人数
        public int roomSize; //队伍容量
        public bool canAdd; // 是否可加入队伍
    

        /// <summary>
        /// Copies each argument into the field of the same name, without checks.
        /// </summary>
        public Teamroominfo(long _room_id, string _icon, string _nick_name, int _level, int _player_num, int _roomSize, bool _canAdd)
        {
            this.room_id = _room_id;
            this.icon = _icon;
            this.nick_name = _nick_name;
            this.level = _level;
            this.player_num = _player_num;
            this.roomSize = _roomSize;
            this.canAdd = _canAdd;
        }

    }
}
