/*
 * Checks what ProtoSerializer refuses and what it builds from an empty stream. A subclass of a
 * contract, a type without a contract and an enum value the enum does not declare all throw. An
 * empty message yields an object holding its field initializers.
 */
using System;
using System.IO;
using ProtoBuf;
using Xunit;

public class RuleTests
{
	class SubCharacter : CharacterData { }
	class Unknown { }

	[Fact]
	public void SubclassesAndUnknownTypesAreRefused()
	{
		var model = new ProtoSerializer();
		// The transaction type itself is known; the failure comes from the SubCharacter placed in
		// CharDataArg.
		var transaction = new SaveTransaction { TransactionType = SaveTransactionType.AddChar, CharDataArg = new SubCharacter() };
		Assert.Throws<InvalidOperationException>(() => model.Serialize(new MemoryStream(), transaction));
		Assert.Throws<InvalidOperationException>(() => model.Serialize(new MemoryStream(), new Unknown()));
		Assert.Throws<InvalidOperationException>(() => model.Deserialize(new MemoryStream(new byte[] { 8, 1 }), null, typeof(Unknown)));
	}

	[Fact]
	public void UndeclaredEnumValuesAreRefused()
	{
		var model = new ProtoSerializer();
		Assert.Throws<ProtoException>(() => model.Serialize(new MemoryStream(), new SeaObjectData { object_type = (SeaObjectType)9 }));
		// Field 10 (object_type) holding 9, which SeaObjectType doesn't declare.
		Assert.Throws<ProtoException>(() => model.Deserialize(new MemoryStream(new byte[] { 80, 9 }), null, typeof(SeaObjectData)));
	}

	[Fact]
	public void EmptyMessageReadsAsNewObject()
	{
		var save = (GameSaveData)new ProtoSerializer().Deserialize(new MemoryStream(), null, typeof(GameSaveData));
		// These are the initializer values. FuelAtZeroLoadsAsZero relies on Fuel's 25 to tell an
		// omitted field apart from a written zero.
		Assert.Equal((25f, -1, 1, 1, 1, 1, 1), (save.Fuel, save.IslandId, save.MaxModificationId, save.MaxItemId, save.MaxCrewId, save.MaxDialogueId, save.MaxSailingModificationId));
		Assert.Empty(save.IslandModifications);
	}
}
