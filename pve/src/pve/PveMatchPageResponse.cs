/*
 * Returns a two-level progress tree: a list of ChapterInfo entries, each with pass and reward
 * flags and a list of MapInfo entries that carry the same two flags per map. Chapters nest as
 * length-delimited submessages under field 1, and maps nest under field 4 of each chapter. All
 * lists are read-only and created empty with their owner, so a reader can iterate them without
 * null checks. Every bool and id is omitted when it holds its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PveMatchPageResponse")]
    public class PveMatchPageResponse : global::ProtoBuf.IExtensible
    {
        public PveMatchPageResponse() {}

        /// <summary>
        /// Chapters come back in wire order; decoding into an instance that already holds chapters
        /// appends the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChapterInfo> _chapters = new global::System.Collections.Generic.List<ChapterInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"chapters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChapterInfo> chapters
        {
            get { return _chapters; }
        }

        /// <summary>
        /// A chapter's own pass and reward are fields separate from the flags of its maps, and
        /// nothing in this type keeps them consistent with the maps list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterInfo")]
        public class ChapterInfo : global::ProtoBuf.IExtensible
        {
            public ChapterInfo() {}

            private int _chapter_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int chapter_id
            {
                get { return _chapter_id; }
                set { _chapter_id = value; }
            }
            private bool _pass;
            /// <summary>
            /// pass and reward are independent bools, so all four combinations can arrive; a false
            /// value is never written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool pass
            {
                get { return _pass; }
                set { _pass = value; }
            }
            private bool _reward;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool reward
            {
                get { return _reward; }
                set { _reward = value; }
            }
            /// <summary>
            /// Field 4 follows the scalars, and each MapInfo inside is its own length-prefixed
            /// submessage under that key.
            /// </summary>
            private readonly global::System.Collections.Generic.List<MapInfo> _maps = new global::System.Collections.Generic.List<MapInfo>();
            [global::ProtoBuf.ProtoMember(4, Name=@"maps", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<MapInfo> maps
            {
                get { return _maps; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Uses the same field numbers 1 to 3 as the scalar part of ChapterInfo, with map_id in
        /// place of chapter_id, but has no nested list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapInfo")]
        public class MapInfo : global::ProtoBuf.IExtensible
        {
            public MapInfo() {}

            /// <summary>
            /// A map with map_id 0, pass false and reward false encodes as an empty submessage
            /// inside its chapter: just key 0x22 and length 0.
            /// </summary>
            private int _map_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int map_id
            {
                get { return _map_id; }
                set { _map_id = value; }
            }
            private bool _pass;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool pass
            {
                get { return _pass; }
                set { _pass = value; }
            }
            private bool _reward;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool reward
            {
                get { return _reward; }
                set { _reward = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
