/*
 * Converts island, product, building-availability and daily-reward records to and from the
 * protobuf wire format. Each type has its own static Read or Write overload, and the overload is
 * chosen by the static type of the first argument. Each Write emits non-default members in
 * ascending field-number order and frames nested records as length-delimited sub-items, with the
 * body written by the matching overload. Each Read loops over field headers until the reader
 * reports zero, creating and registering the instance when it first needs one, and appends
 * repeated values to any list already present. DailyRewardData holds days of
 * DailyRewardSingleDayReward, each with AchievementReward choices, plus string-keyed RewardDataSet
 * records that carry their own day lists.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Fills a BuildingAvailabilityData from the current message, or creates one when given null.
  /// Fields 1, 2, 5 and 7 are varint ints and 6 is a boolean. Field 3 is repeated DialogueCondition
  /// sub-messages, and field 4 is an int list that may arrive packed or unpacked.
  /// </summary>
  private static BuildingAvailabilityData Read(BuildingAvailabilityData instance, ProtoBuf.ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, which
    // ends the loop. Fields may arrive in any order, and a later value of a scalar field
    // overwrites an earlier one.
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // Creation waits until the first field so that an instance passed in by the caller is
          // merged into, not replaced. NoteObject registers the new object with the reader before
          // any of its fields are set.
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          instance.asset_id = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          instance.cost = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          // An existing list is kept and appended to, so merging into an instance that already has
          // conditions adds the new ones after them.
          List<DialogueCondition> conditions = instance.conditions;
          List<DialogueCondition> oldConditions = conditions;
          if (conditions == null)
            conditions = new List<DialogueCondition>();
          // Each pass reads one length-prefixed condition. TryReadFieldHeader consumes the next
          // header only when it carries this same field number, so a run of consecutive field-3
          // entries is read here and any other header is left for ReadFieldHeader.
          int fieldNumber1 = source.FieldNumber;
          do
          {
            // StartSubItem reads the length prefix and limits the reader to that many bytes, so
            // the nested Read stops at the end of the condition. EndSubItem closes that scope and
            // returns to the outer message, so the two calls must always bracket the nested Read.
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            DialogueCondition dialogueCondition = Read((DialogueCondition) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            conditions.Add(dialogueCondition);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          // The list is written back only when it was created just above. A reused list has
          // already been updated in place, so the comparison yields null and the assignment is
          // skipped.
          List<DialogueCondition> newConditions = oldConditions == conditions ? null : conditions;
          if (newConditions == null)
            continue;
          instance.conditions = newConditions;
          continue;
        case 4:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          List<int> constructionMaterials = instance.construction_materials;
          List<int> materials = constructionMaterials;
          if (constructionMaterials == null)
            constructionMaterials = new List<int>();
          // WireType.String here means the packed encoding: one length-delimited block of
          // back-to-back varints. For example, tag 0x22, then length 3, then 0x05 0xAC 0x02
          // carries the values 5 and 300. HasSubValue reports whether bytes remain in that block.
          if (source.WireType == WireType.String)
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
              constructionMaterials.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          else
          {
            // Otherwise each value came with its own varint header, so consecutive field-4 entries
            // are read one per pass until a header with a different number appears.
            int fieldNumber2 = source.FieldNumber;
            do
            {
              constructionMaterials.Add(source.ReadInt32());
            }
            while (source.TryReadFieldHeader(fieldNumber2));
          }
          List<int> newConstructionMaterials = materials == constructionMaterials ? null : constructionMaterials;
          if (newConstructionMaterials == null)
            continue;
          instance.construction_materials = newConstructionMaterials;
          continue;
        case 5:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          instance.construction_time = source.ReadInt32();
          continue;
        case 6:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          instance.mission_only = source.ReadBoolean();
          continue;
        case 7:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          instance.source = source.ReadInt32();
          continue;
        // Unknown field numbers are skipped according to their wire type, so data with extra
        // fields still loads. The instance is created first, so a message holding only unknown
        // fields still yields an object.
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
          source.SkipField();
          continue;
      }
    }
    // An empty message produces no headers, so this creates the instance the loop never made. The
    // method therefore never returns null.
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new BuildingAvailabilityData(), source);
    return instance;
  }

  /// <summary>
  /// Writes an IslandAssetTargetSet as field 1 id, field 2 title and repeated field 3 targets. A
  /// zero id, a null title and a null list are each left out.
  /// </summary>
  private static void Write(IslandAssetTargetSet instance, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted, and an instance of a derived class throws here. This method
    // writes only these members, and Read rebuilds a plain IslandAssetTargetSet.
    if (instance.GetType() != typeof (IslandAssetTargetSet))
      TypeModel.ThrowUnexpectedSubtype(typeof (IslandAssetTargetSet), instance.GetType());
    int id = instance.id;
    // A zero id is not written, so after a round trip the reader leaves the field at whatever
    // value a new instance starts with.
    if (id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(id, dest);
    }
    string title = instance.title;
    if (title != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(title, dest);
    }
    // Targets are written unpacked, with a header per element: the list 5, 300 becomes 0x18 0x05
    // 0x18 0xAC 0x02. An empty list writes nothing, so the reader never reaches field 3.
    List<int> targets = instance.targets;
    if (targets != null)
    {
      // Driving the List enumerator with Dispose in a finally block matches what foreach does.
      // Changing the list while it is being written makes MoveNext throw.
      List<int>.Enumerator enumerator = targets.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
  }

  /// <summary>
  /// Reads an IslandAssetTargetSet. Field 3 accepts both the unpacked form that the matching Write
  /// produces and the packed form, so either encoding of the same list loads the same values.
  /// </summary>
  private static IslandAssetTargetSet Read(
    IslandAssetTargetSet instance,
    ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      // Declared once per loop pass and set only inside the unpacked branch before its do-while
      // uses it.
      int fieldNumber;
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IslandAssetTargetSet(), source);
          instance.id = source.ReadInt32();
          break;
        case 2:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IslandAssetTargetSet(), source);
          // Title is assigned only when ReadString returns a non-null string. Otherwise the
          // existing title is kept.
          string title = source.ReadString();
          if (title == null)
            break;
          instance.title = title;
          break;
        case 3:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IslandAssetTargetSet(), source);
          List<int> targets = instance.targets;
          List<int> oldTargets = targets;
          if (targets == null)
            targets = new List<int>();
          // Packed and unpacked runs of the same field may both appear. Each run appends, so the
          // values from several runs end up in one list in order of arrival.
          if (source.WireType == WireType.String)
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
              targets.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          else
          {
            fieldNumber = source.FieldNumber;
            do
            {
              targets.Add(source.ReadInt32());
            }
            while (source.TryReadFieldHeader(fieldNumber));
          }
          List<int> newTargets = oldTargets == targets ? null : targets;
          if (newTargets == null)
            break;
          instance.targets = newTargets;
          break;
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IslandAssetTargetSet(), source);
          source.SkipField();
          break;
      }
    }
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new IslandAssetTargetSet(), source);
    return instance;
  }

  /// <summary>
  /// Writes an IAPProductDetailsData in field order 1 to 10. Ints go out as varints, strings as
  /// length-delimited values, currency amounts as unpacked varints, items as InventoryItem
  /// sub-messages and dollar_value as a four-byte float.
  /// </summary>
  private static void Write(IAPProductDetailsData instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (IAPProductDetailsData))
      TypeModel.ThrowUnexpectedSubtype(typeof (IAPProductDetailsData), instance.GetType());
    int id = instance.id;
    if (id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(id, dest);
    }
    string iapProduct = instance.iap_product;
    if (iapProduct != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(iapProduct, dest);
    }
    List<int> currencyAmounts = instance.currency_amounts;
    if (currencyAmounts != null)
    {
      List<int>.Enumerator enumerator = currencyAmounts.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // Each item is framed as its own length-delimited sub-message under field 4. StartSubItem
    // opens a length-prefixed scope, the InventoryItem overload writes the body, and EndSubItem
    // closes the scope once the body length is known.
    List<InventoryItem> items = instance.items;
    if (items != null)
    {
      List<InventoryItem>.Enumerator enumerator = items.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          InventoryItem current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    float dollarValue = instance.dollar_value;
    // The test is against 0f, so both 0 and -0 are left out, while NaN compares unequal and is
    // written. Fixed32 stores the float as four little-endian bytes: 0.99 becomes 0xA4 0x70 0x7D
    // 0x3F.
    if (dollarValue != 0f)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(dollarValue, dest);
    }
    string title = instance.title;
    if (title != null)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      ProtoWriter.WriteString(title, dest);
    }
    string description = instance.description;
    if (description != null)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      ProtoWriter.WriteString(description, dest);
    }
    string asset = instance.asset;
    if (asset != null)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
      ProtoWriter.WriteString(asset, dest);
    }
    int flags = instance.flags;
    // Flags are written as a plain int32 varint. A negative value takes ten bytes on the wire
    // because int32 varints are sign-extended to 64 bits.
    if (flags != 0)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(flags, dest);
    }
    int productType = instance.product_type;
    if (productType != 0)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(productType, dest);
    }
  }

  /// <summary>
  /// Reads an IAPProductDetailsData. String fields keep their previous value unless a non-null
  /// string arrives, and the two repeated fields append to any existing lists in arrival order.
  /// </summary>
  private static IAPProductDetailsData Read(
    IAPProductDetailsData instance,
    ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int fieldNumber;
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          instance.id = source.ReadInt32();
          break;
        case 2:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          string iapProduct = source.ReadString();
          if (iapProduct == null)
            break;
          instance.iap_product = iapProduct;
          break;
        case 3:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          List<int> currencyAmounts = instance.currency_amounts;
          List<int> oldCurrencyAmounts = currencyAmounts;
          if (currencyAmounts == null)
            currencyAmounts = new List<int>();
          // Currency amounts are read in either encoding, although the Write overload above always
          // uses the unpacked one.
          if (source.WireType == WireType.String)
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
              currencyAmounts.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          else
          {
            fieldNumber = source.FieldNumber;
            do
            {
              currencyAmounts.Add(source.ReadInt32());
            }
            while (source.TryReadFieldHeader(fieldNumber));
          }
          List<int> newCurrencyAmounts = oldCurrencyAmounts == currencyAmounts ? null : currencyAmounts;
          if (newCurrencyAmounts == null)
            break;
          instance.currency_amounts = newCurrencyAmounts;
          break;
        case 4:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          List<InventoryItem> items = instance.items;
          List<InventoryItem> oldItems = items;
          if (items == null)
            items = new List<InventoryItem>();
          // Item sub-messages each have their own header, so this loop gathers one consecutive run
          // of field-4 entries. A field-4 entry arriving later, after some other field, enters
          // this case again; instance.items is no longer null by then, so the item is appended to
          // the same list.
          fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            InventoryItem inventoryItem = Read((InventoryItem) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            items.Add(inventoryItem);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          List<InventoryItem> newItems = oldItems == items ? null : items;
          if (newItems == null)
            break;
          instance.items = newItems;
          break;
        case 5:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          // ReadSingle decodes the four-byte float that the Write overload emits under field 5.
          instance.dollar_value = source.ReadSingle();
          break;
        case 6:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          string title = source.ReadString();
          if (title == null)
            break;
          instance.title = title;
          break;
        case 7:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          string description = source.ReadString();
          if (description == null)
            break;
          instance.description = description;
          break;
        case 8:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          string asset = source.ReadString();
          if (asset == null)
            break;
          instance.asset = asset;
          break;
        case 9:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          instance.flags = source.ReadInt32();
          break;
        case 10:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          instance.product_type = source.ReadInt32();
          break;
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
          source.SkipField();
          break;
      }
    }
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new IAPProductDetailsData(), source);
    return instance;
  }

  /// <summary>
  /// Writes a FeaturedIsland as a 64-bit varint id in field 1 and the name in field 2. The early
  /// return on a null name ends the method, since name is the last field.
  /// </summary>
  private static void Write(FeaturedIsland instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (FeaturedIsland))
      TypeModel.ThrowUnexpectedSubtype(typeof (FeaturedIsland), instance.GetType());
    // The id is a long, so values beyond the int range survive a round trip, provided the reader
    // uses ReadInt64 for field 1.
    long id = instance.id;
    if (id != 0L)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(id, dest);
    }
    string name = instance.name;
    if (name == null)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
    ProtoWriter.WriteString(name, dest);
  }

  /// <summary>
  /// Reads a FeaturedIsland. The id is overwritten on each occurrence, and the name is assigned
  /// only when a non-null string arrives.
  /// </summary>
  private static FeaturedIsland Read(FeaturedIsland instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new FeaturedIsland(), source);
          instance.id = source.ReadInt64();
          continue;
        case 2:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new FeaturedIsland(), source);
          string name = source.ReadString();
          if (name == null)
            continue;
          instance.name = name;
          continue;
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new FeaturedIsland(), source);
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new FeaturedIsland(), source);
    return instance;
  }

  /// <summary>
  /// Writes a DailyRewardData. Each day becomes a field-1 sub-message, and each dictionary entry
  /// becomes a field-2 sub-message whose body is written by the KeyValuePair overload.
  /// </summary>
  private static void Write(DailyRewardData instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (DailyRewardData))
      TypeModel.ThrowUnexpectedSubtype(typeof (DailyRewardData), instance.GetType());
    List<DailyRewardSingleDayReward> days = instance.days;
    if (days != null)
    {
      List<DailyRewardSingleDayReward>.Enumerator enumerator = days.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          DailyRewardSingleDayReward current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    Dictionary<string, RewardDataSet> rewardDataSets = instance.reward_data_sets;
    if (rewardDataSets == null)
      return;
    // Entries go out in the dictionary's enumeration order, which Dictionary does not promise to
    // match insertion order. The reader builds a dictionary again, so lookups do not depend on
    // that order.
    foreach (KeyValuePair<string, RewardDataSet> keyValuePair in rewardDataSets)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(null, dest);
      Write(keyValuePair, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
  }

  /// <summary>
  /// Reads a DailyRewardData. Days are appended to any existing list, and map entries are read one
  /// sub-message at a time and added to the existing dictionary or a new one.
  /// </summary>
  private static DailyRewardData Read(DailyRewardData instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int fieldNumber;
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardData(), source);
          List<DailyRewardSingleDayReward> days = instance.days;
          List<DailyRewardSingleDayReward> oldDays = days;
          if (days == null)
            days = new List<DailyRewardSingleDayReward>();
          fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            DailyRewardSingleDayReward dayRewardSingleDayReward = Read((DailyRewardSingleDayReward) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            days.Add(dayRewardSingleDayReward);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          List<DailyRewardSingleDayReward> newDays = oldDays == days ? null : days;
          if (newDays == null)
            break;
          instance.days = newDays;
          break;
        case 2:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardData(), source);
          Dictionary<string, RewardDataSet> rewardDataSets = instance.reward_data_sets;
          Dictionary<string, RewardDataSet> oldRewardDataSets = rewardDataSets;
          if (rewardDataSets == null)
            rewardDataSets = new Dictionary<string, RewardDataSet>();
          // The loop takes one consecutive run of field-2 entries. A later run returns to this
          // case and adds to the dictionary already stored on the instance.
          fieldNumber = source.FieldNumber;
          do
          {
            KeyValuePair<string, RewardDataSet> keyValuePair = new KeyValuePair<string, RewardDataSet>();
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            KeyValuePair<string, RewardDataSet> entry = Read(keyValuePair, source);
            // The pair is added through ICollection, which follows Dictionary.Add rules. A key
            // already present, whether from an earlier entry or from a dictionary being merged
            // into, throws instead of overwriting, and a null key would throw too.
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            ((ICollection<KeyValuePair<string, RewardDataSet>>) rewardDataSets).Add(entry);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          Dictionary<string, RewardDataSet> newRewardDataSets = oldRewardDataSets == rewardDataSets ? null : rewardDataSets;
          if (newRewardDataSets == null)
            break;
          instance.reward_data_sets = newRewardDataSets;
          break;
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardData(), source);
          source.SkipField();
          break;
      }
    }
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardData(), source);
    return instance;
  }

  /// <summary>
  /// Writes a DailyRewardSingleDayReward. Reward choices go out first as field-1 AchievementReward
  /// sub-messages, then the ints in fields 2, 3 and 4 as varints, each left out when zero.
  /// </summary>
  private static void Write(DailyRewardSingleDayReward instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (DailyRewardSingleDayReward))
      TypeModel.ThrowUnexpectedSubtype(typeof (DailyRewardSingleDayReward), instance.GetType());
    List<AchievementReward> rewardChoices = instance.reward_choices;
    if (rewardChoices != null)
    {
      List<AchievementReward>.Enumerator enumerator = rewardChoices.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          AchievementReward current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    int buyBackCost = instance.cost_to_buy_back;
    if (buyBackCost != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(buyBackCost, dest);
    }
    int purchaseProductType = instance.purchase_product_type;
    if (purchaseProductType != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(purchaseProductType, dest);
    }
    int currencyBuyBack = instance.currency_to_buy_back;
    // A zero currency_to_buy_back is left out, so a zero and an absent field read back alike.
    if (currencyBuyBack == 0)
      return;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(currencyBuyBack, dest);
  }

  /// <summary>
  /// Reads a DailyRewardSingleDayReward. Reward choices append to any existing list, and the three
  /// ints are overwritten on each occurrence: two field-2 entries of 50 and then 75 leave the cost
  /// at 75.
  /// </summary>
  private static DailyRewardSingleDayReward Read(
    DailyRewardSingleDayReward instance,
    ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardSingleDayReward(), source);
          List<AchievementReward> rewardChoices = instance.reward_choices;
          List<AchievementReward> oldRewardChoices = rewardChoices;
          if (rewardChoices == null)
            rewardChoices = new List<AchievementReward>();
          int fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            AchievementReward achievementReward = Read((AchievementReward) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            rewardChoices.Add(achievementReward);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          List<AchievementReward> newRewardChoices = oldRewardChoices == rewardChoices ? null : rewardChoices;
          if (newRewardChoices == null)
            continue;
          instance.reward_choices = newRewardChoices;
          continue;
        case 2:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardSingleDayReward(), source);
          instance.cost_to_buy_back = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardSingleDayReward(), source);
          instance.purchase_product_type = source.ReadInt32();
          continue;
        case 4:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardSingleDayReward(), source);
          instance.currency_to_buy_back = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardSingleDayReward(), source);
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new DailyRewardSingleDayReward(), source);
    return instance;
  }

  /// <summary>
  /// Writes a RewardDataSet as repeated field-1 day sub-messages. DailyRewardData uses the same
  /// layout for its own days field, so a day list is read the same way under either type.
  /// </summary>
  private static void Write(RewardDataSet instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (RewardDataSet))
      TypeModel.ThrowUnexpectedSubtype(typeof (RewardDataSet), instance.GetType());
    List<DailyRewardSingleDayReward> days = instance.days;
    // A null list writes no fields, giving an empty body. Reading that back yields a RewardDataSet
    // whose days were never assigned.
    if (days == null)
      return;
    List<DailyRewardSingleDayReward>.Enumerator enumerator = days.GetEnumerator();
    try
    {
      while (enumerator.MoveNext())
      {
        DailyRewardSingleDayReward current = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(current, dest);
        Write(current, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    finally
    {
      enumerator.Dispose();
    }
  }

  /// <summary>
  /// Reads a RewardDataSet. Each run of field-1 days is appended to the list, and every other field
  /// number is skipped, so days is the only member this method fills.
  /// </summary>
  private static RewardDataSet Read(RewardDataSet instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int fieldNumber;
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new RewardDataSet(), source);
          List<DailyRewardSingleDayReward> days = instance.days;
          List<DailyRewardSingleDayReward> oldDays = days;
          if (days == null)
            days = new List<DailyRewardSingleDayReward>();
          fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            DailyRewardSingleDayReward dayRewardSingleDayReward = Read((DailyRewardSingleDayReward) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            days.Add(dayRewardSingleDayReward);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          List<DailyRewardSingleDayReward> newDays = oldDays == days ? null : days;
          if (newDays == null)
            continue;
          instance.days = newDays;
          continue;
        default:
          if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new RewardDataSet(), source);
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      ProtoBuf.ProtoReader.NoteObject(instance = new RewardDataSet(), source);
    return instance;
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
