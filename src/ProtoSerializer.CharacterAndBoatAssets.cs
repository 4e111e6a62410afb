/*
 * Hand-written protobuf-net serialization for character, accessory, grid-property and boat asset
 * types, as part of a TypeModel subclass. Write overloads emit fields in ascending field-number
 * order and skip ints equal to 0, floats equal to 0f and null strings or arrays. Read overloads
 * loop over field headers until the reader reports none, merge each field into the instance passed
 * in, and create that instance lazily if it was null. Nested messages go out as length-delimited
 * sub-items between StartSubItem and EndSubItem and are read back through the matching Read
 * overload. Repeated fields read from the stream are appended to any existing array or list rather
 * than replacing it.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoSerializer : TypeModel
{
   /// <summary>
   /// Merges the fields of one GridItemProperty message into value and returns it. Passing null
   /// yields a new instance, and a non-null result is returned even when the stream holds no
   /// fields.
   /// </summary>
   private static global::GridItemProperty Read(global::GridItemProperty value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         // The instance is created only once a field header has been read. NoteObject registers it
         // with the reader, and this happens before any field is assigned.
         if (value == null)
         {
            value = new global::GridItemProperty();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
            {
               string id = source.ReadString();
               // The null check means the existing id is kept if ReadString yields null. A real
               // string, including an empty one, always overwrites it.
               if (id != null)
                  value.id = id;
               break;
            }
            case 2:
               value.prop_type = source.ReadInt32();
               break;
            case 3:
            {
               // This reader appends to the existing int_values list in place. Original is kept so
               // the field is reassigned only when a new list had to be created because it was
               // null.
               List<int> values = value.int_values;
               List<int> original = values;
               if (values == null)
                  values = new List<int>();
               // Both protobuf encodings of a repeated int are accepted. Unpacked data gives each
               // element its own header, for example values 1 and 2 as 0x18 01 0x18 02.
               // TryReadFieldHeader consumes the next header only while it is still field 3.
               // Packed data uses wire type String, for example 0x1A 02 01 02, and its varints are
               // read until the sub-item runs out.
               if (source.WireType != WireType.String)
               {
                  int fieldNumber = source.FieldNumber;
                  do
                  {
                     values.Add(source.ReadInt32());
                  } while (source.TryReadFieldHeader(fieldNumber));
               }
               else
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  while (ProtoReader.HasSubValue(WireType.Variant, source))
                     values.Add(source.ReadInt32());
                  ProtoReader.EndSubItem(token, source);
               }
               if (!ReferenceEquals(original, values))
                  value.int_values = values;
               break;
            }
            case 4:
            {
               string stringValue = source.ReadString();
               if (stringValue != null)
                  value.string_value = stringValue;
               break;
            }
            // Unknown field numbers are skipped rather than rejected, so data with extra fields
            // still loads and the extra fields are dropped.
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::GridItemProperty();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }

   /// <summary>
   /// Writes a CharacterDefinition as fields 1 to 6. The exact-type check hands any derived type to
   /// ThrowUnexpectedSubtype because only the base fields would be written. A field set to 0 is
   /// omitted, so a fresh reader sees 0 through the int default. A reader merging into an existing
   /// object instead keeps that object's old value.
   /// </summary>
   private static void Write(global::CharacterDefinition value, ProtoWriter dest)
   {
      if (value.GetType() != typeof(global::CharacterDefinition))
         ThrowUnexpectedSubtype(typeof(global::CharacterDefinition), value.GetType());
      int race = value.race;
      if (race != 0)
      {
         ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
         ProtoWriter.WriteInt32(race, dest);
      }
      int age = value.age;
      if (age != 0)
      {
         ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
         ProtoWriter.WriteInt32(age, dest);
      }
      int sex = value.sex;
      if (sex != 0)
      {
         ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
         ProtoWriter.WriteInt32(sex, dest);
      }
      int colour = value.colour;
      if (colour != 0)
      {
         ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
         ProtoWriter.WriteInt32(colour, dest);
      }
      global::CharacterAccessoryDefinition[] accessories = value.accessories;
      if (accessories != null)
      {
         foreach (global::CharacterAccessoryDefinition item in accessories)
         {
            // Null accessories are dropped rather than encoded, so [a, null, b] reads back as a
            // two-element array [a, b].
            if (item == null)
               continue;
            // The sequence of header, StartSubItem, Write and EndSubItem must stay in this order.
            // The String wire type in the header tells the reader a length prefix follows, and
            // EndSubItem completes that length once the nested fields are written.
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
         }
      }
      int bodyshape = value.bodyshape;
      if (bodyshape != 0)
      {
         ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
         ProtoWriter.WriteInt32(bodyshape, dest);
      }
   }

   /// <summary>
   /// Reads a CharacterDefinition, merging into value when it is non-null. Scalar fields overwrite
   /// the current value. Accessories are appended to what is already there.
   /// </summary>
   private static global::CharacterDefinition Read(global::CharacterDefinition value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         if (value == null)
         {
            value = new global::CharacterDefinition();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
               value.race = source.ReadInt32();
               break;
            case 2:
               value.age = source.ReadInt32();
               break;
            case 3:
               value.sex = source.ReadInt32();
               break;
            case 4:
               value.colour = source.ReadInt32();
               break;
            case 5:
            {
               // Consecutive field-5 elements are collected into a list, then one new array is
               // built with the old elements first. For example, 2 existing accessories plus 3 in
               // the stream give an array of length 5. If field 5 occurs again later, after
               // another field, this case runs a second time and appends again.
               global::CharacterAccessoryDefinition[] accessories = value.accessories;
               List<global::CharacterAccessoryDefinition> values = new List<global::CharacterAccessoryDefinition>();
               int fieldNumber = source.FieldNumber;
               do
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Passing null makes every element a fresh instance. StartSubItem and EndSubItem
                  // limit the nested Read to that element's length-delimited bytes.
                  global::CharacterAccessoryDefinition item = Read((global::CharacterAccessoryDefinition)null, source);
                  ProtoReader.EndSubItem(token, source);
                  values.Add(item);
               } while (source.TryReadFieldHeader(fieldNumber));
               // A null array counts as length 0, so the first run of accessories simply becomes
               // the whole array.
               int oldLength = ((accessories != null) ? accessories.Length : 0);
               global::CharacterAccessoryDefinition[] merged = new global::CharacterAccessoryDefinition[oldLength + values.Count];
               if (oldLength != 0)
                  accessories.CopyTo(merged, 0);
               values.CopyTo(merged, oldLength);
               value.accessories = merged;
               break;
            }
            case 6:
               value.bodyshape = source.ReadInt32();
               break;
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::CharacterDefinition();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }

   /// <summary>
   /// Writes the two int fields of an accessory. It is used both on its own and nested inside
   /// CharacterDefinition field 5. A field equal to 0 is omitted.
   /// </summary>
   private static void Write(global::CharacterAccessoryDefinition value, ProtoWriter dest)
   {
      if (value.GetType() != typeof(global::CharacterAccessoryDefinition))
         ThrowUnexpectedSubtype(typeof(global::CharacterAccessoryDefinition), value.GetType());
      int variation = value.variation;
      if (variation != 0)
      {
         ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
         ProtoWriter.WriteInt32(variation, dest);
      }
      int accessory = value.accessory;
      if (accessory != 0)
      {
         ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
         ProtoWriter.WriteInt32(accessory, dest);
      }
   }

   /// <summary>
   /// Reads an accessory message. When called from the CharacterDefinition reader it runs within
   /// one sub-item, so the header loop ends at that element's boundary rather than at the end of
   /// the stream.
   /// </summary>
   private static global::CharacterAccessoryDefinition Read(global::CharacterAccessoryDefinition value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         if (value == null)
         {
            value = new global::CharacterAccessoryDefinition();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
               value.variation = source.ReadInt32();
               break;
            case 2:
               value.accessory = source.ReadInt32();
               break;
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::CharacterAccessoryDefinition();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }

   /// <summary>
   /// Writes BoatData as boat_id, boat_accessories and hitpoints, in field order 1 to 3.
   /// </summary>
   private static void Write(global::BoatData value, ProtoWriter dest)
   {
      if (value.GetType() != typeof(global::BoatData))
         ThrowUnexpectedSubtype(typeof(global::BoatData), value.GetType());
      int boatId = value.boat_id;
      if (boatId != 0)
      {
         ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
         ProtoWriter.WriteInt32(boatId, dest);
      }
      int[] boatAccessories = value.boat_accessories;
      if (boatAccessories != null)
      {
         // The accessories are written unpacked, with one field-2 header per element. Elements
         // equal to 0 are still written, because only the array itself is checked for null.
         foreach (int var in boatAccessories)
         {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var, dest);
         }
      }
      float hitpoints = value.hitpoints;
      // Because -0f == 0f is true in C#, negative zero is also omitted, while NaN compares unequal
      // and is written. Wire type Fixed32 matches the four-byte WriteSingle encoding that the
      // reader's ReadSingle expects.
      if (hitpoints != 0f)
      {
         ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
         ProtoWriter.WriteSingle(hitpoints, dest);
      }
   }

   /// <summary>
   /// Reads BoatData, overwriting boat_id and hitpoints. Any boat_accessories elements are appended
   /// to the existing array.
   /// </summary>
   private static global::BoatData Read(global::BoatData value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         if (value == null)
         {
            value = new global::BoatData();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
               value.boat_id = source.ReadInt32();
               break;
            case 2:
            {
               int[] boatAccessories = value.boat_accessories;
               List<int> values = new List<int>();
               // The writer above emits unpacked elements, but packed input (wire type String) is
               // accepted here as well. Either way the values end up in the same list before
               // merging.
               if (source.WireType != WireType.String)
               {
                  int fieldNumber = source.FieldNumber;
                  do
                  {
                     values.Add(source.ReadInt32());
                  } while (source.TryReadFieldHeader(fieldNumber));
               }
               else
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  while (ProtoReader.HasSubValue(WireType.Variant, source))
                     values.Add(source.ReadInt32());
                  ProtoReader.EndSubItem(token, source);
               }
               // The merge copies the old array and then the new values into a fresh array. For
               // example, old [4, 7] plus stream [9] becomes [4, 7, 9], and the old array object
               // is not modified.
               int oldLength = ((boatAccessories != null) ? boatAccessories.Length : 0);
               int[] merged = new int[oldLength + values.Count];
               if (oldLength != 0)
                  boatAccessories.CopyTo(merged, 0);
               values.CopyTo(merged, oldLength);
               value.boat_accessories = merged;
               break;
            }
            case 3:
               value.hitpoints = source.ReadSingle();
               break;
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::BoatData();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }

   /// <summary>
   /// Writes two repeated message fields: boat definitions as field 1 and asset categories as field
   /// 2. Null elements in either array are skipped. The single token variable is reused by both
   /// loops because each sub-item is closed before the next one opens.
   /// </summary>
   private static void Write(global::BoatAccessoriesData value, ProtoWriter dest)
   {
      if (value.GetType() != typeof(global::BoatAccessoriesData))
         ThrowUnexpectedSubtype(typeof(global::BoatAccessoriesData), value.GetType());
      SubItemToken token;
      global::BoatDefinition[] boatDefinitions = value.boat_definitions;
      if (boatDefinitions != null)
      {
         foreach (global::BoatDefinition boatDefinition in boatDefinitions)
         {
            if (boatDefinition == null)
               continue;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(boatDefinition, dest);
            // Resolves to the BoatDefinition Write overload, so each definition's fields go inside
            // its own length-delimited sub-item.
            Write(boatDefinition, dest);
            ProtoWriter.EndSubItem(token, dest);
         }
      }
      global::BoatAssetCategoryDefinition[] boatAssets = value.boat_assets;
      if (boatAssets != null)
      {
         foreach (global::BoatAssetCategoryDefinition boatAssetCategoryDefinition in boatAssets)
         {
            if (boatAssetCategoryDefinition == null)
               continue;
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token = ProtoWriter.StartSubItem(boatAssetCategoryDefinition, dest);
            Write(boatAssetCategoryDefinition, dest);
            ProtoWriter.EndSubItem(token, dest);
         }
      }
   }

   /// <summary>
   /// Reads BoatAccessoriesData, appending parsed definitions and categories to any existing
   /// arrays. Each run of consecutive same-numbered elements causes one array reallocation.
   /// </summary>
   private static global::BoatAccessoriesData Read(global::BoatAccessoriesData value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         if (value == null)
         {
            value = new global::BoatAccessoriesData();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
            {
               global::BoatDefinition[] boatDefinitions = value.boat_definitions;
               List<global::BoatDefinition> values = new List<global::BoatDefinition>();
               int fieldNumber = source.FieldNumber;
               do
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each element gets a new BoatDefinition from the BoatDefinition Read overload,
                  // bounded by StartSubItem and EndSubItem.
                  global::BoatDefinition item = Read((global::BoatDefinition)null, source);
                  ProtoReader.EndSubItem(token, source);
                  values.Add(item);
               } while (source.TryReadFieldHeader(fieldNumber));
               int oldLength = ((boatDefinitions != null) ? boatDefinitions.Length : 0);
               global::BoatDefinition[] merged = new global::BoatDefinition[oldLength + values.Count];
               if (oldLength != 0)
                  boatDefinitions.CopyTo(merged, 0);
               values.CopyTo(merged, oldLength);
               value.boat_definitions = merged;
               break;
            }
            case 2:
            {
               global::BoatAssetCategoryDefinition[] boatAssets = value.boat_assets;
               List<global::BoatAssetCategoryDefinition> values = new List<global::BoatAssetCategoryDefinition>();
               int fieldNumber = source.FieldNumber;
               do
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Nested categories are read through the BoatAssetCategoryDefinition overload
                  // further down, which in turn reads its own nested asset list.
                  global::BoatAssetCategoryDefinition item = Read((global::BoatAssetCategoryDefinition)null, source);
                  ProtoReader.EndSubItem(token, source);
                  values.Add(item);
               } while (source.TryReadFieldHeader(fieldNumber));
               int oldLength = ((boatAssets != null) ? boatAssets.Length : 0);
               global::BoatAssetCategoryDefinition[] merged = new global::BoatAssetCategoryDefinition[oldLength + values.Count];
               if (oldLength != 0)
                  boatAssets.CopyTo(merged, 0);
               values.CopyTo(merged, oldLength);
               value.boat_assets = merged;
               break;
            }
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::BoatAccessoriesData();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }

   /// <summary>
   /// Writes a category as its int id, its name and a repeated list of nested assets. A null name
   /// is omitted, while an empty name is still written as a zero-length string.
   /// </summary>
   private static void Write(global::BoatAssetCategoryDefinition value, ProtoWriter dest)
   {
      if (value.GetType() != typeof(global::BoatAssetCategoryDefinition))
         ThrowUnexpectedSubtype(typeof(global::BoatAssetCategoryDefinition), value.GetType());
      int category = value.category;
      if (category != 0)
      {
         ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
         ProtoWriter.WriteInt32(category, dest);
      }
      string name = value.name;
      if (name != null)
      {
         ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
         ProtoWriter.WriteString(name, dest);
      }
      global::BoatAssetDefinition[] assets = value.assets;
      if (assets != null)
      {
         foreach (global::BoatAssetDefinition item in assets)
         {
            if (item == null)
               continue;
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
         }
      }
   }

   /// <summary>
   /// Reads a category. A null string result leaves name unchanged, and assets merge by appending,
   /// as in the other array readers.
   /// </summary>
   private static global::BoatAssetCategoryDefinition Read(global::BoatAssetCategoryDefinition value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         if (value == null)
         {
            value = new global::BoatAssetCategoryDefinition();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
               value.category = source.ReadInt32();
               break;
            case 2:
            {
               string name = source.ReadString();
               if (name != null)
                  value.name = name;
               break;
            }
            case 3:
            {
               global::BoatAssetDefinition[] assets = value.assets;
               List<global::BoatAssetDefinition> values = new List<global::BoatAssetDefinition>();
               int fieldNumber = source.FieldNumber;
               do
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  global::BoatAssetDefinition item = Read((global::BoatAssetDefinition)null, source);
                  ProtoReader.EndSubItem(token, source);
                  values.Add(item);
               } while (source.TryReadFieldHeader(fieldNumber));
               // When this category already holds assets, new ones are placed after them. For
               // example, 1 existing asset plus 2 read gives an array of length 3.
               int oldLength = ((assets != null) ? assets.Length : 0);
               global::BoatAssetDefinition[] merged = new global::BoatAssetDefinition[oldLength + values.Count];
               if (oldLength != 0)
                  assets.CopyTo(merged, 0);
               values.CopyTo(merged, oldLength);
               value.assets = merged;
               break;
            }
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::BoatAssetCategoryDefinition();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }

   /// <summary>
   /// Writes a BoatAssetDefinition as fields 1 to 8. The local boatasset_id holds value.id. String
   /// fields are omitted only when null, and int fields only when 0.
   /// </summary>
   private static void Write(global::BoatAssetDefinition value, ProtoWriter dest)
   {
      if (value.GetType() != typeof(global::BoatAssetDefinition))
         ThrowUnexpectedSubtype(typeof(global::BoatAssetDefinition), value.GetType());
      int boatasset_id = value.id;
      if (boatasset_id != 0)
      {
         ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
         ProtoWriter.WriteInt32(boatasset_id, dest);
      }
      string asset = value.asset;
      if (asset != null)
      {
         ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
         ProtoWriter.WriteString(asset, dest);
      }
      int[] colours = value.colours;
      if (colours != null)
      {
         // Colours are written unpacked, with one field-3 header each and zero colours included.
         // Field order is kept so that title_key, field 4, follows all colours.
         foreach (int colour in colours)
         {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(colour, dest);
         }
      }
      string titleKey = value.title_key;
      if (titleKey != null)
      {
         ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
         ProtoWriter.WriteString(titleKey, dest);
      }
      int cost = value.cost;
      if (cost != 0)
      {
         ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
         ProtoWriter.WriteInt32(cost, dest);
      }
      int boat = value.boat;
      if (boat != 0)
      {
         ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
         ProtoWriter.WriteInt32(boat, dest);
      }
      int currency = value.currency;
      if (currency != 0)
      {
         ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
         ProtoWriter.WriteInt32(currency, dest);
      }
      int level = value.level;
      if (level != 0)
      {
         ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
         ProtoWriter.WriteInt32(level, dest);
      }
   }

   /// <summary>
   /// Reads a BoatAssetDefinition. Scalars and strings overwrite the current value, except that a
   /// null string result keeps the old one. Colours are appended, and unknown fields are skipped.
   /// </summary>
   private static global::BoatAssetDefinition Read(global::BoatAssetDefinition value, ProtoReader source)
   {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
         if (value == null)
         {
            value = new global::BoatAssetDefinition();
            ProtoReader.NoteObject(value, source);
         }
         switch (field)
         {
            case 1:
               value.id = source.ReadInt32();
               break;
            case 2:
            {
               string asset = source.ReadString();
               if (asset != null)
                  value.asset = asset;
               break;
            }
            case 3:
            {
               int[] colours = value.colours;
               List<int> values = new List<int>();
               // Packed and unpacked colour lists are both accepted, so data from a writer that
               // packs repeated ints still loads.
               if (source.WireType != WireType.String)
               {
                  int fieldNumber = source.FieldNumber;
                  do
                  {
                     values.Add(source.ReadInt32());
                  } while (source.TryReadFieldHeader(fieldNumber));
               }
               else
               {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  while (ProtoReader.HasSubValue(WireType.Variant, source))
                     values.Add(source.ReadInt32());
                  ProtoReader.EndSubItem(token, source);
               }
               // The existing colours come first in the merged array. Reading the same message
               // twice into one instance therefore doubles the colour list, while scalar fields
               // just end up with the same value.
               int oldLength = ((colours != null) ? colours.Length : 0);
               int[] merged = new int[oldLength + values.Count];
               if (oldLength != 0)
                  colours.CopyTo(merged, 0);
               values.CopyTo(merged, oldLength);
               value.colours = merged;
               break;
            }
            case 4:
            {
               string title = source.ReadString();
               if (title != null)
                  value.title_key = title;
               break;
            }
            case 5:
               value.cost = source.ReadInt32();
               break;
            case 6:
               value.boat = source.ReadInt32();
               break;
            case 7:
               value.currency = source.ReadInt32();
               break;
            case 8:
               value.level = source.ReadInt32();
               break;
            default:
               source.SkipField();
               break;
         }
      }
      if (value == null)
      {
         value = new global::BoatAssetDefinition();
         ProtoReader.NoteObject(value, source);
      }
      return value;
   }
}
