/*
 * Wraps a list of AssetBundleDataItem entries in one message.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class PlatformAssetBundleData
{
	[ProtoMember(1)]
	public List<AssetBundleDataItem> bundle_data_items;
}
