/*
 * Protobuf record of a purchased clothing amount by category and id.
 */
using ProtoBuf;


[ProtoContract]
public class PurchasedClothingDefinition
{
    [ProtoMember(1)]
    public int category;

    [ProtoMember(2)]
    public int id;

    [ProtoMember(3)]
    public int amount = 0;
}
