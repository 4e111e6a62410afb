/*
 * Translates three enums and two record types between their in-memory form and the protocol buffer
 * wire format, using protobuf-net's ProtoWriter and ProtoReader. Each enum travels as a single
 * varint in field 1. Its number is fixed by an explicit table on both sides, and a value outside
 * that table throws whether writing or reading. MapZoneData goes out as fields 1 to 14 with zero,
 * null and empty values left out. It comes back through a field loop that creates the object on
 * its first field and appends repeated fields to any lists already present. Nested conditions and
 * reward sets are handed to other Write and Read overloads of this partial class inside
 * length-delimited sub-items.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Encodes a save transaction kind using the branch table below, where the wire number is the
    /// position in this chain: 0 for AddInventoryItem up to 63 for ModifyInventoryCollection. The
    /// numbers come from the branches, not from casting the enum, so reordering the enum's members
    /// leaves stored data readable. Renumbering a branch here must be matched in the Read overload
    /// further down, or stored transactions will decode as a different kind.
    /// </summary>
    private static void Write(SaveTransactionType instance, ProtoWriter dest)
    {
        // Field 1 and the varint wire type are written before any branch is taken, so every value,
        // including the 0 of the first branch, is preceded by this header.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

        // AddInventoryItem still writes a 0 rather than being omitted, so it is always present on the wire.
        if(instance == SaveTransactionType.AddInventoryItem)
        {
            ProtoWriter.WriteInt32(0, dest);
        }

        else if(instance == SaveTransactionType.RemoveInventoryItem)
        {
            ProtoWriter.WriteInt32(1, dest);
        }

        else if(instance == SaveTransactionType.ModifyCurrency)
        {
            ProtoWriter.WriteInt32(2, dest);
        }

        else if(instance == SaveTransactionType.SetFuelLevel)
        {
            ProtoWriter.WriteInt32(3, dest);
        }

        else if(instance == SaveTransactionType.ModifyXp)
        {
            ProtoWriter.WriteInt32(4, dest);
        }

        else if(instance == SaveTransactionType.SetXpLevel)
        {
            ProtoWriter.WriteInt32(5, dest);
        }

        else if(instance == SaveTransactionType.SetEventKey)
        {
            ProtoWriter.WriteInt32(6, dest);
        }

        else if(instance == SaveTransactionType.AddModification)
        {
            ProtoWriter.WriteInt32(7, dest);
        }

        else if(instance == SaveTransactionType.RemoveModification)
        {
            ProtoWriter.WriteInt32(8, dest);
        }

        else if(instance == SaveTransactionType.ModifyModification)
        {
            ProtoWriter.WriteInt32(9, dest);
        }

        else if(instance == SaveTransactionType.SetActiveSeaObject)
        {
            ProtoWriter.WriteInt32(10, dest);
        }

        else if(instance == SaveTransactionType.SetActiveJourneyState)
        {
            ProtoWriter.WriteInt32(11, dest);
        }

        else if(instance == SaveTransactionType.UnlockSeaRegion)
        {
            ProtoWriter.WriteInt32(12, dest);
        }

        else if(instance == SaveTransactionType.VisitSeaObject)
        {
            ProtoWriter.WriteInt32(13, dest);
        }

        else if(instance == SaveTransactionType.SetSocialIslandFriend)
        {
            ProtoWriter.WriteInt32(14, dest);
        }

        else if(instance == SaveTransactionType.UnlockCraftingRecipe)
        {
            ProtoWriter.WriteInt32(15, dest);
        }

        else if(instance == SaveTransactionType.ModifyPurchasedClothingCount)
        {
            ProtoWriter.WriteInt32(16, dest);
        }

        else if(instance == SaveTransactionType.ModifyPurchasedBoatAccessory)
        {
            ProtoWriter.WriteInt32(17, dest);
        }

        else if(instance == SaveTransactionType.SetBoatType)
        {
            ProtoWriter.WriteInt32(18, dest);
        }

        else if(instance == SaveTransactionType.SetCharName)
        {
            ProtoWriter.WriteInt32(19, dest);
        }

        else if(instance == SaveTransactionType.SetCharAccessory)
        {
            ProtoWriter.WriteInt32(20, dest);
        }

        else if(instance == SaveTransactionType.AddChar)
        {
            ProtoWriter.WriteInt32(21, dest);
        }

        else if(instance == SaveTransactionType.RemoveChar)
        {
            ProtoWriter.WriteInt32(22, dest);
        }

        else if(instance == SaveTransactionType.SetRetired)
        {
            ProtoWriter.WriteInt32(23, dest);
        }

        else if(instance == SaveTransactionType.AddPhoto)
        {
            ProtoWriter.WriteInt32(24, dest);
        }

        else if(instance == SaveTransactionType.RemovePhoto)
        {
            ProtoWriter.WriteInt32(25, dest);
        }

        else if(instance == SaveTransactionType.AddDialogue)
        {
            ProtoWriter.WriteInt32(26, dest);
        }

        else if(instance == SaveTransactionType.RemoveDialogue)
        {
            ProtoWriter.WriteInt32(27, dest);
        }

        else if(instance == SaveTransactionType.SetDialogueTargetCompleted)
        {
            ProtoWriter.WriteInt32(28, dest);
        }

        else if(instance == SaveTransactionType.SetAccepted)
        {
            ProtoWriter.WriteInt32(29, dest);
        }

        else if(instance == SaveTransactionType.SetRewardGiven)
        {
            ProtoWriter.WriteInt32(30, dest);
        }

        else if(instance == SaveTransactionType.AddGridItem)
        {
            ProtoWriter.WriteInt32(31, dest);
        }

        else if(instance == SaveTransactionType.RemoveGridItem)
        {
            ProtoWriter.WriteInt32(32, dest);
        }

        else if(instance == SaveTransactionType.MoveGridItem)
        {
            ProtoWriter.WriteInt32(33, dest);
        }

        else if(instance == SaveTransactionType.SetWallpaper)
        {
            ProtoWriter.WriteInt32(34, dest);
        }

        else if(instance == SaveTransactionType.SetGridHeight)
        {
            ProtoWriter.WriteInt32(35, dest);
        }

        else if(instance == SaveTransactionType.SetGridTerrain)
        {
            ProtoWriter.WriteInt32(36, dest);
        }

        else if(instance == SaveTransactionType.SetObjectProperty)
        {
            ProtoWriter.WriteInt32(37, dest);
        }

        else if(instance == SaveTransactionType.AddSubsection)
        {
            ProtoWriter.WriteInt32(38, dest);
        }

        else if(instance == SaveTransactionType.SetHomeIslandName)
        {
            ProtoWriter.WriteInt32(39, dest);
        }

        else if(instance == SaveTransactionType.ReplaceChar)
        {
            ProtoWriter.WriteInt32(40, dest);
        }

        else if(instance == SaveTransactionType.SetDialogueSourceCompleted)
        {
            ProtoWriter.WriteInt32(41, dest);
        }

        else if(instance == SaveTransactionType.SetActiveMissionId)
        {
            ProtoWriter.WriteInt32(42, dest);
        }

        else if(instance == SaveTransactionType.AddSailingObjectModification)
        {
            ProtoWriter.WriteInt32(43, dest);
        }

        else if(instance == SaveTransactionType.RemoveSailingObjectModification)
        {
            ProtoWriter.WriteInt32(44, dest);
        }

        else if(instance == SaveTransactionType.SetCharacterHitPoints)
        {
            ProtoWriter.WriteInt32(45, dest);
        }

        else if(instance == SaveTransactionType.SetBoatHitPoints)
        {
            ProtoWriter.WriteInt32(46, dest);
        }

        else if(instance == SaveTransactionType.SetRegenerationTime)
        {
            ProtoWriter.WriteInt32(47, dest);
        }

        else if(instance == SaveTransactionType.SetBoatAccessory)
        {
            ProtoWriter.WriteInt32(48, dest);
        }

        else if(instance == SaveTransactionType.SetCharacterSkillExperience)
        {
            ProtoWriter.WriteInt32(49, dest);
        }

        else if(instance == SaveTransactionType.SetCharacterSkillLevel)
        {
            ProtoWriter.WriteInt32(50, dest);
        }

        else if(instance == SaveTransactionType.SetPhotoEnergy)
        {
            ProtoWriter.WriteInt32(51, dest);
        }

        else if(instance == SaveTransactionType.SetCharacterStatus)
        {
            ProtoWriter.WriteInt32(52, dest);
        }

        else if(instance == SaveTransactionType.SetAchievementCollectionStatus)
        {
            ProtoWriter.WriteInt32(53, dest);
        }

        else if(instance == SaveTransactionType.SetCreatureCollected)
        {
            ProtoWriter.WriteInt32(54, dest);
        }

        else if(instance == SaveTransactionType.SetReputation)
        {
            ProtoWriter.WriteInt32(55, dest);
        }

        else if(instance == SaveTransactionType.SetGridItemDiff)
        {
            ProtoWriter.WriteInt32(56, dest);
        }

        else if(instance == SaveTransactionType.RemoveGridItemDiff)
        {
            ProtoWriter.WriteInt32(57, dest);
        }

        else if(instance == SaveTransactionType.SetPropertyDiff)
        {
            ProtoWriter.WriteInt32(58, dest);
        }

        else if(instance == SaveTransactionType.AddSubsectionDiff)
        {
            ProtoWriter.WriteInt32(59, dest);
        }

        else if(instance == SaveTransactionType.SetWallpaperDiff)
        {
            ProtoWriter.WriteInt32(60, dest);
        }

        else if(instance == SaveTransactionType.SetGridTerrainDiff)
        {
            ProtoWriter.WriteInt32(61, dest);
        }

        else if(instance == SaveTransactionType.AddInventoryCollection)
        {
            ProtoWriter.WriteInt32(62, dest);
        }

        else if(instance == SaveTransactionType.ModifyInventoryCollection)
        {
            ProtoWriter.WriteInt32(63, dest);
        }

        else
        {
            // Any value without a branch ends here, such as a number cast to the enum that has no
            // name. ThrowEnumException raises a protobuf-net error instead of writing an arbitrary
            // number.
            ProtoWriter.ThrowEnumException(dest, instance);
        }


    }

    /// <summary>
    /// Decodes the varint written by the matching Write overload through the same table, so wire 0
    /// gives AddInventoryItem and wire 63 gives ModifyInventoryCollection. The value argument is
    /// not consulted, and the result depends only on the number read.
    /// </summary>
    private static SaveTransactionType Read(SaveTransactionType value, ProtoReader source)
    {
        // The field header has already been consumed by the caller, so this reads just the varint
        // payload.
        int wireValue = source.ReadInt32();
        // The checks run in order, so a stored 18 fails the tests for 0 to 17 and returns
        // SetBoatType. Lookup cost grows with the number, up to 64 comparisons for
        // ModifyInventoryCollection.
        if(wireValue == 0)
        {
            return SaveTransactionType.AddInventoryItem;
        }
        if(wireValue == 1)
        {
            return SaveTransactionType.RemoveInventoryItem;
        }
        if(wireValue == 2)
        {
            return SaveTransactionType.ModifyCurrency;
        }
        if(wireValue == 3)
        {
            return SaveTransactionType.SetFuelLevel;
        }
        if(wireValue == 4)
        {
            return SaveTransactionType.ModifyXp;
        }
        if(wireValue == 5)
        {
            return SaveTransactionType.SetXpLevel;
        }
        if(wireValue == 6)
        {
            return SaveTransactionType.SetEventKey;
        }
        if(wireValue == 7)
        {
            return SaveTransactionType.AddModification;
        }
        if(wireValue == 8)
        {
            return SaveTransactionType.RemoveModification;
        }
        if(wireValue == 9)
        {
            return SaveTransactionType.ModifyModification;
        }
        if(wireValue == 10)
        {
            return SaveTransactionType.SetActiveSeaObject;
        }
        if(wireValue == 11)
        {
            return SaveTransactionType.SetActiveJourneyState;
        }
        if(wireValue == 12)
        {
            return SaveTransactionType.UnlockSeaRegion;
        }
        if(wireValue == 13)
        {
            return SaveTransactionType.VisitSeaObject;
        }
        if(wireValue == 14)
        {
            return SaveTransactionType.SetSocialIslandFriend;
        }
        if(wireValue == 15)
        {
            return SaveTransactionType.UnlockCraftingRecipe;
        }
        if(wireValue == 16)
        {
            return SaveTransactionType.ModifyPurchasedClothingCount;
        }
        if(wireValue == 17)
        {
            return SaveTransactionType.ModifyPurchasedBoatAccessory;
        }
        if(wireValue == 18)
        {
            return SaveTransactionType.SetBoatType;
        }
        if(wireValue == 19)
        {
            return SaveTransactionType.SetCharName;
        }
        if(wireValue == 20)
        {
            return SaveTransactionType.SetCharAccessory;
        }
        if(wireValue == 21)
        {
            return SaveTransactionType.AddChar;
        }
        if(wireValue == 22)
        {
            return SaveTransactionType.RemoveChar;
        }
        if(wireValue == 23)
        {
            return SaveTransactionType.SetRetired;
        }
        if(wireValue == 24)
        {
            return SaveTransactionType.AddPhoto;
        }
        if(wireValue == 25)
        {
            return SaveTransactionType.RemovePhoto;
        }
        if(wireValue == 26)
        {
            return SaveTransactionType.AddDialogue;
        }
        if(wireValue == 27)
        {
            return SaveTransactionType.RemoveDialogue;
        }
        if(wireValue == 28)
        {
            return SaveTransactionType.SetDialogueTargetCompleted;
        }
        if(wireValue == 29)
        {
            return SaveTransactionType.SetAccepted;
        }
        if(wireValue == 30)
        {
            return SaveTransactionType.SetRewardGiven;
        }
        if(wireValue == 31)
        {
            return SaveTransactionType.AddGridItem;
        }
        if(wireValue == 32)
        {
            return SaveTransactionType.RemoveGridItem;
        }
        if(wireValue == 33)
        {
            return SaveTransactionType.MoveGridItem;
        }
        if(wireValue == 34)
        {
            return SaveTransactionType.SetWallpaper;
        }
        if(wireValue == 35)
        {
            return SaveTransactionType.SetGridHeight;
        }
        if(wireValue == 36)
        {
            return SaveTransactionType.SetGridTerrain;
        }
        if(wireValue == 37)
        {
            return SaveTransactionType.SetObjectProperty;
        }
        if(wireValue == 38)
        {
            return SaveTransactionType.AddSubsection;
        }
        if(wireValue == 39)
        {
            return SaveTransactionType.SetHomeIslandName;
        }
        if(wireValue == 40)
        {
            return SaveTransactionType.ReplaceChar;
        }
        if(wireValue == 41)
        {
            return SaveTransactionType.SetDialogueSourceCompleted;
        }
        if(wireValue == 42)
        {
            return SaveTransactionType.SetActiveMissionId;
        }
        if(wireValue == 43)
        {
            return SaveTransactionType.AddSailingObjectModification;
        }
        if(wireValue == 44)
        {
            return SaveTransactionType.RemoveSailingObjectModification;
        }
        if(wireValue == 45)
        {
            return SaveTransactionType.SetCharacterHitPoints;
        }
        if(wireValue == 46)
        {
            return SaveTransactionType.SetBoatHitPoints;
        }
        if(wireValue == 47)
        {
            return SaveTransactionType.SetRegenerationTime;
        }
        if(wireValue == 48)
        {
            return SaveTransactionType.SetBoatAccessory;
        }
        if(wireValue == 49)
        {
            return SaveTransactionType.SetCharacterSkillExperience;
        }
        if(wireValue == 50)
        {
            return SaveTransactionType.SetCharacterSkillLevel;
        }
        if(wireValue == 51)
        {
            return SaveTransactionType.SetPhotoEnergy;
        }
        if(wireValue == 52)
        {
            return SaveTransactionType.SetCharacterStatus;
        }
        if(wireValue == 53)
        {
            return SaveTransactionType.SetAchievementCollectionStatus;
        }
        if(wireValue == 54)
        {
            return SaveTransactionType.SetCreatureCollected;
        }
        if(wireValue == 55)
        {
            return SaveTransactionType.SetReputation;
        }
        if(wireValue == 56)
        {
            return SaveTransactionType.SetGridItemDiff;
        }
        if(wireValue == 57)
        {
            return SaveTransactionType.RemoveGridItemDiff;
        }
        if(wireValue == 58)
        {
            return SaveTransactionType.SetPropertyDiff;
        }
        if(wireValue == 59)
        {
            return SaveTransactionType.AddSubsectionDiff;
        }
        if(wireValue == 60)
        {
            return SaveTransactionType.SetWallpaperDiff;
        }
        if(wireValue == 61)
        {
            return SaveTransactionType.SetGridTerrainDiff;
        }
        if(wireValue == 62)
        {
            return SaveTransactionType.AddInventoryCollection;
        }
        if(wireValue == 63)
        {
            return SaveTransactionType.ModifyInventoryCollection;
        }
        // A number above 63, or any negative number, reaches this call. It raises a protobuf-net
        // error naming the enum type and the offending number, so an unknown transaction kind is
        // never mapped to some other member.
        source.ThrowEnumException(typeof(SaveTransactionType), wireValue);
        // The throw above keeps this line from running, but C# still needs a return on this path;
        // default here is the enum's zero value.
        return default(SaveTransactionType);
    }

    /// <summary>
    /// Applies the same scheme to the send status of a transaction packet: Sending, Sent and Failed
    /// go out as 0, 1 and 2 in field 1.
    /// </summary>
    private static void Write(TransactionPacketSendStatus instance, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

        if(instance == TransactionPacketSendStatus.Sending)
        {
            ProtoWriter.WriteInt32(0, dest);
        }

        else if(instance == TransactionPacketSendStatus.Sent)
        {
            ProtoWriter.WriteInt32(1, dest);
        }

        else if(instance == TransactionPacketSendStatus.Failed)
        {
            ProtoWriter.WriteInt32(2, dest);
        }

        else
        {
            // Any other value, such as (TransactionPacketSendStatus)3, throws here instead of
            // being written.
            ProtoWriter.ThrowEnumException(dest, instance);
        }


    }

    /// <summary>
    /// Values outside 0 to 2 throw rather than falling back to Sending.
    /// </summary>
    private static TransactionPacketSendStatus Read(TransactionPacketSendStatus value, ProtoReader source)
    {
        // Pairs with the Write overload above. The table must stay identical on both sides, or
        // stored statuses will read back as a different member.
        int wireValue = source.ReadInt32();
        if(wireValue == 0)
        {
            return TransactionPacketSendStatus.Sending;
        }
        if(wireValue == 1)
        {
            return TransactionPacketSendStatus.Sent;
        }
        if(wireValue == 2)
        {
            return TransactionPacketSendStatus.Failed;
        }
        source.ThrowEnumException(typeof(TransactionPacketSendStatus), wireValue);
        return default(TransactionPacketSendStatus);
    }

    /// <summary>
    /// Encodes a cached photo's status in the same field 1 varint layout: Idle is 0, NeedsUpload is
    /// 1 and NeedsDownload is 2, and anything else throws.
    /// </summary>
    private static void Write(CachedPhotoData.Status instance, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

        if(instance == CachedPhotoData.Status.Idle)
        {
            ProtoWriter.WriteInt32(0, dest);
        }

        else if(instance == CachedPhotoData.Status.NeedsUpload)
        {
            ProtoWriter.WriteInt32(1, dest);
        }

        else if(instance == CachedPhotoData.Status.NeedsDownload)
        {
            ProtoWriter.WriteInt32(2, dest);
        }

        else
        {
            ProtoWriter.ThrowEnumException(dest, instance);
        }


    }

    /// <summary>
    /// Inverts the writer above: 0, 1 and 2 map back to Idle, NeedsUpload and NeedsDownload. Every
    /// other number, negative ones included, falls through to the throw at the end.
    /// </summary>
    private static CachedPhotoData.Status Read(CachedPhotoData.Status value, ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        if(wireValue == 0)
        {
            return CachedPhotoData.Status.Idle;
        }
        if(wireValue == 1)
        {
            return CachedPhotoData.Status.NeedsUpload;
        }
        if(wireValue == 2)
        {
            return CachedPhotoData.Status.NeedsDownload;
        }
        source.ThrowEnumException(typeof(CachedPhotoData.Status), wireValue);
        return default(CachedPhotoData.Status);
    }

    /// <summary>
    /// Serializes one map zone as a flat list of numbered fields. Scalars equal to zero and null
    /// references are left out, so for them the reader leaves the target object's members as they
    /// already are. An empty list writes nothing, just like a null list.
    /// </summary>
    private static void Write(MapZoneData instance, ProtoWriter dest)
    {
        // Only an object whose runtime type is exactly MapZoneData is accepted. A subclass
        // instance throws here instead of being written with only the MapZoneData fields.
        if(instance.GetType() != typeof(MapZoneData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MapZoneData), instance.GetType());
        }

        // Field 1 is a varint, and an id of 0 writes no bytes at all, so 0 and an absent field
        // read back alike. Negative ids are still written, and WriteInt32 encodes them as ten-byte
        // varints.
        int id = instance.id;
        if(id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }

        // An empty string is not null, so it is written as a zero-length field 2 and reads back as
        // an empty string. Only null is omitted.
        string titleKey = instance.title_key;
        if(titleKey != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(titleKey, dest);
        }

        // Fields 3 to 8 are six plain integers under the same omit-on-zero rule. For example,
        // grid_x_min 0 with grid_x_max 12 produces only field 5 of the pair.
        int gridXMin = instance.grid_x_min;
        if(gridXMin != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(gridXMin, dest);
        }

        int gridYMin = instance.grid_y_min;
        if(gridYMin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(gridYMin, dest);
        }

        int gridXMax = instance.grid_x_max;
        if(gridXMax != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(gridXMax, dest);
        }

        int gridYMax = instance.grid_y_max;
        if(gridYMax != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(gridYMax, dest);
        }

        int focalGridX = instance.focal_grid_x;
        if(focalGridX != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(focalGridX, dest);
        }

        int focalGridY = instance.focal_grid_y;
        if(focalGridY != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(focalGridY, dest);
        }

        // Repeated integers are written unpacked, with one field 9 header before each element, so
        // a list [3, 7] becomes header, 3, header, 7. Null and empty lists both write nothing, and
        // the reader cannot tell them apart.
        List<int> extraZoneTiles = instance.extra_zone_tiles;
        if(extraZoneTiles != null)
        {
            List<int> list = (extraZoneTiles);
            foreach(int current in list)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(current, dest);
            }
        }

        // Fields 10 to 12 use the fixed 32-bit encoding for floats. The test is a float
        // comparison, so -0f counts as zero and is omitted, while NaN compares unequal to zero and
        // is written.
        float focalCameraOffsetX = instance.focal_camera_offset_x;
        if(focalCameraOffsetX != 0f)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(focalCameraOffsetX, dest);
        }

        float focalCameraOffsetY = instance.focal_camera_offset_y;
        if(focalCameraOffsetY != 0f)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(focalCameraOffsetY, dest);
        }

        float focalCameraOffsetZ = instance.focal_camera_offset_z;
        if(focalCameraOffsetZ != 0f)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(focalCameraOffsetZ, dest);
        }

        // Uses the same unpacked form as field 9, but each element is a four-byte Fixed32 float
        // under field 13.
        List<float> previewCameraPositions = instance.preview_camera_positions;
        if(previewCameraPositions != null)
        {
            List<float> list = (previewCameraPositions);
            foreach(float current in list)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(current, dest);
            }
        }

        // Each condition becomes its own field 14 entry holding a length-delimited nested message.
        List<DialogueCondition> conditions = instance.conditions;
        if(conditions != null)
        {
            List<DialogueCondition> list = (conditions);
            foreach(DialogueCondition current in list)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                // StartSubItem opens the length-delimited body and EndSubItem closes it with the
                // returned token. This lets the writer settle the length after the
                // DialogueCondition overload has written the nested fields. The three calls must
                // stay paired and in this order.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

    }

    /// <summary>
    /// Reads a map zone message field by field until ReadFieldHeader returns 0 at the end of the
    /// message or sub-item. A MapZoneData passed in is merged into: scalars overwrite their members
    /// and lists grow. When null is passed, a new object is created.
    /// </summary>
    private static MapZoneData Read(MapZoneData instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The object is created on the first header rather than before the loop. NoteObject
            // registers it with the reader at once as the object under construction.
            if(instance == null)
            {
                instance = new MapZoneData();
                ProtoReader.NoteObject(instance, source);
            }

            switch(fieldNumber)
            {
                // If field 1 appears twice, the later value wins, as with every scalar case here.
                case 1:
                    instance.id = source.ReadInt32();
                    break;

                // A null result leaves any existing title_key untouched.
                case 2:
                {
                    string titleKey = source.ReadString();
                    if(titleKey != null)
                    {
                        instance.title_key = titleKey;
                    }
                    break;
                }

                case 3:
                    instance.grid_x_min = source.ReadInt32();
                    break;

                case 4:
                    instance.grid_y_min = source.ReadInt32();
                    break;

                case 5:
                    instance.grid_x_max = source.ReadInt32();
                    break;

                case 6:
                    instance.grid_y_max = source.ReadInt32();
                    break;

                case 7:
                    instance.focal_grid_x = source.ReadInt32();
                    break;

                case 8:
                    instance.focal_grid_y = source.ReadInt32();
                    break;

                // Field 9 may arrive unpacked, as this file writes it, or packed, as one
                // length-delimited block of varints; the header's wire type tells the two apart.
                // Values are appended to any existing list. Reading [3, 7] into a zone that
                // already holds [1] gives [1, 3, 7].
                case 9:
                {
                    List<int> extraZoneTiles = instance.extra_zone_tiles;
                    List<int> list = extraZoneTiles ?? new List<int>();
                    if(source.WireType != WireType.String)
                    {
                        // In the unpacked form the first element's header is already read.
                        // TryReadFieldHeader consumes the next header only when it is field 9
                        // again. Tracing [3, 7]: add 3; the next header is 9, so add 7; the next
                        // is another field or the end, so the loop stops and the outer loop gets
                        // that header.
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while(source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // In the packed form, HasSubValue keeps returning true until the block's
                        // length is used up. EndSubItem then returns the reader to the enclosing
                        // message.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    // A new list is stored only when none existed; otherwise the additions were
                    // made in place on the existing list.
                    if(list != extraZoneTiles)
                    {
                        instance.extra_zone_tiles = list;
                    }
                    break;
                }

                case 10:
                    instance.focal_camera_offset_x = source.ReadSingle();
                    break;

                case 11:
                    instance.focal_camera_offset_y = source.ReadSingle();
                    break;

                case 12:
                    instance.focal_camera_offset_z = source.ReadSingle();
                    break;

                // Handles field 13 the same way as field 9, but with four-byte floats. In packed
                // form HasSubValue is asked for Fixed32 items, so each element takes exactly four
                // bytes of the block.
                case 13:
                {
                    List<float> previewCameraPositions = instance.preview_camera_positions;
                    List<float> list = previewCameraPositions ?? new List<float>();
                    if(source.WireType != WireType.String)
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadSingle());
                        }
                        while(source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Fixed32, source))
                        {
                            list.Add(source.ReadSingle());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    if(list != previewCameraPositions)
                    {
                        instance.preview_camera_positions = list;
                    }
                    break;
                }

                // Conditions arrive only as length-delimited messages, so there is no packed
                // branch. Each repetition of field 14 is one nested message, read in order and
                // appended.
                case 14:
                {
                    List<DialogueCondition> conditions = instance.conditions;
                    List<DialogueCondition> list = conditions ?? new List<DialogueCondition>();
                    int field = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Null is passed, so there is no earlier object for this entry to be read
                        // into, and the result is added as a separate item.
                        DialogueCondition item = ProtoSerializer.Read((DialogueCondition) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    if(list != conditions)
                    {
                        instance.conditions = list;
                    }
                    break;
                }

                // Field numbers other than 1 to 14 are skipped along with their payload. Data
                // carrying other fields therefore still reads, and those fields are dropped.
                default:
                    source.SkipField();
                    break;
            }
        }

        // A message with no fields at all, such as a zero-length sub-item, never enters the loop
        // body. This step creates the object so the method returns an instance even then.
        if(instance == null)
        {
            instance = new MapZoneData();
            ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Writes one dictionary entry as a two-field message: the key as string field 1 and the value
    /// as nested message field 2. A null key or value is left out, so an entry with a null value
    /// writes only its key.
    /// </summary>
    private static void Write(KeyValuePair<string, RewardDataSet> instance, ProtoWriter dest)
    {
        string key = instance.Key;
        if(key != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }

        RewardDataSet value = instance.Value;
        if(value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // Uses the same sub-item bracket as the conditions above, delegating the body to the
            // RewardDataSet overload of Write.
            SubItemToken token = ProtoWriter.StartSubItem(value, dest);
            ProtoSerializer.Write(value, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

    }
}
