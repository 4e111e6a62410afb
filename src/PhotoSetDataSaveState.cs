/*
 * List of PhotoDataSaveState entries, initialized so it exists even after construction alone.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class PhotoSetDataSaveState
{
    [ProtoMember(1)]
    public List<PhotoDataSaveState> photos = new List<PhotoDataSaveState>();
}
