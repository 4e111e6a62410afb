/*
 * Changes against a master map: subsection diffs, added subsections, property lists, a version and
 * max_uid; GameSaveData stores one as HomeIslandMapDiff.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class MasterMapDiffData
{
    [ProtoMember(1)]
    public List<MapSubsectionDiffData> map_diff_data;

    [ProtoMember(2)]
    public List<AddedSubsectionDiffData> added_subsections;

    [ProtoMember(3)]
    public List<GridItemPropertyList> properties;

    [ProtoMember(4)]
    public int version;

    [ProtoMember(5)]
    public int max_uid;
}
