/*
 * Changes to one map subsection, referenced by refuid, stored as tile and terrain diff lists.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class MapSubsectionDiffData
{
    [ProtoMember(1)]
    public int refuid;

    [ProtoMember(2)]
    public List<MapTileDiff> map_tiles;

    /// <summary>
    /// A stored 0 is skipped as the default and loads back as -1.
    /// </summary>
    [ProtoMember(3)]
    public int wallpaper_id = -1;

    [ProtoMember(4)]
    public List<MapTileTerrainDiff> map_terrain_tiles;
}
