/*
 * Protobuf record bundling arrays of race accessory sets, accessory assets and accessory tags.
 */
using ProtoBuf;


[ProtoContract]
public class RaceAccessoryDefinition
{
    [ProtoMember(1)]
    public RaceAccessorySet[] race_accessory_sets;

    [ProtoMember(2)]
    public AccessoryAsset[] accessory_assets;

    [ProtoMember(3)]
    public AccessoryTag[] accessory_tags;
}
