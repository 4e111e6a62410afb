using System.IO;
using ProtoBuf.Meta;
using Xunit;

/// <summary>Writes with both models and reads back with ProtoSerializer.</summary>
static class Wire
{
	public static byte[] Bytes(TypeModel model, object obj)
	{
		var stream = new MemoryStream();
		model.Serialize(stream, obj);
		return stream.ToArray();
	}

	/// <summary>Asserts ProtoSerializer writes what the reflection model writes, and reads it back.</summary>
	public static T RoundTrip<T>(T obj)
	{
		var model = new ProtoSerializer();
		byte[] bytes = Bytes(model, obj);
		Assert.Equal(Bytes(RuntimeTypeModel.Create(), obj), bytes);
		return (T)model.Deserialize(new MemoryStream(bytes), null, typeof(T));
	}
}
