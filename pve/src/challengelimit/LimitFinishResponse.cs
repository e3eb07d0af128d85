/*
 * Protobuf-net message of six optional scalars: two int and three long numbers plus one flag, each
 * backed by a private field initialized to zero or false. Every member pairs IsRequired = false
 * with a DefaultValue equal to that initial value. Zeros and false are therefore left off the
 * wire, and an absent tag reads back as the same zero, so a receiver cannot tell a sent zero from
 * an unsent one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace challengelimit
{
	[Serializable, ProtoContract(Name="LimitFinishResponse")]
	public class LimitFinishResponse : IExtensible
	{

		private int _rank = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint: a negative value such as -1 costs ten bytes, where
		/// ZigZag would cost one.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return this._rank; }
			set { this._rank = value; }
		}
		private long _total_hurt = default(long);
		[ProtoMember(2, IsRequired = false, Name="total_hurt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long total_hurt
		{
			get { return this._total_hurt; }
			set { this._total_hurt = value; }
		}
		private long _current_hurt = default(long);
		[ProtoMember(3, IsRequired = false, Name="current_hurt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long current_hurt
		{
			get { return this._current_hurt; }
			set { this._current_hurt = value; }
		}
		private int _last_rank = default(int);
		[ProtoMember(4, IsRequired = false, Name="last_rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int last_rank
		{
			get { return this._last_rank; }
			set { this._last_rank = value; }
		}
		private long _last_hurt = default(long);
		[ProtoMember(5, IsRequired = false, Name="last_hurt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long last_hurt
		{
			get { return this._last_hurt; }
			set { this._last_hurt = value; }
		}
		private bool _time_out = default(bool);
		[ProtoMember(6, IsRequired = false, Name="time_out", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool time_out
		{
			get { return this._time_out; }
			set { this._time_out = value; }
		}
		/// <summary>
		/// Holds fields with tags other than 1 to 6 read from the wire, so they survive being
		/// written back out.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
