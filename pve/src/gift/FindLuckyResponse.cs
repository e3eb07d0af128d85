/*
 * Reply for a lucky request: it carries an int type, two activity flags, the luckys string, a
 * 64-bit time, an int number and a free_state flag, on tags 1 to 7.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    /// <summary>
    /// luckys is a JSON array of activity descriptions.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindLuckyResponse")]
    public class FindLuckyResponse : global::ProtoBuf.IExtensible
    {
        public FindLuckyResponse() {}

        /// <summary>
        /// Plain varint under tag 1; 0 equals the DefaultValue and is skipped.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// equip_activity, pet_activity and free_state are bools written as varint 0 or 1; false
        /// matches their DefaultValue and never reaches the wire, so only the flags that are true
        /// are sent.
        /// </summary>
        private bool _equip_activity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool equip_activity
        {
            get { return _equip_activity; }
            set { _equip_activity = value; }
        }
        private bool _pet_activity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool pet_activity
        {
            get { return _pet_activity; }
            set { _pet_activity = value; }
        }
        /// <summary>
        /// Starts as the empty string; an empty value equals the DefaultValue and is skipped, so a
        /// reader gets the empty string back, which is not a JSON array and has to be handled
        /// before parsing.
        /// </summary>
        private string _luckys = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"luckys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string luckys
        {
            get { return _luckys; }
            set { _luckys = value; }
        }
        /// <summary>
        /// A long, written as a 64-bit varint under tag 5; 0 is skipped, and 300 goes out as 0x28
        /// 0xAC 0x02.
        /// </summary>
        private long _time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// number uses tag 6, key byte 0x30, and like the other ints it is skipped at 0.
        /// </summary>
        private int _number;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private bool _free_state;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"free_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool free_state
        {
            get { return _free_state; }
            set { _free_state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
