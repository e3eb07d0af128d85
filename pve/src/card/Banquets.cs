/*
 * Sends a BanquetsType, a number and an is_gold flag as a three-field protobuf-net message in the
 * card package. Callers set the three fields and serialize the object, and the reader gets the
 * defaults for anything left unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Banquets")]
    public class Banquets : global::ProtoBuf.IExtensible
    {
        public Banquets() {}

        private BanquetsType _type;
        /// <summary>
        /// The enum has no DefaultValue attribute, unlike the other two fields. A missing tag
        /// leaves its zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BanquetsType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _number;
        /// <summary>
        /// Zero is omitted on write and returned on read when the tag is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private bool _is_gold;
        /// <summary>
        /// Only true produces bytes. False and a missing field both decode as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_gold
        {
            get { return _is_gold; }
            set { _is_gold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
