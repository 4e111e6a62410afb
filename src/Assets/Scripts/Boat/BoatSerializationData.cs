/*
 * Protobuf-net contracts for a boat definition and its customisation options. Each ProtoMember
 * number is the wire tag that ProtoSerializer reads and writes, so the two must stay in step.
 */
using ProtoBuf;

namespace Assets.Scripts.Boat
{
	[ProtoContract]
	public class BoatDefinition
	{
		[ProtoMember(1)]	public int id;
		[ProtoMember(2)]	public string asset;
		[ProtoMember(3)]	public string title_key;
		[ProtoMember(4)]	public int cost;
		[ProtoMember(5)]	public int currency;
		[ProtoMember(6)]	public int crew_capacity;
		[ProtoMember(7)]	public int pet_capacity;
		[ProtoMember(8)]	public int race;
		[ProtoMember(9)]	public int level;
		[ProtoMember(10)]	public int crafting_capacity;
		[ProtoMember(11)]	public int furniture_capacity;
		/// <summary>
		/// Repeated sub-messages under tag 12, each pairing a category number with an int array.
		/// </summary>
		[ProtoMember(12)]	public BoatAccessoryDefinition[] available_customisation;
		[ProtoMember(13)]	public string default_boat_map_path;
		[ProtoMember(14)] public int max_hitpoints;
	}

	[ProtoContract]
	public class BoatAccessoryDefinition
	{
		[ProtoMember(1)]	public int category;
		[ProtoMember(2)]	public int[] available;
	}
}
