/*
 * Protobuf record holding the theme list and the map zone list.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ThemesData {
	[ProtoMember(1)]
	public List<ThemeData> Themes;
	
	[ProtoMember(2)]
	public List<MapZoneData> Zones;
}
