/*
 * Protobuf contract for global settings: named float and string parameters, IAP product data and
 * details, inventory size collections, mini-game data and featured islands.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class GlobalSettingsData
{
	[ProtoMember(2)]
	public Dictionary<string, float> parameters;
	[ProtoMember(3)]
	public Dictionary<string, string> string_parameters;
	[ProtoMember(4)]
	public IAPProductData[] iap_products;
	[ProtoMember(5)]
	public List<InventorySizeCollection> inventory_size_data;
	[ProtoMember(6)]
	public List<MiniGameData> minigame_data;
	[ProtoMember(7)]
	public List<IAPProductDetailsData> iap_product_details;
	[ProtoMember(8)]
	public List<FeaturedIsland> featured_islands;
}
