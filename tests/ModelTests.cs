/*
 * Checks every [ProtoContract] type in the global namespace of ProtoSerializer's assembly, and
 * every value type in its known-types list, against protobuf-net's reflection model. Bytes written
 * by both models must match, and what ProtoSerializer reads must re-encode to the same bytes. Fill
 * supplies the values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

public class ModelTests
{
	/// <summary>
	/// Reads the private knownTypes array from a throwaway instance, so this line breaks if that
	/// field is renamed or changes type.
	/// </summary>
	static readonly Type[] KnownTypes = (Type[])typeof(ProtoSerializer).GetField("knownTypes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(new ProtoSerializer());

	/// <summary>
	/// Types are passed by name so each becomes its own theory case, and sorting keeps the case
	/// order stable.
	/// </summary>
	public static IEnumerable<object[]> Contracts() =>
		typeof(ProtoSerializer).Assembly.GetTypes()
			.Where(t => t.Namespace == null && t.GetCustomAttribute<ProtoContractAttribute>() != null)
			.OrderBy(t => t.FullName).Select(t => new object[] { t.FullName });

	public static IEnumerable<object[]> EnumsAndEntries() =>
		KnownTypes.Where(t => t.IsValueType).Select(t => new object[] { t.FullName });

	// An unknown varint field 99 and an unknown string field 98, for the reader to skip.
	static readonly byte[] UnknownFields = { 0x98, 0x06, 0x05, 0x92, 0x06, 0x02, (byte)'a', (byte)'b' };

	static object Read(Type type, byte[] bytes) => new ProtoSerializer().Deserialize(new MemoryStream(bytes), null, type);

	[Theory]
	[MemberData(nameof(Contracts))]
	public void EveryContractMatchesTheReflectionModel(string name)
	{
		Type type = typeof(ProtoSerializer).Assembly.GetType(name);
		var reflection = RuntimeTypeModel.Create();
		Assert.True(new ProtoSerializer().IsDefined(type));
		object obj = Fill.Contract(type);
		byte[] expected = Wire.Bytes(reflection, obj);
		// Writing must match byte for byte, and reading the expected bytes back must keep
		// everything the reflection model writes.
		Assert.Equal(expected, Wire.Bytes(new ProtoSerializer(), obj));
		Assert.Equal(expected, Wire.Bytes(reflection, Read(type, expected)));
		// Unknown fields are skipped, before and after the known ones.
		Assert.Equal(expected, Wire.Bytes(reflection, Read(type, UnknownFields.Concat(expected).Concat(UnknownFields).ToArray())));
		// An empty message reads as a new object with its field initializers.
		Assert.Equal(Wire.Bytes(reflection, Activator.CreateInstance(type)), Wire.Bytes(reflection, Read(type, new byte[0])));
	}

	[Theory]
	[MemberData(nameof(EnumsAndEntries))]
	public void EnumsAndMapEntriesAsValuesOfTheirOwn(string name)
	{
		Type type = KnownTypes.Single(t => t.FullName == name);
		object value = Fill.Make(type, 0);
		byte[] bytes = Wire.Bytes(new ProtoSerializer(), value);
		Assert.Equal(Wire.Bytes(RuntimeTypeModel.Create(), value), bytes);
		object back = Read(type, bytes);
		Assert.IsType(type, back);
		Assert.Equal(bytes, Wire.Bytes(new ProtoSerializer(), back));
	}
}
