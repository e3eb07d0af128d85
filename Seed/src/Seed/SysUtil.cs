using System;
using System.IO;

namespace Seed
{
    class SysUtil
    {
        /// <summary>
        /// A message id: the package in the high 16 bits, the sub-id in the low 16.
        /// </summary>
        public static int MsgIdSplice(int package, int sub)
        {
            return (package << 16) | (sub & 0xFFFF);
        }

        public static byte[] GetByteFromProtoBuf<T>(T message)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, message);
                return ms.ToArray();
            }
        }

        public static T DeserializeProtobuf<T>(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes ?? new byte[0]))
            {
                return ProtoBuf.Serializer.Deserialize<T>(ms);
            }
        }

        public static string Escape(string text)
        {
            return Uri.EscapeDataString(text ?? string.Empty);
        }

        /// <summary>
        /// Whether an optional message field was given: not null, not empty, not zero.
        /// </summary>
        public static bool HasValue(object value)
        {
            if (value == null)
                return false;
            if (value is string)
                return ((string)value).Length > 0;
            if (value is IConvertible && !(value is bool))
                return Convert.ToDouble(value) != 0;
            return true;
        }

        /// <summary>
        /// Now, in milliseconds since 1970 (UTC).
        /// </summary>
        public static long NowTicks()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
