using System;
using System.IO;

namespace StarLord.Data.Tests
{
	/// <summary>
	/// Writes and reads through the precompiled model the way a caller does.
	/// </summary>
	static class ModelIO
	{
		public static readonly ProtobufSerializer Model = new ProtobufSerializer();

		public static byte[] Write(object value)
		{
			using (var stream = new MemoryStream())
			{
				Model.Serialize(stream, value);
				return stream.ToArray();
			}
		}

		public static object Read(byte[] bytes, Type type)
		{
			using (var stream = new MemoryStream(bytes))
				return Model.Deserialize(stream, null, type);
		}

		public static byte[] Hex(string hex)
		{
			return Convert.FromHexString(hex.Replace(" ", ""));
		}
	}
}
