/*
 * A protobuf-net message with two integers, number and pet_id, under tags 1 and 2, and a list of
 * lib.Item under tag 3, keeping unknown fields through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace pet
{
    [Serializable, ProtoContract(Name = @"PetUpGrade")]
    public class PetUpGrade : IExtensible
    {
        private int _number;

        /// <summary>
        /// With a default of zero, protobuf-net omits the field when it is 0, so a missing field
        /// reads back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"number", DataFormat = DataFormat.TwosComplement),
         DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        private int _pet_id;

        [ProtoMember(2, IsRequired = false, Name = @"pet_id", DataFormat = DataFormat.TwosComplement),
         DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }

        /// <summary>
        /// The list is readonly and never null; protobuf-net adds decoded items into it.
        /// </summary>
        private readonly List<lib.Item> _items = new List<lib.Item>();

        [ProtoMember(3, Name = @"items", DataFormat = DataFormat.Default)]
        public List<lib.Item> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The extension store is created only when createIfMissing is true.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
