/*
 * Encodes and decodes a set of game data types in the protocol buffers wire format, using
 * protobuf-net's low-level ProtoWriter and ProtoReader calls, with one static Write and one Read
 * overload per type. Each Write emits its fields in ascending tag order, omits zero integers and
 * null strings or lists, and writes list elements unpacked with one header per element. Each Read
 * loops over field headers, creates its object when the first field arrives, routes each known tag
 * to a member and skips unknown tags. Nested lists form a chain, ForSaleItemDefinitions to
 * ForSaleObjectDefinitionSource to ForSaleObjectCategoryDefinition to ForSaleDefinition to
 * DialogueCondition, and each level calls the next overload between StartSubItem and EndSubItem.
 * The tag numbers are fixed per type: currency is tag 8 in ThemeBuilding but tag 3 in
 * ThemeZoneData, so the two layouts are not interchangeable.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel {
  /// <summary>
  /// Decodes a ThemeBuilding using tags 1 asset_id_to_restyle, 2 cost, 3 materials_required, 4
  /// restyle_time, 5 reputation and 8 currency. A non-null obj is merged into: scalar fields are
  /// overwritten, and materials_required is appended to rather than replaced.
  /// </summary>
  private static ThemeBuilding Read(ThemeBuilding obj, ProtoReader reader) {
    int field;
    // ReadFieldHeader returns 0 at the end of the input or the current sub-item, which ends the
    // loop; a repeated tag simply runs its branch again, so the last scalar value wins.
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        // The object is created only when a field is actually present, and NoteObject registers it
        // with the reader straight after construction, before any member is filled.
        if (obj == null) {
          obj = new ThemeBuilding();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.asset_id_to_restyle = reader.ReadInt32();
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new ThemeBuilding();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.cost = reader.ReadInt32();
        continue;
      }
      if (field != 3) {
      } else {
        if (obj == null) {
          obj = new ThemeBuilding();
          ProtoReader.NoteObject(obj, reader);
        }
        // original keeps the list that was on the object so step 52 can tell whether a new list
        // had to be made here.
        List<int> materialsRequired = obj.materials_required;
        List<int> original = materialsRequired;
        if (materialsRequired == null) {
          materialsRequired = new List<int>();
        }
        // A String wire type on an int field means the values arrive packed in one
        // length-delimited block; any other wire type means each value carries its own header.
        if (reader.WireType != WireType.String) {
          // The tag is captured so TryReadFieldHeader consumes the next header only if it has this
          // same field number; any other header stays unread for the outer loop. For example,
          // headers 3,3,3,4 add three values and leave tag 4 to the while loop.
          int tag = reader.FieldNumber;
          do {
            materialsRequired.Add(reader.ReadInt32());
          } while (reader.TryReadFieldHeader(tag));
        } else {
          // StartSubItem reads the block length and HasSubValue stays true until that many bytes
          // are used, so a packed block of three varints adds exactly three values; EndSubItem
          // must get the same token to restore the outer limit.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
            materialsRequired.Add(reader.ReadInt32());
          }
          ProtoReader.EndSubItem(token, reader);
        }
        // The list is stored back only when it was created in this call; an existing list was
        // already changed in place. For example, an existing [4] plus incoming 7 becomes [4, 7]
        // with no reassignment.
        List<int> result = original == materialsRequired ? null : materialsRequired;
        if (result == null) {
        } else {
          obj.materials_required = result;
        }
        continue;
      }
      if (field != 4) {
      } else {
        if (obj == null) {
          obj = new ThemeBuilding();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.restyle_time = reader.ReadInt32();
        continue;
      }
      if (field != 5) {
      } else {
        if (obj == null) {
          obj = new ThemeBuilding();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.reputation = reader.ReadInt32();
        continue;
      }
      if (field != 8) {
      } else {
        if (obj == null) {
          obj = new ThemeBuilding();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.currency = reader.ReadInt32();
        continue;
      }
      // Unknown tags still cause the object to be created, and SkipField moves past the field's
      // payload so parsing can continue with the next header.
      if (obj == null) {
        obj = new ThemeBuilding();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    // With no fields at all, as for an empty sub-item, a default instance is still created and
    // registered, so the method never returns null.
    if (obj == null) {
      obj = new ThemeBuilding();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes ThemeZoneData as tags 1 map_theme_zone_id, 2 cost, 3 currency, 4 materials_required, 5
  /// restyle_time, 6 reputation and 7 menu_prefab, in that order.
  /// </summary>
  private static void Write(ThemeZoneData obj, ProtoWriter writer) {
    // Only the exact type is accepted; an instance of a derived type makes ThrowUnexpectedSubtype
    // throw before anything is written.
    if (obj.GetType() != typeof(ThemeZoneData)) TypeModel.ThrowUnexpectedSubtype(typeof(ThemeZoneData), obj.GetType());
    int mapThemeZoneId = obj.map_theme_zone_id;
    // A zero value is omitted from the output, so the reader leaves the member at whatever it
    // already holds, which is 0 on a freshly created object.
    if (mapThemeZoneId != 0) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(mapThemeZoneId, writer);
    } else {
    }
    int cost = obj.cost;
    if (cost != 0) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(cost, writer);
    } else {
    }
    int currency = obj.currency;
    if (currency != 0) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(currency, writer);
    } else {
    }
    List<int> materials = obj.materials_required;
    if (materials == null) {
    } else {
      // Each element gets its own Variant header (unpacked); an empty list writes nothing, exactly
      // like a null list, so a fresh object read back ends up with a null list instead of an empty
      // one.
      foreach (int value in materials) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
      }
    }
    int restyleTime = obj.restyle_time;
    if (restyleTime != 0) {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(restyleTime, writer);
    } else {
    }
    int reputation = obj.reputation;
    if (reputation != 0) {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(reputation, writer);
    } else {
    }
    string menuPrefab = obj.menu_prefab;
    // A null string is left out entirely; an empty string is still written with a zero-length
    // payload.
    if (menuPrefab == null) {
    } else {
      ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
      ProtoWriter.WriteString(menuPrefab, writer);
    }
  }
  /// <summary>
  /// Decodes ThemeZoneData with the same tags its Write uses, following the same lazy creation,
  /// merge and skip rules as the ThemeBuilding reader.
  /// </summary>
  private static ThemeZoneData Read(ThemeZoneData obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.map_theme_zone_id = reader.ReadInt32();
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.cost = reader.ReadInt32();
        continue;
      }
      if (field != 3) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.currency = reader.ReadInt32();
        continue;
      }
      if (field != 4) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        List<int> materialsRequired = obj.materials_required;
        List<int> original = materialsRequired;
        if (materialsRequired == null) {
          materialsRequired = new List<int>();
        }
        // Both packed and unpacked int lists are accepted here, although the matching Write only
        // produces the unpacked form.
        if (reader.WireType != WireType.String) {
          int tag = reader.FieldNumber;
          do {
            materialsRequired.Add(reader.ReadInt32());
          } while (reader.TryReadFieldHeader(tag));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
            materialsRequired.Add(reader.ReadInt32());
          }
          ProtoReader.EndSubItem(token, reader);
        }
        List<int> result = original == materialsRequired ? null : materialsRequired;
        if (result == null) {
        } else {
          obj.materials_required = result;
        }
        continue;
      }
      if (field != 5) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.restyle_time = reader.ReadInt32();
        continue;
      }
      if (field != 6) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.reputation = reader.ReadInt32();
        continue;
      }
      if (field != 7) {
      } else {
        if (obj == null) {
          obj = new ThemeZoneData();
          ProtoReader.NoteObject(obj, reader);
        }
        string value = reader.ReadString();
        // A null result does not clear the member, so an existing menu_prefab survives; a non-null
        // string replaces it.
        if (value == null) {
        } else {
          obj.menu_prefab = value;
        }
        continue;
      }
      if (obj == null) {
        obj = new ThemeZoneData();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    if (obj == null) {
      obj = new ThemeZoneData();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes FloorTileSetData as tags 1 id, 2 floorTileSetDataType, 3 tilePositions, 4 wallIndex, 5
  /// titleKey and 6 footstepSoundType, with zero integers and null references omitted.
  /// </summary>
  private static void Write(FloorTileSetData obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(FloorTileSetData)) TypeModel.ThrowUnexpectedSubtype(typeof(FloorTileSetData), obj.GetType());
    int id = obj.id;
    if (id != 0) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    } else {
    }
    int dataType = obj.floorTileSetDataType;
    if (dataType != 0) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(dataType, writer);
    } else {
    }
    // tilePositions is written unpacked, one header per value, so a list of n values takes n
    // headers under tag 3.
    List<int> positions = obj.tilePositions;
    if (positions == null) {
    } else {
      foreach (int value in positions) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
      }
    }
    int wallIndex = obj.wallIndex;
    if (wallIndex != 0) {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(wallIndex, writer);
    } else {
    }
    string titleKey = obj.titleKey;
    if (titleKey == null) {
    } else {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(titleKey, writer);
    }
    int footstepSoundType = obj.footstepSoundType;
    if (footstepSoundType != 0) {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(footstepSoundType, writer);
    } else {
    }
  }
  /// <summary>
  /// Decodes FloorTileSetData with the same tag numbers, appending tag 3 values to any existing
  /// tilePositions list.
  /// </summary>
  private static FloorTileSetData Read(FloorTileSetData obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        if (obj == null) {
          obj = new FloorTileSetData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.id = reader.ReadInt32();
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new FloorTileSetData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.floorTileSetDataType = reader.ReadInt32();
        continue;
      }
      if (field != 3) {
      } else {
        if (obj == null) {
          obj = new FloorTileSetData();
          ProtoReader.NoteObject(obj, reader);
        }
        List<int> tilePositions = obj.tilePositions;
        List<int> original = tilePositions;
        if (tilePositions == null) {
          tilePositions = new List<int>();
        }
        // Same packed or unpacked choice as in the other int lists: a String wire type marks one
        // length-prefixed block of varints.
        if (reader.WireType != WireType.String) {
          int tag = reader.FieldNumber;
          do {
            tilePositions.Add(reader.ReadInt32());
          } while (reader.TryReadFieldHeader(tag));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
            tilePositions.Add(reader.ReadInt32());
          }
          ProtoReader.EndSubItem(token, reader);
        }
        List<int> result = original == tilePositions ? null : tilePositions;
        if (result == null) {
        } else {
          obj.tilePositions = result;
        }
        continue;
      }
      if (field != 4) {
      } else {
        if (obj == null) {
          obj = new FloorTileSetData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.wallIndex = reader.ReadInt32();
        continue;
      }
      if (field != 5) {
      } else {
        if (obj == null) {
          obj = new FloorTileSetData();
          ProtoReader.NoteObject(obj, reader);
        }
        // titleKey is assigned only when ReadString gives a non-null value, so a value already on
        // obj is kept otherwise.
        string value = reader.ReadString();
        if (value == null) {
        } else {
          obj.titleKey = value;
        }
        continue;
      }
      if (field != 6) {
      } else {
        if (obj == null) {
          obj = new FloorTileSetData();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.footstepSoundType = reader.ReadInt32();
        continue;
      }
      if (obj == null) {
        obj = new FloorTileSetData();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    if (obj == null) {
      obj = new FloorTileSetData();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes ForSaleItemDefinitions as three lists of nested messages: tag 1 clothing sources, tag 2
  /// object sources and tag 3 building availability, each element as its own length-delimited
  /// sub-item.
  /// </summary>
  private static void Write(ForSaleItemDefinitions obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(ForSaleItemDefinitions)) TypeModel.ThrowUnexpectedSubtype(typeof(ForSaleItemDefinitions), obj.GetType());
    List<ForSaleObjectDefinitionSource> clothingSources = obj.clothing_definition_sources;
    if (clothingSources == null) {
    } else {
      foreach (ForSaleObjectDefinitionSource item in clothingSources) {
        // The header must be written with the String wire type before StartSubItem, which opens
        // the length-prefixed block that EndSubItem closes using the returned token; the nested
        // Write runs between those two calls.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    List<ForSaleObjectDefinitionSource> objectSources = obj.object_definition_sources;
    if (objectSources == null) {
    } else {
      foreach (ForSaleObjectDefinitionSource item in objectSources) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // BuildingAvailabilityData elements are encoded by their own Write overload.
    List<BuildingAvailabilityData> availability = obj.building_availability;
    if (availability == null) {
    } else {
      foreach (BuildingAvailabilityData item in availability) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
  /// <summary>
  /// Decodes ForSaleItemDefinitions, reading each nested element through the matching Read overload
  /// and appending it to the list for its tag.
  /// </summary>
  private static ForSaleItemDefinitions Read(ForSaleItemDefinitions obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        if (obj == null) {
          obj = new ForSaleItemDefinitions();
          ProtoReader.NoteObject(obj, reader);
        }
        List<ForSaleObjectDefinitionSource> clothingDefinitionSources = obj.clothing_definition_sources;
        List<ForSaleObjectDefinitionSource> original = clothingDefinitionSources;
        if (clothingDefinitionSources == null) {
          clothingDefinitionSources = new List<ForSaleObjectDefinitionSource>();
        }
        // Message lists have no packed form, so consecutive headers with this same tag are read as
        // further elements until a different tag appears.
        int tag = reader.FieldNumber;
        do {
          // StartSubItem limits the nested Read to this element's bytes; passing null makes that
          // Read build a fresh element each time, and EndSubItem checks the element was fully used
          // before the outer reading resumes.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ForSaleObjectDefinitionSource item = Read((ForSaleObjectDefinitionSource) null, reader);
          ProtoReader.EndSubItem(token, reader);
          clothingDefinitionSources.Add(item);
        } while (reader.TryReadFieldHeader(tag));
        // As with the int lists, the list is assigned back only when this call created it;
        // incoming elements are appended after any that were already present.
        List<ForSaleObjectDefinitionSource> result = original == clothingDefinitionSources ? null : clothingDefinitionSources;
        if (result == null) {
        } else {
          obj.clothing_definition_sources = result;
        }
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new ForSaleItemDefinitions();
          ProtoReader.NoteObject(obj, reader);
        }
        List<ForSaleObjectDefinitionSource> objectDefinitionSources = obj.object_definition_sources;
        List<ForSaleObjectDefinitionSource> original = objectDefinitionSources;
        if (objectDefinitionSources == null) {
          objectDefinitionSources = new List<ForSaleObjectDefinitionSource>();
        }
        int tag = reader.FieldNumber;
        do {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ForSaleObjectDefinitionSource item = Read((ForSaleObjectDefinitionSource) null, reader);
          ProtoReader.EndSubItem(token, reader);
          objectDefinitionSources.Add(item);
        } while (reader.TryReadFieldHeader(tag));
        List<ForSaleObjectDefinitionSource> result = original == objectDefinitionSources ? null : objectDefinitionSources;
        if (result == null) {
        } else {
          obj.object_definition_sources = result;
        }
        continue;
      }
      if (field != 3) {
      } else {
        if (obj == null) {
          obj = new ForSaleItemDefinitions();
          ProtoReader.NoteObject(obj, reader);
        }
        List<BuildingAvailabilityData> buildingAvailability = obj.building_availability;
        List<BuildingAvailabilityData> original = buildingAvailability;
        if (buildingAvailability == null) {
          buildingAvailability = new List<BuildingAvailabilityData>();
        }
        // Building availability entries follow the same rule: one sub-item per header, appended in
        // the order read.
        int tag = reader.FieldNumber;
        do {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          BuildingAvailabilityData item = Read((BuildingAvailabilityData) null, reader);
          ProtoReader.EndSubItem(token, reader);
          buildingAvailability.Add(item);
        } while (reader.TryReadFieldHeader(tag));
        List<BuildingAvailabilityData> result = original == buildingAvailability ? null : buildingAvailability;
        if (result == null) {
        } else {
          obj.building_availability = result;
        }
        continue;
      }
      if (obj == null) {
        obj = new ForSaleItemDefinitions();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    if (obj == null) {
      obj = new ForSaleItemDefinitions();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes ForSaleObjectDefinitionSource as tag 1 id, tag 2 title and tag 3 categories, each
  /// category as a nested sub-item.
  /// </summary>
  private static void Write(ForSaleObjectDefinitionSource obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(ForSaleObjectDefinitionSource)) TypeModel.ThrowUnexpectedSubtype(typeof(ForSaleObjectDefinitionSource), obj.GetType());
    int id = obj.id;
    if (id != 0) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    } else {
    }
    string title = obj.title;
    if (title == null) {
    } else {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(title, writer);
    }
    List<ForSaleObjectCategoryDefinition> categories = obj.categories;
    if (categories == null) {
    } else {
      foreach (ForSaleObjectCategoryDefinition item in categories) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
  /// <summary>
  /// Decodes ForSaleObjectDefinitionSource; this is the reader used for both source lists of
  /// ForSaleItemDefinitions.
  /// </summary>
  private static ForSaleObjectDefinitionSource Read(ForSaleObjectDefinitionSource obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        if (obj == null) {
          obj = new ForSaleObjectDefinitionSource();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.id = reader.ReadInt32();
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new ForSaleObjectDefinitionSource();
          ProtoReader.NoteObject(obj, reader);
        }
        string value = reader.ReadString();
        if (value == null) {
        } else {
          obj.title = value;
        }
        continue;
      }
      if (field != 3) {
      } else {
        if (obj == null) {
          obj = new ForSaleObjectDefinitionSource();
          ProtoReader.NoteObject(obj, reader);
        }
        List<ForSaleObjectCategoryDefinition> categories = obj.categories;
        List<ForSaleObjectCategoryDefinition> original = categories;
        if (categories == null) {
          categories = new List<ForSaleObjectCategoryDefinition>();
        }
        // Each category is read through the ForSaleObjectCategoryDefinition overload inside its
        // own sub-item bounds.
        int tag = reader.FieldNumber;
        do {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ForSaleObjectCategoryDefinition item = Read((ForSaleObjectCategoryDefinition) null, reader);
          ProtoReader.EndSubItem(token, reader);
          categories.Add(item);
        } while (reader.TryReadFieldHeader(tag));
        List<ForSaleObjectCategoryDefinition> result = original == categories ? null : categories;
        if (result == null) {
        } else {
          obj.categories = result;
        }
        continue;
      }
      if (obj == null) {
        obj = new ForSaleObjectDefinitionSource();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    if (obj == null) {
      obj = new ForSaleObjectDefinitionSource();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes ForSaleObjectCategoryDefinition as tag 1 id and tag 2 objects, the objects being nested
  /// ForSaleDefinition messages.
  /// </summary>
  private static void Write(ForSaleObjectCategoryDefinition obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(ForSaleObjectCategoryDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(ForSaleObjectCategoryDefinition), obj.GetType());
    int id = obj.id;
    if (id != 0) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    } else {
    }
    List<ForSaleDefinition> objects = obj.objects;
    if (objects == null) {
    } else {
      foreach (ForSaleDefinition item in objects) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
  /// <summary>
  /// Decodes ForSaleObjectCategoryDefinition, appending each ForSaleDefinition found under tag 2.
  /// </summary>
  private static ForSaleObjectCategoryDefinition Read(ForSaleObjectCategoryDefinition obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        if (obj == null) {
          obj = new ForSaleObjectCategoryDefinition();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.id = reader.ReadInt32();
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new ForSaleObjectCategoryDefinition();
          ProtoReader.NoteObject(obj, reader);
        }
        List<ForSaleDefinition> objects = obj.objects;
        List<ForSaleDefinition> original = objects;
        if (objects == null) {
          objects = new List<ForSaleDefinition>();
        }
        int tag = reader.FieldNumber;
        // A run of tag 2 headers such as 2,2,1 adds two objects, then leaves tag 1 for the outer
        // loop to assign to id.
        do {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ForSaleDefinition item = Read((ForSaleDefinition) null, reader);
          ProtoReader.EndSubItem(token, reader);
          objects.Add(item);
        } while (reader.TryReadFieldHeader(tag));
        List<ForSaleDefinition> result = original == objects ? null : objects;
        if (result == null) {
        } else {
          obj.objects = result;
        }
        continue;
      }
      if (obj == null) {
        obj = new ForSaleObjectCategoryDefinition();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    if (obj == null) {
      obj = new ForSaleObjectCategoryDefinition();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes ForSaleDefinition as tag 1 id, tag 2 prob and tag 3 conditions, with each condition
  /// written by the DialogueCondition overload of Write.
  /// </summary>
  private static void Write(ForSaleDefinition obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(ForSaleDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(ForSaleDefinition), obj.GetType());
    int id = obj.id;
    if (id != 0) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    } else {
    }
    // As with every integer here, a prob of 0 is not written, so it cannot be told apart from a
    // field that was never set.
    int prob = obj.prob;
    if (prob != 0) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(prob, writer);
    } else {
    }
    List<DialogueCondition> conditions = obj.conditions;
    if (conditions == null) {
    } else {
      foreach (DialogueCondition item in conditions) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
  /// <summary>
  /// Decodes ForSaleDefinition, the deepest level of the for-sale chain, with conditions read
  /// through the DialogueCondition overload.
  /// </summary>
  private static ForSaleDefinition Read(ForSaleDefinition obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (field != 1) {
      } else {
        if (obj == null) {
          obj = new ForSaleDefinition();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.id = reader.ReadInt32();
        continue;
      }
      if (field != 2) {
      } else {
        if (obj == null) {
          obj = new ForSaleDefinition();
          ProtoReader.NoteObject(obj, reader);
        }
        obj.prob = reader.ReadInt32();
        continue;
      }
      if (field != 3) {
      } else {
        if (obj == null) {
          obj = new ForSaleDefinition();
          ProtoReader.NoteObject(obj, reader);
        }
        List<DialogueCondition> conditions = obj.conditions;
        List<DialogueCondition> original = conditions;
        if (conditions == null) {
          conditions = new List<DialogueCondition>();
        }
        int tag = reader.FieldNumber;
        // Conditions are read one sub-item per header and appended in stream order, so their order
        // on the wire is the order in the list.
        do {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          DialogueCondition item = Read((DialogueCondition) null, reader);
          ProtoReader.EndSubItem(token, reader);
          conditions.Add(item);
        } while (reader.TryReadFieldHeader(tag));
        List<DialogueCondition> result = original == conditions ? null : conditions;
        if (result == null) {
        } else {
          obj.conditions = result;
        }
        continue;
      }
      if (obj == null) {
        obj = new ForSaleDefinition();
        ProtoReader.NoteObject(obj, reader);
      }
      reader.SkipField();
    }
    // An empty ForSaleDefinition sub-item still gives back a new instance with id and prob left at
    // 0 and conditions left null.
    if (obj == null) {
      obj = new ForSaleDefinition();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
}
