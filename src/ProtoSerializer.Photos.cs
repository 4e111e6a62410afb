/*
 * Converts three save-data types to and from the protobuf wire format using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each Write overload emits nonzero scalars as varint
 * fields and nested objects as length-prefixed sub-items. It writes arrays one element per field
 * header (unpacked). Each Read overload loops over field headers, creating its target on the first
 * field and registering it with NoteObject. Read accepts repeated fields in packed or unpacked
 * form and appends them to any existing array or list. Overloads call one another for nested
 * types, so a photo set's Write and Read go through the per-photo overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Emits a PhotoObjectData as fields 1 to 9. The exact-type check throws for any subtype,
    /// because only this type's fields would be written and a derived object could not round-trip.
    /// </summary>
    private static void Write(PhotoObjectData obj, ProtoWriter dest) {
            if (obj.GetType() != typeof(PhotoObjectData)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PhotoObjectData), obj.GetType());
            }
            // Scalar fields equal to 0 are skipped entirely. Read only assigns fields it actually
            // sees, so a 0 comes back as whatever value the target object already held. For a
            // freshly constructed object, that is its default.
            if (obj.world_id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.world_id, dest);
            }
            if (obj.object_id != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.object_id, dest);
            }
            if (obj.variation_id != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.variation_id, dest);
            }
            if (obj.grid_x != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.grid_x, dest);
            }
            if (obj.grid_y != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.grid_y, dest);
            }
            // A null character_data writes nothing for field 6. Otherwise StartSubItem opens a
            // length-delimited block, the CharacterData overload writes the body, and EndSubItem
            // closes the block with its length.
            CharacterData character_data = obj.character_data;
            if (character_data != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(character_data, dest);
                Write(character_data, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Each element gets its own field-7 header, unlike the scalars above, so zero elements
            // are kept. For example, {0, 5} writes two field-7 entries. An empty array writes
            // nothing, the same as null, so a reader cannot tell the two apart.
            int[] object_data = obj.object_data;
            if (object_data != null) {
                int i = 0;
                int oldLength = object_data.Length;
                while (i < oldLength) {
                    int value = object_data[i];
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            // Floats use Fixed32, so each element costs one header byte plus four data bytes
            // regardless of its value. A three-element screen_pos writes fifteen bytes.
            float[] screen_pos = obj.screen_pos;
            if (screen_pos != null) {
                for (int i = 0; i < screen_pos.Length; i++) {
                    float value = screen_pos[i];
                    ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(value, dest);
                }
            }
            // Same unpacked layout as screen_pos, using field 9. Read accepts this unpacked form
            // as well as a packed block.
            float[] screen_bounds = obj.screen_bounds;
            if (screen_bounds != null) {
                for (int i = 0; i < screen_bounds.Length; i++) {
                    float value = screen_bounds[i];
                    ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(value, dest);
                }
            }
        }
        
        /// <summary>
        /// Reads fields into obj, which may be null (a new object is built) or an existing instance
        /// to merge into. The nested ifs act as a switch on the field number, and the innermost
        /// else handles field 9. The method returns an instance even when the stream holds no
        /// fields.
        /// </summary>
        private static PhotoObjectData Read(PhotoObjectData obj, ProtoReader source) {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends
            // the loop.
            while ((field = source.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (field != 2) {
                        if (field != 3) {
                            if (field != 4) {
                                if (field != 5) {
                                    if (field != 6) {
                                        if (field != 7) {
                                            if (field != 8) {
                                                if (field != 9) {
                                                    // Field numbers other than 1 to 9 are skipped rather
                                                    // than rejected, so extra fields in the data do not
                                                    // stop the read. The object is still created so that
                                                    // the method returns an instance.
                                                    if (obj == null) {
                                                        obj = new PhotoObjectData();
                                                        // The new instance is registered with the reader as
                                                        // soon as it exists, before any of its members are
                                                        // filled. Each branch repeats this pattern.
                                                        ProtoReader.NoteObject(obj, source);
                                                    }
                                                    source.SkipField();
                                                } else {
                                                    if (obj == null) {
                                                        obj = new PhotoObjectData();
                                                        ProtoReader.NoteObject(obj, source);
                                                    }
                                                    // Existing bounds are captured so the values read
                                                    // below are appended to them rather than replacing
                                                    // them.
                                                    float[] screenBounds = obj.screen_bounds;
                                                    List<float> values = new List<float>();
                                                    // A String wire type means a packed block of
                                                    // consecutive 4-byte floats read until the sub-item
                                                    // ends. Otherwise the header just read already
                                                    // introduces one Fixed32 value.
                                                    // TryReadFieldHeader(9) then consumes each directly
                                                    // following field-9 entry; Write produces this
                                                    // unpacked form.
                                                    if (source.WireType == WireType.String) {
                                                        SubItemToken token = ProtoReader.StartSubItem(source);
                                                        while (ProtoReader.HasSubValue(WireType.Fixed32, source)) {
                                                            values.Add(source.ReadSingle());
                                                        }
                                                        ProtoReader.EndSubItem(token, source);
                                                    } else {
                                                        do {
                                                            values.Add(source.ReadSingle());
                                                        } while (source.TryReadFieldHeader(9));
                                                    }
                                                    // Builds the result as the old elements followed by
                                                    // the new ones. Existing {1, 2} plus read {3} gives
                                                    // {1, 2, 3}. A null old array counts as length 0, so
                                                    // the copy of old elements is skipped.
                                                    int oldLength;
                                                    if (screenBounds == null) {
                                                        oldLength = 0;
                                                    } else {
                                                        oldLength = screenBounds.Length;
                                                    }
                                                    float[] merged = new float[oldLength + values.Count];
                                                    if (oldLength != 0) {
                                                        screenBounds.CopyTo(merged, 0);
                                                    }
                                                    values.CopyTo(merged, oldLength);
                                                    if (merged != null) {
                                                        obj.screen_bounds = merged;
                                                    }
                                                }
                                            } else {
                                                if (obj == null) {
                                                    obj = new PhotoObjectData();
                                                    ProtoReader.NoteObject(obj, source);
                                                }
                                                // Same packed-or-unpacked merge as screen_bounds,
                                                // but for field 8 and the screen_pos array.
                                                float[] screenPos = obj.screen_pos;
                                                List<float> values = new List<float>();
                                                if (source.WireType == WireType.String) {
                                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                                    while (ProtoReader.HasSubValue(WireType.Fixed32, source)) {
                                                        values.Add(source.ReadSingle());
                                                    }
                                                    ProtoReader.EndSubItem(token, source);
                                                } else {
                                                    do {
                                                        values.Add(source.ReadSingle());
                                                    } while (source.TryReadFieldHeader(8));
                                                }
                                                int oldLength;
                                                if (screenPos == null) {
                                                    oldLength = 0;
                                                } else {
                                                    oldLength = screenPos.Length;
                                                }
                                                float[] merged = new float[oldLength + values.Count];
                                                if (oldLength != 0) {
                                                    screenPos.CopyTo(merged, 0);
                                                }
                                                values.CopyTo(merged, oldLength);
                                                if (merged != null) {
                                                    obj.screen_pos = merged;
                                                }
                                            }
                                        } else {
                                            if (obj == null) {
                                                obj = new PhotoObjectData();
                                                ProtoReader.NoteObject(obj, source);
                                            }
                                            // Integer repeated field: a packed block contains
                                            // consecutive varints, checked with
                                            // HasSubValue(Variant). Unpacked entries continue
                                            // while the next header is field 7.
                                            int[] objectData = obj.object_data;
                                            List<int> values = new List<int>();
                                            if (source.WireType == WireType.String) {
                                                SubItemToken token = ProtoReader.StartSubItem(source);
                                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                                    values.Add(source.ReadInt32());
                                                }
                                                ProtoReader.EndSubItem(token, source);
                                            } else {
                                                do {
                                                    values.Add(source.ReadInt32());
                                                } while (source.TryReadFieldHeader(7));
                                            }
                                            int oldLength;
                                            if (objectData == null) {
                                                oldLength = 0;
                                            } else {
                                                oldLength = objectData.Length;
                                            }
                                            // Appending means field 7 spread over separated groups
                                            // in the stream still collects every value in order.
                                            // For example, {4} then {6} yields {4, 6}.
                                            int[] merged = new int[oldLength + values.Count];
                                            if (oldLength != 0) {
                                                objectData.CopyTo(merged, 0);
                                            }
                                            values.CopyTo(merged, oldLength);
                                            if (merged != null) {
                                                obj.object_data = merged;
                                            }
                                        }
                                    } else {
                                        if (obj == null) {
                                            obj = new PhotoObjectData();
                                            ProtoReader.NoteObject(obj, source);
                                        }
                                        // The existing character_data is passed down, so the
                                        // nested read merges into it instead of discarding it. The
                                        // field is reassigned only when the nested read returns an
                                        // object.
                                        CharacterData character_data = obj.character_data;
                                        SubItemToken token = ProtoReader.StartSubItem(source);
                                        CharacterData result = Read(character_data, source);
                                        ProtoReader.EndSubItem(token, source);
                                        if (result != null) {
                                            obj.character_data = result;
                                        }
                                    }
                                } else {
                                    if (obj == null) {
                                        obj = new PhotoObjectData();
                                        ProtoReader.NoteObject(obj, source);
                                    }
                                    // Scalar fields are plain assignments, so when a field number
                                    // appears twice, the last value read wins.
                                    obj.grid_y = source.ReadInt32();
                                }
                            } else {
                                if (obj == null) {
                                    obj = new PhotoObjectData();
                                    ProtoReader.NoteObject(obj, source);
                                }
                                obj.grid_x = source.ReadInt32();
                            }
                        } else {
                            if (obj == null) {
                                obj = new PhotoObjectData();
                                ProtoReader.NoteObject(obj, source);
                            }
                            obj.variation_id = source.ReadInt32();
                        }
                    } else {
                        if (obj == null) {
                            obj = new PhotoObjectData();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.object_id = source.ReadInt32();
                    }
                } else {
                    if (obj == null) {
                        obj = new PhotoObjectData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    obj.world_id = source.ReadInt32();
                }
            }
            // Covers a stream or sub-item with no fields at all, where no branch ever created the
            // object.
            if (obj == null) {
                obj = new PhotoObjectData();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        
        /// <summary>
        /// Emits every list entry, in list order, as a separate field-1 sub-item. Each entry is
        /// written through the PhotoDataSaveState overload. A null list writes nothing.
        /// </summary>
        private static void Write(PhotoSetDataSaveState obj, ProtoWriter dest) {
            if (obj.GetType() != typeof(PhotoSetDataSaveState)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PhotoSetDataSaveState), obj.GetType());
            }
            List<PhotoDataSaveState> photos = obj.photos;
            if (photos != null) {
                using (List<PhotoDataSaveState>.Enumerator enumerator = photos.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        PhotoDataSaveState photoDataSaveState = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        // Each photo is length-delimited so the reader can find where one photo
                        // ends and the next field-1 header begins.
                        SubItemToken token = ProtoWriter.StartSubItem(photoDataSaveState, dest);
                        Write(photoDataSaveState, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        
        /// <summary>
        /// Rebuilds a PhotoSetDataSaveState, appending photos to any list the target already holds.
        /// Field numbers other than 1 are skipped.
        /// </summary>
        private static PhotoSetDataSaveState Read(PhotoSetDataSaveState obj, ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (obj == null) {
                        obj = new PhotoSetDataSaveState();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                } else {
                    if (obj == null) {
                        obj = new PhotoSetDataSaveState();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<PhotoDataSaveState> photos = obj.photos;
                    // oldPhotos remembers the original reference so the assignment below only happens
                    // when a new list had to be created; an existing list is appended to in place.
                    List<PhotoDataSaveState> oldPhotos = photos;
                    if (photos == null) {
                        photos = new List<PhotoDataSaveState>();
                    }
                    // Each iteration reads one nested photo into a new instance, because null is
                    // passed rather than an existing photo. The loop continues while the next
                    // header is field 1, so consecutive photos are read in one pass. A later
                    // separate group of field-1 entries re-enters this branch and appends to the
                    // same list.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        PhotoDataSaveState photo = Read((PhotoDataSaveState)null, source);
                        ProtoReader.EndSubItem(token, source);
                        photos.Add(photo);
                    } while (source.TryReadFieldHeader(1));
                    // When the list already existed, items were added to it directly and
                    // reassigning would be redundant; newPhotos is null in that case.
                    List<PhotoDataSaveState> newPhotos = (oldPhotos == photos) ? null : photos;
                    if (newPhotos != null) {
                        obj.photos = newPhotos;
                    }
                }
            }
            if (obj == null) {
                obj = new PhotoSetDataSaveState();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        
        /// <summary>
        /// Emits a SerializedMapData: scalars in fields 1 to 8 and 19, and integer arrays in fields
        /// 10 to 18 plus field 9. Zero scalars are omitted, and arrays are written one element per
        /// header as in PhotoObjectData.
        /// </summary>
        private static void Write(SerializedMapData obj, ProtoWriter dest) {
            if (obj.GetType() != typeof(SerializedMapData)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SerializedMapData), obj.GetType());
            }
            if (obj.refuid != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.refuid, dest);
            }
            if (obj.width != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.width, dest);
            }
            if (obj.height != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.height, dest);
            }
            if (obj.world_id != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.world_id, dest);
            }
            if (obj.grid_type != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.grid_type, dest);
            }
            if (obj.wallpaper_id != 0) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.wallpaper_id, dest);
            }
            if (obj.version != 0) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.version, dest);
            }
            if (obj.wall_height != 0) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.wall_height, dest);
            }
            // item_data elements each get a field-9 header; a three-element array writes three
            // field-9 entries. Null or empty arrays write nothing. Every array below follows the
            // same pattern with its own field number.
            int[] itemData = obj.item_data;
            if (itemData != null) {
                int i = 0;
                int oldLength = itemData.Length;
                while (i < oldLength) {
                    int value = itemData[i];
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] variationData = obj.variation_data;
            if (variationData != null) {
                int i = 0;
                int length = variationData.Length;
                while (i < length) {
                    int value = variationData[i];
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] terrainData = obj.terrain_data;
            if (terrainData != null) {
                int i = 0;
                int length = terrainData.Length;
                while (i < length) {
                    int value = terrainData[i];
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] heightData = obj.height_data;
            if (heightData != null) {
                int i = 0;
                int length = heightData.Length;
                while (i < length) {
                    int value = heightData[i];
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] rotationData = obj.rotation_data;
            if (rotationData != null) {
                int i = 0;
                int length = rotationData.Length;
                while (i < length) {
                    int value = rotationData[i];
                    ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] connectionData = obj.connection_data;
            if (connectionData != null) {
                int i = 0;
                int length = connectionData.Length;
                while (i < length) {
                    int value = connectionData[i];
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] terrainTileData = obj.terrain_tile_data;
            if (terrainTileData != null) {
                int i = 0;
                int length = terrainTileData.Length;
                while (i < length) {
                    int value = terrainTileData[i];
                    ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            // From field 16 upward the tag value is at least 128 (16 shifted left by 3 bits), so
            // each element's header takes two varint bytes instead of one. This applies to every
            // element of diagonal_data, uid_data and stream_direction.
            int[] diagonalData = obj.diagonal_data;
            if (diagonalData != null) {
                int i = 0;
                int length = diagonalData.Length;
                while (i < length) {
                    int value = diagonalData[i];
                    ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] uidData = obj.uid_data;
            if (uidData != null) {
                int i = 0;
                int length = uidData.Length;
                while (i < length) {
                    int value = uidData[i];
                    ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            int[] streamDirection = obj.stream_direction;
            if (streamDirection != null) {
                int i = 0;
                int length = streamDirection.Length;
                while (i < length) {
                    int value = streamDirection[i];
                    ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                    i++;
                }
            }
            // music_id uses field 19 and is written after the arrays. Like the other scalars, it
            // is omitted when 0.
            if (obj.music_id != 0) {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
                ProtoWriter.WriteInt32(obj.music_id, dest);
            }
        }
}
