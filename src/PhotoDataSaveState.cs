/*
 * One saved photo: thumbnail and photo paths, the PhotoObjectData entries found in it, island and
 * grid cell, timestamp, and long id and userid.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class PhotoDataSaveState
{
    [ProtoMember(1)]
    public string ThumbnailPath;

    [ProtoMember(2)]
    public string PhotoPath;

    [ProtoMember(3)]
    public List<PhotoObjectData> FoundPhotoObjects;

    [ProtoMember(4)]
    public int island_id;

    [ProtoMember(5)]
    public int grid_x;

    [ProtoMember(6)]
    public int grid_y;

    [ProtoMember(7)]
    public int timestamp;

    [ProtoMember(8)]
    public long id;

    [ProtoMember(9)]
    public long userid;
}
