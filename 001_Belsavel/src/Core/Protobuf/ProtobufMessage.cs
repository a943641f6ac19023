using System;
using System.IO;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Base of every message class. Holds the type model that ProtobufInit installs and reads
	/// messages through it.
	/// </summary>
	public abstract class ProtobufMessage : ISerializableByteArray
	{
		static TypeModel _model;

		public static TypeModel Model
		{
			get { return _model; }
		}

		public static void SetRuntimeTypeModel(TypeModel model)
		{
			_model = model;
		}

		public static T Deserialize<T>(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				return (T)_model.Deserialize(stream, null, typeof(T));
			}
		}

		public static byte[] Serialize(object message)
		{
			using (var stream = new MemoryStream())
			{
				_model.Serialize(stream, message);
				return stream.ToArray();
			}
		}

		public Type SerializedType
		{
			get { return GetType(); }
		}

		public byte[] ToByteArray()
		{
			return Serialize(this);
		}
	}
}
