/*
 * Protobuf record of one race's accessory variations, path suffix and name.
 */
using ProtoBuf;

[ProtoContract]
public class RaceAccessorySet
{
    [ProtoMember(1)]
    public int race;

    [ProtoMember(2)]
    public AccessoryVariation[] accessories;

    [ProtoMember(3)]
    public string path_suffix;

    [ProtoMember(4)]
    public string name;

    public AccessoryVariation GetAccessoryVariation(int index)
    {
        // Returns the first variation whose index field matches, else null; accessories must be
        // non-null.
        for (int i=0; i<accessories.Length; i++)
        {
            if (accessories[i].index == index)
                return accessories[i];
        }
        return null;
    }
}
