/*
 * Protobuf-net message describing one related role. It has five required members (long friend_id,
 * nickname string, career, level and RelationLevel) followed by six optional ones at tags 6 to 11.
 * The optional ints and bool start at 0 or false and the tag 11 string at string.Empty, each
 * matching its DefaultValue, so those values are not written and absent tags read back as them.
 * Required members carry no default and are emitted on every serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace contact
{
	[Serializable, ProtoContract(Name="FriendsInfo")]
	public class FriendsInfo : IExtensible
	{

		private long _friend_id;
		[ProtoMember(1, IsRequired = true, Name="friend_id", DataFormat = DataFormat.TwosComplement)]
		public long friend_id
		{
			get { return this._friend_id; }
			set { this._friend_id = value; }
		}
		private string _friend_nick_name;
		[ProtoMember(2, IsRequired = true, Name="friend_nick_name", DataFormat = DataFormat.Default)]
		public string friend_nick_name
		{
			get { return this._friend_nick_name; }
			set { this._friend_nick_name = value; }
		}
		private int _career;
		[ProtoMember(3, IsRequired = true, Name="career", DataFormat = DataFormat.TwosComplement)]
		public int career
		{
			get { return this._career; }
			set { this._career = value; }
		}
		private int _level;
		[ProtoMember(4, IsRequired = true, Name="level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return this._level; }
			set { this._level = value; }
		}
		/// <summary>
		/// Here relation_level is required, unlike the optional one in the list request and
		/// response, so it is always written, even when it is the enum's zero value.
		/// </summary>
		private RelationLevel _relation_level;
		[ProtoMember(5, IsRequired = true, Name="relation_level", DataFormat = DataFormat.TwosComplement)]
		public RelationLevel relation_level
		{
			get { return this._relation_level; }
			set { this._relation_level = value; }
		}
		private int _combat = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name="combat", DataFormat = DataFormat.TwosComplement)]
		public int combat
		{
			get { return this._combat; }
			set { this._combat = value; }
		}
		/// <summary>
		/// off_line_time and next_time are 32-bit ints in varint form; the code gives them no unit,
		/// and a 0 is omitted from the stream.
		/// </summary>
		private int _off_line_time = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name="off_line_time", DataFormat = DataFormat.TwosComplement)]
		public int off_line_time
		{
			get { return this._off_line_time; }
			set { this._off_line_time = value; }
		}
		private int _vip = default(int);
		[ProtoMember(8, IsRequired = false, Name="vip", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vip
		{
			get { return this._vip; }
			set { this._vip = value; }
		}
		private int _next_time = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name="next_time", DataFormat = DataFormat.TwosComplement)]
		public int next_time
		{
			get { return this._next_time; }
			set { this._next_time = value; }
		}
		private bool _self_has = default(bool);
		[ProtoMember(10, IsRequired = false, Name="self_has", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool self_has
		{
			get { return this._self_has; }
			set { this._self_has = value; }
		}
		/// <summary>
		/// Starts as string.Empty to agree with DefaultValue(""), so a missing tag 11 yields an
		/// empty string, never null, and an empty one is not sent.
		/// </summary>
		private string _kakao_id = string.Empty;
		[ProtoMember(11, IsRequired = false, Name="kakao_id", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string kakao_id
		{
			get { return this._kakao_id; }
			set { this._kakao_id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
