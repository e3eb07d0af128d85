/*
 * A protobuf-net message with three optional integers under tags 1 to 3: a pet id, its combat
 * figure and a change amount.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// combat is the pet's new power and change the amount it moved by.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetCombatResponse")]
    public class PetCombatResponse : global::ProtoBuf.IExtensible
    {
        public PetCombatResponse() {}

        private int _pet_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }
        private int _combat;
        /// <summary>
        /// combat and change are sent as separate fields, and the class does not derive one from
        /// the other. A reader who wants the earlier figure computes combat minus change; for
        /// example, 1200 and 150 give 1050.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }
        private int _change;
        /// <summary>
        /// change can be negative, and as a TwosComplement varint a negative value takes ten bytes.
        /// A change of 0 is omitted and decodes as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int change
        {
            get { return _change; }
            set { _change = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
