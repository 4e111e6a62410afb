/*
 * Protobuf record holding an array of island object definitions.
 */
using ProtoBuf;

[ProtoContract]
public class WorldObjectVariationsData {
	[ProtoMember(1)]
	public IslandObjectData[] island_object_definitions;
}
