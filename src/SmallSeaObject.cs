/*
 * Protobuf record placing an asset instance by id, position array, rotation and scale array.
 */
using ProtoBuf;

[ProtoContract]
public class SmallSeaObject
{

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int asset_id;

    [ProtoMember(3)]
    public float[] pos;

    [ProtoMember(4)]
    public float rotation;

    [ProtoMember(5)]
    public float[] scale;

}
