/*
 * Protobuf record of the cost, currency, materials, time and reputation to restyle one asset.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ThemeBuilding {
	[ProtoMember(1)]
	public int asset_id_to_restyle;

	[ProtoMember(2)]
	public int cost;
	
	/// <summary>
	/// Tag 8 rather than 3; wire tags, not declaration order, identify fields.
	/// </summary>
	[ProtoMember(8)]
	public int currency;

	[ProtoMember(3)]
	public List<int> materials_required;

	[ProtoMember(4)]
	public int restyle_time;
	
	[ProtoMember(5)]
	public int reputation;
	
}
