/*
 * Protobuf-net message describing a delivered message and its sender. It has two required members,
 * the text at tag 5 and the MessageType at tag 6, and seven optional ones covering sender id,
 * name, career, vip, level, friend flag and combat. Each optional member is initialized to the
 * same value its DefaultValue names, so values equal to it are left off the wire and absent tags
 * read back as those same values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendMessageResponse")]
	public class SendMessageResponse : IExtensible
	{

		private long _send_id = default(long);
		[ProtoMember(1, IsRequired = false, Name="send_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long send_id
		{
			get { return this._send_id; }
			set { this._send_id = value; }
		}
		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""); an empty name is not written, and a
		/// missing tag leaves it empty rather than null.
		/// </summary>
		private string _send_name = string.Empty;
		[ProtoMember(2, IsRequired = false, Name="send_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string send_name
		{
			get { return this._send_name; }
			set { this._send_name = value; }
		}
		private int _career = default(int);
		[ProtoMember(3, IsRequired = false, Name="career", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int career
		{
			get { return this._career; }
			set { this._career = value; }
		}
		private int _send_vip = default(int);
		/// <summary>
		/// Attribute order does not matter: DefaultValue listed before ProtoMember behaves the same
		/// as after it.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name="send_vip", DataFormat = DataFormat.TwosComplement)]
		public int send_vip
		{
			get { return this._send_vip; }
			set { this._send_vip = value; }
		}
		/// <summary>
		/// Required with no initializer, so it is null until assigned.
		/// </summary>
		private string _message_detail;
		[ProtoMember(5, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		private MessageType _type;
		[ProtoMember(6, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public MessageType type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		private int _send_level = default(int);
		[ProtoMember(7, IsRequired = false, Name="send_level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int send_level
		{
			get { return this._send_level; }
			set { this._send_level = value; }
		}
		private bool _is_friend = default(bool);
		[ProtoMember(8, IsRequired = false, Name="is_friend", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool is_friend
		{
			get { return this._is_friend; }
			set { this._is_friend = value; }
		}
		private int _combat = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name="combat", DataFormat = DataFormat.TwosComplement)]
		public int combat
		{
			get { return this._combat; }
			set { this._combat = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
