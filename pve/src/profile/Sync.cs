/*
 * A protobuf-net contract for a single change notice: a SyncType naming what changed, a resource
 * id, the value, a change amount and a shared.SyncSource. The two enum fields have no DefaultValue
 * attributes, unlike the numeric fields, which are skipped when zero. SyncType is nested here and
 * has aliases that share numbers with other members.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// Pushed when a resource changes. value is the new total, except for the combat types,
    /// where it is the amount added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sync")]
    public class Sync : global::ProtoBuf.IExtensible
    {
        public Sync() {}

        /// <summary>
        /// SyncType defines no member with the value zero, so a freshly built Sync holds an
        /// undefined type until this property is set.
        /// </summary>
        private SyncType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SyncType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _resource_id;
        /// <summary>
        /// Skipped when zero, so a zero resource id and an absent one read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resource_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int resource_id
        {
            get { return _resource_id; }
            set { _resource_id = value; }
        }
        /// <summary>
        /// Stored as a long while change is an int, so a change amount outside the int range cannot
        /// be held even when value can.
        /// </summary>
        private long _value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long value
        {
            get { return _value; }
            set { _value = value; }
        }
        private int _change;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int change
        {
            get { return _change; }
            set { _change = value; }
        }
        private shared.SyncSource _from;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public shared.SyncSource from
        {
            get { return _from; }
            set { _from = value; }
        }

        /// <summary>
        /// Coin, DiamondBlue and Diaminds_Blue are other names for GOLD and DIAMONDS_BLUE.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"SyncType")]
        public enum SyncType
        {
            SYNC_TYPE_NOTICE = 1,
            SYNC_TYPE_RESOURCE = 2,
            SYNC_TYPE_LEVEL = 3,
            SYNC_TYPE_EXP = 4,
            SYNC_TYPE_GOLD = 5,
            SYNC_TYPE_DIAMONDS_RED = 6,
            SYNC_TYPE_DIAMONDS_BLUE = 7,
            SYNC_TYPE_HONOR = 8,
            SYNC_TYPE_ESSENCE = 9,
            SYNC_TYPE_DENOUNCE = 10,
            SYNC_TYPE_PET_SOUL = 11,
            SYNC_TYPE_WORDS_SOUL = 12,
            SYNC_TYPE_CROSS_EXPERIENCE = 13,
            SYNC_TYPE_STAMINA = 14,
            SYNC_TYPE_COMBAT = 15,
            SYNC_TYPE_PET_COMBAT = 16,
            SYNC_TYPE_SPAR = 17,
            /// <summary>
            /// These aliases share the numbers of SYNC_TYPE_GOLD and SYNC_TYPE_DIAMONDS_BLUE, so
            /// they compare equal and serialize identically; Enum.ToString on 5 or 7 may return
            /// either name, so code should not branch on the text.
            /// </summary>
            Coin = 5,
            DiamondBlue = 7,
            Diaminds_Blue = 7
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
