/*
 * Protobuf record of one map theme zone's restyle cost, currency, materials, time, reputation and
 * menu prefab.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ThemeZoneData {
	[ProtoMember(1)]
	public int map_theme_zone_id;

	[ProtoMember(2)]
	public int cost;
	
	[ProtoMember(3)]
	public int currency; 

	[ProtoMember(4)]
	public List<int> materials_required;

	[ProtoMember(5)]
	public int restyle_time;
	
	[ProtoMember(6)]
	public int reputation;
	
	[ProtoMember(7)]
	public string menu_prefab;
}
