/*
 * Request message that carries a single fee value in tag 1, the same type as the fee that
 * ListResponse.Activity reports.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleApply")]
    public class BattleApply : global::ProtoBuf.IExtensible
    {
        public BattleApply() {}

        /// <summary>
        /// A varint that is left out when it is 0, the default, so a zero fee arrives as an empty
        /// message.
        /// </summary>
        private int _fee;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fee
        {
            get { return _fee; }
            set { _fee = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
