/*
 * Details for one in-app product, pairing the iap_product string with granted currency amounts and
 * InventoryItem entries, plus title, description, asset, flags and product type.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class IAPProductDetailsData
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string iap_product;
	[ProtoMember(3)]
	public List<int> currency_amounts;
	[ProtoMember(4)]
	public List<InventoryItem> items;
	[ProtoMember(5)]
	public float dollar_value;
	[ProtoMember(6)]
	public string title;
	[ProtoMember(7)]
	public string description;
	[ProtoMember(8)]
	public string asset;
	[ProtoMember(9)]
	public int flags;
	[ProtoMember(10)]
	public int product_type;
}
