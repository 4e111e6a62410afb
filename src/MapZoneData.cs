/*
 * One map zone: title key, grid min and max bounds, extra zone tiles, a focal grid cell with a
 * three-part camera offset, preview camera positions and a DialogueCondition list.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class MapZoneData
{
    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public string title_key;

    [ProtoMember(3)]
    public int grid_x_min;

    [ProtoMember(4)]
    public int grid_y_min;

    [ProtoMember(5)]
    public int grid_x_max;

    [ProtoMember(6)]
    public int grid_y_max;

    [ProtoMember(7)]
    public int focal_grid_x;

    [ProtoMember(8)]
    public int focal_grid_y;

    /// <summary>
    /// Each extra tile is a single int rather than an x, y pair.
    /// </summary>
    [ProtoMember(9)]
    public List<int> extra_zone_tiles;

    [ProtoMember(10)]
    public float focal_camera_offset_x;

    [ProtoMember(11)]
    public float focal_camera_offset_y;

    [ProtoMember(12)]
    public float focal_camera_offset_z;

    [ProtoMember(13)]
    public List<float> preview_camera_positions;

    [ProtoMember(14)]
    public List<DialogueCondition> conditions;
}
