/*
 * Protobuf contract for one in-app product entry, listed as GlobalSettingsData.iap_products.
 */
using ProtoBuf;
[ProtoContract]
public class IAPProductData
{
	[ProtoMember(1)]
	public string iap_product;
	[ProtoMember(2)]
	public int amount;
	[ProtoMember(3)]
	public int purchaseType;
	[ProtoMember(4)]
	public int purchaseIndex;
	[ProtoMember(5)]
	public float dollarValue;
}
