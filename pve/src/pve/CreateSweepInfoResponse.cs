/*
 * Response message holding a repeated list of DropList entries, each itself a list of lib.Item,
 * plus required stamina and cost_number integers. Reading adds one DropList to the outer list for
 * each field-1 record, in wire order. Each DropList collects the items from its own nested field
 * 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateSweepInfoResponse")]
    public class CreateSweepInfoResponse : global::ProtoBuf.IExtensible
    {
        private int _stamina;
        private int _cost_number;

		public CreateSweepInfoResponse() {}

        /// <summary>
        /// Readonly and created with the object, so list is never null. An empty list writes
        /// nothing and reads back as empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CreateSweepInfoResponse.DropList> _list = new global::System.Collections.Generic.List<CreateSweepInfoResponse.DropList>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        //每次物品掉落
        public global::System.Collections.Generic.List<CreateSweepInfoResponse.DropList> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Required, so a stamina of 0 is still written rather than skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //剩余体力
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cost_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //消耗次数
        public int cost_number
        {
            get { return _cost_number; }
            set { _cost_number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// One element of list. A DropList with no items is still written as an empty nested
        /// record, so it still counts as one entry after reading.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DropList")]
        public class DropList : global::ProtoBuf.IExtensible
        {
			public DropList() {}

            private readonly global::System.Collections.Generic.List<lib.Item> _item = new global::System.Collections.Generic.List<lib.Item>();
            [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<lib.Item> item
            {
                get { return _item; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Each DropList keeps its own unknown-field store, separate from the one on the outer
            /// response.
            /// </summary>
            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
