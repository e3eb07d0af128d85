/*
 * Defines a protobuf contract for one pet, reused by the occupy responses: int pet_id, qulity and
 * combat (tags 1 to 3) and a HomePetStatus under tag 4. The three ints carry a DefaultValue of 0
 * and are skipped when zero, so a pet with id 0 sends no id at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomePetInfo")]
    public class HomePetInfo : global::ProtoBuf.IExtensible
    {
        public HomePetInfo() {}

        private int _pet_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }
        /// <summary>
        /// qulity and combat are plain ints, and nothing here bounds them. Negative values still
        /// round-trip, but they take ten bytes each.
        /// </summary>
        private int _qulity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qulity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int qulity
        {
            get { return _qulity; }
            set { _qulity = value; }
        }
        private int _combat;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }
        /// <summary>
        /// The enum is written as its underlying int using TwosComplement. A fresh instance starts
        /// at HPS_Free, the 0 member, because that is default(HomePetStatus).
        /// </summary>
        private HomePetStatus _status;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public HomePetStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
