/*
 * Converts achievement and theme objects to and from protocol buffer wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each type has a Write/Read overload pair, chosen by
 * the static parameter type. A parent writer nests each child as a length-delimited sub-item by
 * calling the child's Write between StartSubItem and EndSubItem. The matching reader calls the
 * child's Read with null between the same pair of calls. Writers omit zero ints and null strings
 * or collections, so those fields read back as whatever the object already holds. Readers merge
 * into the instance they are given, appending to existing lists and arrays.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes every achievement as its own field 1 entry, and each entry is a length-delimited
    /// AchievementData. A null list and an empty list both produce no bytes, so a reader cannot
    /// tell them apart.
    /// </summary>
    private static void Write(AchievementsDataSet dataSet, ProtoWriter writer) {
        // The exact type comparison makes ThrowUnexpectedSubtype reject a subclass instead of
        // silently writing only the base fields. The same guard opens every Write in this class.
        if (dataSet.GetType() != typeof(AchievementsDataSet)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AchievementsDataSet), dataSet.GetType());
        }
        List<AchievementData> achievements = dataSet.achievements;
        if (achievements != null) {
            foreach (AchievementData achievement in achievements) {
                // WireType.String marks a length-delimited payload. StartSubItem and EndSubItem
                // bracket the nested Write so the writer can record that payload's length.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(achievement, writer);
                Write(achievement, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which marks the end of the current
    /// message or sub-item. dataSet may be null, and nested calls always pass null.
    /// </summary>
    private static AchievementsDataSet Read(AchievementsDataSet dataSet, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created on the first field, so a caller-supplied object is filled in
            // place rather than replaced. NoteObject registers a new instance with the reader
            // before its children are read.
            if (dataSet == null) {
                dataSet = new AchievementsDataSet();
                ProtoReader.NoteObject(dataSet, reader);
            }
            switch (field) {
                case 1: {
                    List<AchievementData> existing = dataSet.achievements;
                    // Elements are appended to the existing list when there is one, so reading
                    // into a populated object merges rather than overwrites.
                    List<AchievementData> achievements = existing ?? new List<AchievementData>();
                    int fieldNumber = reader.FieldNumber;
                    // ReadFieldHeader has already consumed the first element's header, hence
                    // do/while. TryReadFieldHeader consumes the next header only if it carries the
                    // same field number, so three adjacent field 1 entries load in one visit to
                    // this case. A later, non-adjacent run re-enters the case and appends to the
                    // same list.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        AchievementData achievement = Read((AchievementData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        achievements.Add(achievement);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // The list is assigned back only when a new one was created. An existing list
                    // was already modified in place.
                    if (achievements != existing) {
                        dataSet.achievements = achievements;
                    }
                    break;
                }
                // Unrecognised field numbers are skipped whole, so data carrying extra fields
                // still reads.
                default:
                    reader.SkipField();
                    break;
            }
        }
        // An empty message has no fields, so the loop never creates the instance. This step still
        // returns a fresh object instead of null.
        if (dataSet == null) {
            dataSet = new AchievementsDataSet();
            ProtoReader.NoteObject(dataSet, reader);
        }
        return dataSet;
    }
    /// <summary>
    /// Writes reward_type as field 1 unless it is 0, then writes reward_data as unpacked field 2,
    /// with one header per int.
    /// </summary>
    private static void Write(AchievementReward reward, ProtoWriter writer) {
        if (reward.GetType() != typeof(AchievementReward)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AchievementReward), reward.GetType());
        }
        int rewardType = reward.reward_type;
        if (rewardType != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardType, writer);
        }
        int[] rewardData = reward.reward_data;
        if (rewardData != null) {
            foreach (int value in rewardData) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Mirrors the writer above. Field 2 is merged with any reward_data already present on the
    /// instance.
    /// </summary>
    private static AchievementReward Read(AchievementReward reward, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (reward == null) {
                reward = new AchievementReward();
                ProtoReader.NoteObject(reward, reader);
            }
            switch (field) {
                case 1:
                    reward.reward_type = reader.ReadInt32();
                    break;
                // Field 2 is accepted in both encodings, so data written packed or unpacked reads
                // the same.
                case 2: {
                    int[] existing = reward.reward_data;
                    List<int> values = new List<int>();
                    // In the packed form, one length-delimited block holds consecutive varints.
                    // HasSubValue keeps returning true until that block is used up.
                    if (reader.WireType == WireType.String) {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            values.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    } else {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            values.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    // An array cannot grow, so the old and new values are copied into a fresh
                    // array. For example, existing {4, 9} plus read values {2} gives offset 2, a
                    // length of 3, and the result {4, 9, 2}.
                    int offset = existing == null ? 0 : existing.Length;
                    int[] combined = new int[offset + values.Count];
                    // When there is no existing array, or it is empty, only the newly read values
                    // are copied.
                    if (offset != 0) {
                        existing.CopyTo(combined, 0);
                    }
                    values.CopyTo(combined, offset);
                    reward.reward_data = combined;
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (reward == null) {
            reward = new AchievementReward();
            ProtoReader.NoteObject(reward, reader);
        }
        return reward;
    }
    /// <summary>
    /// Writes fields 1 to 9 in number order. requirement_data (field 3) and requirements (field 8)
    /// are both repeated ints but stay separate fields. rewards (field 9) nests each
    /// AchievementReward as a sub-item.
    /// </summary>
    private static void Write(AchievementData achievement, ProtoWriter writer) {
        if (achievement.GetType() != typeof(AchievementData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AchievementData), achievement.GetType());
        }
        int id = achievement.id;
        if (id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        int requirementType = achievement.requirement_type;
        if (requirementType != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(requirementType, writer);
        }
        int[] requirementData = achievement.requirement_data;
        if (requirementData != null) {
            foreach (int value in requirementData) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Only null is skipped, so an empty title is still written as a zero-length string.
        string title = achievement.title;
        if (title != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }
        // icon_index and icon_type are omitted when 0, which is also what an int field holds if it
        // is never set.
        int iconIndex = achievement.icon_index;
        if (iconIndex != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(iconIndex, writer);
        }
        int iconType = achievement.icon_type;
        if (iconType != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(iconType, writer);
        }
        string eventKey = achievement.event_key;
        if (eventKey != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(eventKey, writer);
        }
        // Like requirement_data, the requirements list is written unpacked, one field 8 header per
        // value.
        List<int> requirements = achievement.requirements;
        if (requirements != null) {
            foreach (int requirement in requirements) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(requirement, writer);
            }
        }
        List<AchievementReward> rewards = achievement.rewards;
        if (rewards != null) {
            foreach (AchievementReward reward in rewards) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Mirrors the AchievementData writer by field number. Scalars are overwritten, and repeated
    /// fields are appended to whatever the passed instance already holds.
    /// </summary>
    private static AchievementData Read(AchievementData achievement, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (achievement == null) {
                achievement = new AchievementData();
                ProtoReader.NoteObject(achievement, reader);
            }
            switch (field) {
                case 1:
                    achievement.id = reader.ReadInt32();
                    break;
                case 2:
                    achievement.requirement_type = reader.ReadInt32();
                    break;
                // This is the same packed-or-unpacked read and array concatenation as reward_data
                // in the AchievementReward reader.
                case 3: {
                    int[] existing = achievement.requirement_data;
                    List<int> values = new List<int>();
                    if (reader.WireType == WireType.String) {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            values.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    } else {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            values.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    int offset = existing == null ? 0 : existing.Length;
                    int[] combined = new int[offset + values.Count];
                    if (offset != 0) {
                        existing.CopyTo(combined, 0);
                    }
                    values.CopyTo(combined, offset);
                    achievement.requirement_data = combined;
                    break;
                }
                // The title is assigned only when ReadString gives a non-null value. Otherwise the
                // current title is kept.
                case 4: {
                    string title = reader.ReadString();
                    if (title != null) {
                        achievement.title = title;
                    }
                    break;
                }
                case 5:
                    achievement.icon_index = reader.ReadInt32();
                    break;
                case 6:
                    achievement.icon_type = reader.ReadInt32();
                    break;
                case 7: {
                    string eventKey = reader.ReadString();
                    if (eventKey != null) {
                        achievement.event_key = eventKey;
                    }
                    break;
                }
                // This uses the same two encodings as field 3, but a List grows in place, so no
                // copy is needed. Only a newly created list is assigned back.
                case 8: {
                    List<int> existing = achievement.requirements;
                    List<int> requirements = existing ?? new List<int>();
                    if (reader.WireType == WireType.String) {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            requirements.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    } else {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            requirements.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    if (requirements != existing) {
                        achievement.requirements = requirements;
                    }
                    break;
                }
                // Each reward is a length-delimited sub-item read by the AchievementReward reader.
                // Adjacent field 9 entries are gathered in one pass.
                case 9: {
                    List<AchievementReward> existing = achievement.rewards;
                    List<AchievementReward> rewards = existing ?? new List<AchievementReward>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        AchievementReward reward = Read((AchievementReward)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        rewards.Add(reward);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (rewards != existing) {
                        achievement.rewards = rewards;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (achievement == null) {
            achievement = new AchievementData();
            ProtoReader.NoteObject(achievement, reader);
        }
        return achievement;
    }
    /// <summary>
    /// Writes id as field 1 and collected_index as field 2, each only when non-zero. A status with
    /// both fields at zero becomes an empty message.
    /// </summary>
    private static void Write(AchievementCollectedStatus status, ProtoWriter writer) {
        if (status.GetType() != typeof(AchievementCollectedStatus)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AchievementCollectedStatus), status.GetType());
        }
        int id = status.id;
        if (id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        int collectedIndex = status.collected_index;
        if (collectedIndex != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(collectedIndex, writer);
        }
    }
    /// <summary>
    /// Reads id and collected_index, and skips any other field. An empty message still yields a new
    /// instance with its default values.
    /// </summary>
    private static AchievementCollectedStatus Read(AchievementCollectedStatus status, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (status == null) {
                status = new AchievementCollectedStatus();
                ProtoReader.NoteObject(status, reader);
            }
            switch (field) {
                case 1:
                    status.id = reader.ReadInt32();
                    break;
                case 2:
                    status.collected_index = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (status == null) {
            status = new AchievementCollectedStatus();
            ProtoReader.NoteObject(status, reader);
        }
        return status;
    }
    /// <summary>
    /// Writes every theme as field 1 and then every zone as field 2, each as a length-delimited
    /// sub-item. The same token variable serves both loops because each token is closed before the
    /// next one is opened.
    /// </summary>
    private static void Write(ThemesData themesData, ProtoWriter writer) {
        if (themesData.GetType() != typeof(ThemesData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(ThemesData), themesData.GetType());
        }
        SubItemToken token;
        List<ThemeData> themes = themesData.Themes;
        if (themes != null) {
            foreach (ThemeData theme in themes) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(theme, writer);
                Write(theme, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<MapZoneData> zones = themesData.Zones;
        if (zones != null) {
            foreach (MapZoneData zone in zones) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(zone, writer);
                Write(zone, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Themes and Zones are filled independently by field number, so their entries may arrive
    /// interleaved. Each separate run appends to its own list.
    /// </summary>
    private static ThemesData Read(ThemesData themesData, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (themesData == null) {
                themesData = new ThemesData();
                ProtoReader.NoteObject(themesData, reader);
            }
            switch (field) {
                // A theme is read through the ThemeData reader below, which starts from null and
                // builds a fresh instance for each entry.
                case 1: {
                    List<ThemeData> existing = themesData.Themes;
                    List<ThemeData> themes = existing ?? new List<ThemeData>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ThemeData theme = Read((ThemeData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        themes.Add(theme);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (themes != existing) {
                        themesData.Themes = themes;
                    }
                    break;
                }
                // Each zone is read by the MapZoneData overload, inside its own sub-item bracket.
                case 2: {
                    List<MapZoneData> existing = themesData.Zones;
                    List<MapZoneData> zones = existing ?? new List<MapZoneData>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        MapZoneData zone = Read((MapZoneData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        zones.Add(zone);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (zones != existing) {
                        themesData.Zones = zones;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (themesData == null) {
            themesData = new ThemesData();
            ProtoReader.NoteObject(themesData, reader);
        }
        return themesData;
    }
    /// <summary>
    /// Writes id (1), buildings (2), title_key (3), zones (4), effects (5) and conditions (6). The
    /// three lists are nested sub-items, each handed to its own element type's Write.
    /// </summary>
    private static void Write(ThemeData theme, ProtoWriter writer) {
        if (theme.GetType() != typeof(ThemeData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(ThemeData), theme.GetType());
        }
        SubItemToken token;
        int id = theme.id;
        if (id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        List<ThemeBuilding> buildings = theme.buildings;
        if (buildings != null) {
            foreach (ThemeBuilding building in buildings) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(building, writer);
                Write(building, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        string titleKey = theme.title_key;
        if (titleKey != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(titleKey, writer);
        }
        List<ThemeZoneData> zones = theme.zones;
        if (zones != null) {
            foreach (ThemeZoneData zone in zones) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                token = ProtoWriter.StartSubItem(zone, writer);
                Write(zone, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // An effects value of 0 is not written, so it cannot be told apart from an unset value on
        // read.
        int effects = theme.effects;
        if (effects != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(effects, writer);
        }
        List<DialogueCondition> conditions = theme.conditions;
        if (conditions != null) {
            foreach (DialogueCondition condition in conditions) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                token = ProtoWriter.StartSubItem(condition, writer);
                Write(condition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Rebuilds a ThemeData from fields 1 to 6. Each of the three list fields uses the adjacent-run
    /// loop and appends to an existing list when the instance already has one.
    /// </summary>
    private static ThemeData Read(ThemeData theme, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (theme == null) {
                theme = new ThemeData();
                ProtoReader.NoteObject(theme, reader);
            }
            switch (field) {
                case 1:
                    theme.id = reader.ReadInt32();
                    break;
                // Buildings go through the ThemeBuilding Read overload. A new list is assigned
                // only when the theme had none.
                case 2: {
                    List<ThemeBuilding> existing = theme.buildings;
                    List<ThemeBuilding> buildings = existing ?? new List<ThemeBuilding>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ThemeBuilding building = Read((ThemeBuilding)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        buildings.Add(building);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (buildings != existing) {
                        theme.buildings = buildings;
                    }
                    break;
                }
                // Like the other string fields, a null result leaves the current title_key in
                // place.
                case 3: {
                    string titleKey = reader.ReadString();
                    if (titleKey != null) {
                        theme.title_key = titleKey;
                    }
                    break;
                }
                case 4: {
                    List<ThemeZoneData> existing = theme.zones;
                    List<ThemeZoneData> zones = existing ?? new List<ThemeZoneData>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ThemeZoneData zone = Read((ThemeZoneData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        zones.Add(zone);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (zones != existing) {
                        theme.zones = zones;
                    }
                    break;
                }
                case 5:
                    theme.effects = reader.ReadInt32();
                    break;
                // Conditions are read by the DialogueCondition overload, one sub-item per entry.
                case 6: {
                    List<DialogueCondition> existing = theme.conditions;
                    List<DialogueCondition> conditions = existing ?? new List<DialogueCondition>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        DialogueCondition condition = Read((DialogueCondition)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        conditions.Add(condition);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (conditions != existing) {
                        theme.conditions = conditions;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (theme == null) {
            theme = new ThemeData();
            ProtoReader.NoteObject(theme, reader);
        }
        return theme;
    }
    /// <summary>
    /// Writes fields 1 to 5 and then currency as field 8. No fields 6 or 7 are written here, so any
    /// reader must expect currency under number 8.
    /// </summary>
    private static void Write(ThemeBuilding building, ProtoWriter writer) {
        if (building.GetType() != typeof(ThemeBuilding)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(ThemeBuilding), building.GetType());
        }
        int assetId = building.asset_id_to_restyle;
        if (assetId != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(assetId, writer);
        }
        int cost = building.cost;
        if (cost != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cost, writer);
        }
        // materials_required is written unpacked, one field 3 header per int. A null list writes
        // nothing.
        List<int> materials = building.materials_required;
        if (materials != null) {
            foreach (int material in materials) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(material, writer);
            }
        }
        // restyle_time and reputation follow the same rule: a zero value is left off the wire.
        int restyleTime = building.restyle_time;
        if (restyleTime != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(restyleTime, writer);
        }
        int reputation = building.reputation;
        if (reputation != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(reputation, writer);
        }
        int currency = building.currency;
        if (currency != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currency, writer);
        }
    }
}
