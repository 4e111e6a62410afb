/*
 * Protobuf-net contracts for sea regions, the objects placed in them, per-object visit counts and
 * purchased clothing entries. ProtoSerializer encodes these tags explicitly, so renumbering a
 * member here requires the same change there.
 */
using System.Collections.Generic;
using Assets.Scripts.Boat;
using ProtoBuf;

namespace SeaOfThieves.SaveGame
{
    [ProtoContract]
    public class SeaRegionData
    {
        [ProtoMember(1)]    public int id;
        [ProtoMember(2)]    public string title;
        [ProtoMember(3)]    public int world_id;
        [ProtoMember(4)]    public int[] grid_position;
        [ProtoMember(5)]    public List<SeaObjectData> sea_objects;
    }

    [ProtoContract]
    public class SeaObjectData
    {
        [ProtoMember(1)]    public int id;
        [ProtoMember(2)]    public float[] pos;
        [ProtoMember(3)]    public int scale;
        [ProtoMember(4)]    public BoatData boat_data;
        [ProtoMember(5)]    public bool active;
        [ProtoMember(6)]    public string file;
        [ProtoMember(7)]    public string title;
        [ProtoMember(8)]    public int world_id;
        [ProtoMember(9)]    public string prefab;
        /// <summary>
        /// Written only when non-zero, and ProtoSerializer rejects values outside 0 through
        /// SeaObjectObstacle both when writing and when reading.
        /// </summary>
        [ProtoMember(10)]   public SeaObjectType object_type;
    }

    [ProtoContract]
    public class VisitedSeaObjectData
    {
        [ProtoMember(1)] public int id;
        [ProtoMember(2)] public int nr_of_visits;
    }

	[ProtoContract]
	public class PurchasedClothingDefinition
	{
		[ProtoMember(1)]	public int category;
		[ProtoMember(2)]	public int id;
		[ProtoMember(3)]	public int amount;
	}
}
