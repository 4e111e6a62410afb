/*
 * Static definition of one inventory item type, with title and description keys, texture index,
 * offset, cost, scale, tags, behaviour, currency and trade settings.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class InventoryItemDefinition
{
	/// <summary>
	/// Serialized as its integer value (Standard 0, Insect 1, SmallAnimal 2), so reordering the
	/// members changes what stored data means.
	/// </summary>
	public enum ItemBehaviour
	{
		Standard,
		Insect,
		SmallAnimal
	}

	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string title_key;
	[ProtoMember(3)]
	public string description_key;
	[ProtoMember(4)]
	public int texture_index;
	[ProtoMember(5)]
	public float yoffset;
	[ProtoMember(6)]
	public int cost;
	[ProtoMember(7)]
	public float scale;
	[ProtoMember(8)]
	public List<int> tags;
	[ProtoMember(9)]
	public ItemBehaviour behaviour;
	[ProtoMember(10)]
	public int currency;
	[ProtoMember(11)]
	public bool trade;
	[ProtoMember(12)]
	public int sell_time;
}
