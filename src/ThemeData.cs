/*
 * Protobuf record of a theme's id, title key, restyle buildings and zones, effects value and
 * dialogue conditions.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ThemeData {
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public List<ThemeBuilding> buildings;

	[ProtoMember(3)]
	public string title_key;
	
	[ProtoMember(4)]
	public List<ThemeZoneData> zones;
	
	[ProtoMember(5)]
	public int effects = 0;

	[ProtoMember(6)]
	public List<DialogueCondition> conditions;
}
