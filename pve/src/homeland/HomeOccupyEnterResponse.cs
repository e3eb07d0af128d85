/*
 * Defines a protobuf contract listing self_pets and target_pets as HomePetInfo entries (tags 1 and
 * 2), plus target_name and time_leave. Both lists are readonly and are appended to on
 * deserialization. The two scalar fields are dropped when they are empty or 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    /// <summary>
    /// time_leave: seconds of guarding left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeOccupyEnterResponse")]
    public class HomeOccupyEnterResponse : global::ProtoBuf.IExtensible
    {
        public HomeOccupyEnterResponse() {}

        private readonly global::System.Collections.Generic.List<HomePetInfo> _self_pets = new global::System.Collections.Generic.List<HomePetInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"self_pets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HomePetInfo> self_pets
        {
            get { return _self_pets; }
        }
        /// <summary>
        /// target_pets is filled independently of self_pets, and nothing here ties the two lists to
        /// the same length or order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HomePetInfo> _target_pets = new global::System.Collections.Generic.List<HomePetInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"target_pets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HomePetInfo> target_pets
        {
            get { return _target_pets; }
        }
        private string _target_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string target_name
        {
            get { return _target_name; }
            set { _target_name = value; }
        }
        /// <summary>
        /// Sent as an int varint: 0 is not written and reads back as 0, and a negative value still
        /// round-trips but takes ten bytes.
        /// </summary>
        private int _time_leave;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time_leave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time_leave
        {
            get { return _time_leave; }
            set { _time_leave = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
