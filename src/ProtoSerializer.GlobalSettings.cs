/*
 * Serialization bodies for the settings model. Each Write method rejects subclasses, then emits
 * the object's non-default fields in field-number order. Each Read method loops over field headers
 * and fills an instance that it creates lazily. GlobalSettingsData is the root: its Write and Read
 * hand off to the per-type methods for mini-game, boost, inventory, product and island entries,
 * and wrap each child in a length-prefixed sub-item whose token must be closed by the matching
 * EndSubItem. Dictionaries travel as repeated key/value sub-messages, and lists and arrays as
 * repeated fields under one number, while unknown field numbers are skipped on read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;


public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads fields 1 to 3 as varint Int32 into category, id and amount, and skips any other field
	/// number. The instance is created on the first header, or after the loop if the message is
	/// empty, so passing null never yields null. NoteObject registers each new instance with the
	/// reader right after construction, before any field is filled.
	/// </summary>
	static PurchasedClothingDefinition Read(PurchasedClothingDefinition obj, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. If a field number repeats, the later value overwrites the earlier one, so the last
		// occurrence wins.
		while((field = source.ReadFieldHeader()) > 0)
			switch(field)
			{
				case 1:
					if(obj == null) { obj = new PurchasedClothingDefinition(); ProtoReader.NoteObject(obj, source); }
					obj.category = source.ReadInt32();
					break;
				case 2:
					if(obj == null) { obj = new PurchasedClothingDefinition(); ProtoReader.NoteObject(obj, source); }
					obj.id = source.ReadInt32();
					break;
				case 3:
					if(obj == null) { obj = new PurchasedClothingDefinition(); ProtoReader.NoteObject(obj, source); }
					obj.amount = source.ReadInt32();
					break;
				// An unknown field number still creates the instance, and SkipField consumes its
				// payload so the next ReadFieldHeader starts at a real header.
				default:
					if(obj == null) { obj = new PurchasedClothingDefinition(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		// obj is still null here only when the message had no fields at all, so an empty payload
		// gives a freshly constructed instance holding its constructor defaults.
		if(obj == null) { obj = new PurchasedClothingDefinition(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

	/// <summary>
	/// Writes mini_game_type as field 1 and each boost_data entry as its own field-2 sub-message.
	/// The exact-type check throws for a subclass instead of writing it as the base type.
	/// </summary>
	static void Write(MiniGameData obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(MiniGameData)) ThrowUnexpectedSubtype(typeof(MiniGameData), obj.GetType());
		{ int miniGameType = obj.mini_game_type;
			// Zero is left out of the stream, so on read the field keeps whatever the constructor
			// set. A zero round-trips as zero only when that default is zero.
			if(miniGameType != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(miniGameType, dest);
			}}
		// A null list and an empty list both write nothing, so both read back the same way, with
		// boost_data keeping its constructor value.
		if(obj.boost_data != null)
		{
		List<MiniGameBoostData> boostData = obj.boost_data;
			foreach(MiniGameBoostData subItem in boostData)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// StartSubItem opens the nested message and EndSubItem closes it with its length,
				// so the nested Write must run between them, and each token must be ended exactly
				// once.
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		
	}
	/// <summary>
	/// Reads mini_game_type from field 1 and builds boost_data from field-2 sub-messages; other
	/// fields are skipped.
	/// </summary>
	static MiniGameData Read(MiniGameData obj, ProtoReader source)
	{
		int header;
		while((header = source.ReadFieldHeader()) > 0)
			switch(header)
			{
				case 1:
					if(obj == null) { obj = new MiniGameData(); ProtoReader.NoteObject(obj, source); }
					obj.mini_game_type = source.ReadInt32();
					break;
				case 2:
					if(obj == null) { obj = new MiniGameData(); ProtoReader.NoteObject(obj, source); }
					{
						// Entries are appended to an existing list when there is one, so reading
						// into a pre-filled instance adds to its items rather than replacing them.
						List<MiniGameBoostData> boostData = obj.boost_data;
						List<MiniGameBoostData> oldList = boostData;
						if(boostData == null) {boostData = new List<MiniGameBoostData>();}
						// Field 2 is remembered so the do/while can take a run of adjacent field-2
						// entries in one pass. TryReadFieldHeader advances only when the next
						// header carries the same number; any other header is left for the outer
						// loop.
						int field = source.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							// Passing null makes the nested Read construct a new MiniGameBoostData
							// for each entry.
							MiniGameBoostData item = Read((MiniGameBoostData)null, source);
							ProtoReader.EndSubItem(token, source);
							boostData.Add(item);
						} while (source.TryReadFieldHeader(field));
						// The property is set only when a new list was created, because an
						// existing list was already changed in place. Example: boost_data is null
						// and three entries arrive, so a new list of 3 is assigned. A later,
						// non-adjacent field-2 run then finds that list and appends to it.
						List<MiniGameBoostData> finalListAssign = (oldList == boostData) ? null : boostData;
						if(finalListAssign != null) { obj.boost_data = finalListAssign; }
					}
					break;
				default:
					if(obj == null) { obj = new MiniGameData(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		if(obj == null) { obj = new MiniGameData(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

	/// <summary>
	/// Writes boost_type as field 1 and cost as field 2, both as varint Int32 and both left out
	/// when zero. Negative values are still written, taking the full-width varint form that
	/// protobuf uses for negative int32.
	/// </summary>
	static void Write(MiniGameBoostData obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(MiniGameBoostData)) ThrowUnexpectedSubtype(typeof(MiniGameBoostData), obj.GetType());
		{ int boostType = obj.boost_type;
			if(boostType != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(boostType, dest);
			}}
		{ int cost = obj.cost;
			if(cost != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(cost, dest);
			}}
	}
	/// <summary>
	/// Reads boost_type from field 1 and cost from field 2 and skips any other field. As with the
	/// other Read methods, an empty sub-message still yields a constructed instance.
	/// </summary>
	static MiniGameBoostData Read(MiniGameBoostData obj, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0)
			switch(field)
			{
				case 1:
					if(obj == null) { obj = new MiniGameBoostData(); ProtoReader.NoteObject(obj, source); }
					obj.boost_type = source.ReadInt32();
					break;
				case 2:
					if(obj == null) { obj = new MiniGameBoostData(); ProtoReader.NoteObject(obj, source); }
					obj.cost = source.ReadInt32();
					break;
				default:
					if(obj == null) { obj = new MiniGameBoostData(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		if(obj == null) { obj = new MiniGameBoostData(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

	/// <summary>
	/// Writes title as field 1 and capacity and cost as fields 2 and 3. Only a null title is left
	/// out, so an empty string is still written as a zero-length field.
	/// </summary>
	static void Write(InventorySizeData obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(InventorySizeData)) ThrowUnexpectedSubtype(typeof(InventorySizeData), obj.GetType());
		if(obj.title != null)
		{
			string title = obj.title;
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(title, dest);
			}
		}
		{ int capacity = obj.capacity;
			if(capacity != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(capacity, dest);
			}}
		{ int cost = obj.cost;
			if(cost != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(cost, dest);
			}}
	}
	static InventorySizeData Read(InventorySizeData obj, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0)
			switch(field)
			{
				case 1:
					if(obj == null) { obj = new InventorySizeData(); ProtoReader.NoteObject(obj, source); }
				{ string title = source.ReadString(); if(title != null) obj.title = title; }
					break;
				case 2:
					if(obj == null) { obj = new InventorySizeData(); ProtoReader.NoteObject(obj, source); }
					obj.capacity = source.ReadInt32();
					break;
				case 3:
					if(obj == null) { obj = new InventorySizeData(); ProtoReader.NoteObject(obj, source); }
					obj.cost = source.ReadInt32();
					break;
				default:
					if(obj == null) { obj = new InventorySizeData(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		if(obj == null) { obj = new InventorySizeData(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

	/// <summary>
	/// Writes iap_product as a string in field 1, amount, purchaseType and purchaseIndex as varints
	/// in fields 2 to 4, and dollarValue as a float in field 5. Each field is left out at its
	/// default of null or zero.
	/// </summary>
	static void Write(IAPProductData obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(IAPProductData)) ThrowUnexpectedSubtype(typeof(IAPProductData), obj.GetType());
		if(obj.iap_product != null)
		{
			string iapProduct = obj.iap_product;
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(iapProduct, dest);
			}
		}
		{ int amount = obj.amount;
			if(amount != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(amount, dest);
			}}
		{ int purchaseType = obj.purchaseType;
			if(purchaseType != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(purchaseType, dest);
			}}
		{ int purchaseIndex = obj.purchaseIndex;
			if(purchaseIndex != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(purchaseIndex, dest);
			}}
		{ float dollarValue = obj.dollarValue;
			// Written as Fixed32, four bytes, not as a varint. Because negative zero compares
			// equal to 0f, -0f is also left out, while NaN compares unequal and is written.
			if(dollarValue != 0f)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(dollarValue, dest);
			}}
	}
	static IAPProductData Read(IAPProductData obj, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0)
			switch(field)
			{
				case 1:
					if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
				{ string iapProduct = source.ReadString(); if(iapProduct != null) obj.iap_product = iapProduct; }
					break;
				case 2:
					if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
					obj.amount = source.ReadInt32();
					break;
				case 3:
					if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
					obj.purchaseType = source.ReadInt32();
					break;
				case 4:
					if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
					obj.purchaseIndex = source.ReadInt32();
					break;
				case 5:
					if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
					// ReadSingle matches the Fixed32 wire type used by Write, so changing the
					// encoding on one side alone breaks round trips.
					obj.dollarValue = source.ReadSingle();
					break;
				default:
					if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		if(obj == null) { obj = new IAPProductData(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

	/// <summary>
	/// Writes the root settings, with numbering starting at field 2. The two dictionaries go to
	/// fields 2 and 3, the product array to 4, and the inventory, mini-game, product-detail and
	/// island lists to fields 5 to 8, each element as its own sub-message.
	/// </summary>
	static void Write(GlobalSettingsData obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(GlobalSettingsData)) ThrowUnexpectedSubtype(typeof(GlobalSettingsData), obj.GetType());
		if(obj.parameters != null)
		{
			Dictionary<string, float> lookup = obj.parameters;
			// Entries are written in the dictionary's enumeration order. The reader rebuilds a
			// Dictionary, so that order carries no meaning.
			foreach(KeyValuePair<string, float> entry in lookup)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// The entry is a value type, so null is passed as the instance. The Write overload
				// for KeyValuePair<string, float> emits the key and value inside this sub-item.
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
				Write(entry, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.string_parameters != null)
		{
			Dictionary<string, string> lookup = obj.string_parameters;
			foreach(KeyValuePair<string, string> entry in lookup)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
				Write(entry, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.iap_products != null)
		{
			IAPProductData[] arr = obj.iap_products;
			foreach(IAPProductData item in arr)
			{
				// Null slots are skipped, so the array reads back shorter: [a, null, b] is written
				// as two entries and comes back as [a, b].
				if(item != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// Each inventory entry is delegated to the InventorySizeCollection overload under field 5.
		// The list fields below follow the same pattern with fields 6, 7 and 8.
		if(obj.inventory_size_data != null)
		{
		List<InventorySizeCollection> inventorySizeData = obj.inventory_size_data;
			foreach(InventorySizeCollection subItem in inventorySizeData)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.minigame_data != null)
		{
		List<MiniGameData> minigameData = obj.minigame_data;
			foreach(MiniGameData subItem in minigameData)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.iap_product_details != null)
		{
		List<IAPProductDetailsData> iapProductDetails = obj.iap_product_details;
			foreach(IAPProductDetailsData subItem in iapProductDetails)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.featured_islands != null)
		{
		List<FeaturedIsland> featuredIslands = obj.featured_islands;
			foreach(FeaturedIsland subItem in featuredIslands)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}
	/// <summary>
	/// Rebuilds the root from fields 2 to 8, using the same create-on-first-header rule as the
	/// other Read methods. Field 1 has no case, so, like any unknown number, it goes to default and
	/// is skipped.
	/// </summary>
	static GlobalSettingsData Read(GlobalSettingsData obj, ProtoReader source)
	{
		int header;
		while((header = source.ReadFieldHeader()) > 0)
			switch(header)
			{
				case 2:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						Dictionary<string, float> lookup = obj.parameters;
						Dictionary<string, float> oldLookup = lookup;
						if(lookup == null) {lookup = new Dictionary<string, float>();}
						int field = source.FieldNumber;
						do
						{
							// Each entry starts as a default pair filled by the KeyValuePair Read
							// overload. The ICollection.Add after EndSubItem calls Dictionary.Add,
							// which throws ArgumentException if the key is already present,
							// whether it repeats in the stream or already sits in an existing
							// parameters dictionary.
							KeyValuePair<string, float> entry = default(KeyValuePair<string, float>);
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							KeyValuePair<string, float> readEntry = Read(entry, source);
							ProtoReader.EndSubItem(token, source);
							((ICollection<KeyValuePair<string, float>>)lookup).Add(readEntry);
						} while (source.TryReadFieldHeader(field));
						// Only a newly created dictionary needs assigning, because an existing one
						// was filled in place.
						Dictionary<string, float> finalLookupAssign = (oldLookup == lookup) ? null : lookup;
						if(finalLookupAssign != null) { obj.parameters = finalLookupAssign; }
					}
					break;
				case 3:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						Dictionary<string, string> lookup = obj.string_parameters;
						Dictionary<string, string> oldLookup = lookup;
						if(lookup == null) {lookup = new Dictionary<string, string>();}
						int field = source.FieldNumber;
						do
						{
							// string_parameters follows the same rules as parameters, including
							// the exception on a repeated key.
							KeyValuePair<string, string> entry = default(KeyValuePair<string, string>);
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							KeyValuePair<string, string> readEntry = Read(entry, source);
							ProtoReader.EndSubItem(token, source);
							((ICollection<KeyValuePair<string, string>>)lookup).Add(readEntry);
						} while (source.TryReadFieldHeader(field));
						Dictionary<string, string> finalLookupAssign = (oldLookup == lookup) ? null : lookup;
						if(finalLookupAssign != null) { obj.string_parameters = finalLookupAssign; }
					}
					break;
				case 4:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						// Arrays cannot grow, so each run of field-4 entries is collected in a
						// list and then joined with the old contents into a new array. Example: an
						// existing array of 2 and a run of 3 entries give a new array of 5, with
						// the old two first.
						IAPProductData[] old = obj.iap_products, merged;
						List<IAPProductData> values = new List<IAPProductData>();
						int field = source.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							IAPProductData item = Read((IAPProductData)null, source);
							ProtoReader.EndSubItem(token, source);
							values.Add(item);
						} while (source.TryReadFieldHeader(field));
						int oldLen = old == null ? 0 : old.Length;
						merged = new IAPProductData[oldLen + values.Count];
						if(oldLen != 0) {old.CopyTo(merged, 0);}
						values.CopyTo(merged, oldLen);
						// merged is never null at this point, so iap_products is always replaced
						// by the newly built array.
						if(merged != null) { obj.iap_products = merged; }
					}
					break;
				case 5:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						// Inventory entries are appended to any existing list, and the property is
						// assigned only when the list was newly created; fields 6 to 8 below work
						// the same way.
						List<InventorySizeCollection> inventorySizeData = obj.inventory_size_data;
						List<InventorySizeCollection> oldList = inventorySizeData;
						if(inventorySizeData == null) {inventorySizeData = new List<InventorySizeCollection>();}
						int field = source.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							InventorySizeCollection item = Read((InventorySizeCollection)null, source);
							ProtoReader.EndSubItem(token, source);
							inventorySizeData.Add(item);
						} while (source.TryReadFieldHeader(field));
						List<InventorySizeCollection> finalListAssign = (oldList == inventorySizeData) ? null : inventorySizeData;
						if(finalListAssign != null) { obj.inventory_size_data = finalListAssign; }
					}
					break;
				case 6:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						List<MiniGameData> minigameData = obj.minigame_data;
						List<MiniGameData> oldList = minigameData;
						if(minigameData == null) {minigameData = new List<MiniGameData>();}
						int field = source.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							// Each mini-game entry is read by the MiniGameData overload, which in
							// turn fills its own boost_data list.
							MiniGameData item = Read((MiniGameData)null, source);
							ProtoReader.EndSubItem(token, source);
							minigameData.Add(item);
						} while (source.TryReadFieldHeader(field));
						List<MiniGameData> finalListAssign = (oldList == minigameData) ? null : minigameData;
						if(finalListAssign != null) { obj.minigame_data = finalListAssign; }
					}
					break;
				case 7:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						List<IAPProductDetailsData> iapProductDetails = obj.iap_product_details;
						List<IAPProductDetailsData> oldList = iapProductDetails;
						if(iapProductDetails == null) {iapProductDetails = new List<IAPProductDetailsData>();}
						int field = source.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							// Each product-detail entry is read by the IAPProductDetailsData
							// overload, with null so that it constructs a fresh instance.
							IAPProductDetailsData item = Read((IAPProductDetailsData)null, source);
							ProtoReader.EndSubItem(token, source);
							iapProductDetails.Add(item);
						} while (source.TryReadFieldHeader(field));
						List<IAPProductDetailsData> finalListAssign = (oldList == iapProductDetails) ? null : iapProductDetails;
						if(finalListAssign != null) { obj.iap_product_details = finalListAssign; }
					}
					break;
				case 8:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					{
						List<FeaturedIsland> featuredIslands = obj.featured_islands;
						List<FeaturedIsland> oldList = featuredIslands;
						if(featuredIslands == null) {featuredIslands = new List<FeaturedIsland>();}
						int field = source.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							// Each island entry is read by the FeaturedIsland overload, with null
							// so that it constructs a fresh instance.
							FeaturedIsland item = Read((FeaturedIsland)null, source);
							ProtoReader.EndSubItem(token, source);
							featuredIslands.Add(item);
						} while (source.TryReadFieldHeader(field));
						List<FeaturedIsland> finalListAssign = (oldList == featuredIslands) ? null : featuredIslands;
						if(finalListAssign != null) { obj.featured_islands = finalListAssign; }
					}
					break;
				default:
					if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		if(obj == null) { obj = new GlobalSettingsData(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

	/// <summary>
	/// Writes each char1_hashes pair as its own field-1 key/value sub-item, so a null or empty
	/// dictionary writes nothing.
	/// </summary>
	static void Write(SecurityData obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(SecurityData)) ThrowUnexpectedSubtype(typeof(SecurityData), obj.GetType());
		if(obj.char1_hashes != null)
		{
			Dictionary<string, string> lookup = obj.char1_hashes;
			foreach(KeyValuePair<string, string> entry in lookup)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
				Write(entry, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}
	/// <summary>
	/// Rebuilds char1_hashes from field-1 entries and skips all other fields. Entries are added to
	/// an existing dictionary if one is present, and a repeated key throws from Dictionary.Add.
	/// </summary>
	static SecurityData Read(SecurityData obj, ProtoReader source)
	{
		int header;
		while((header = source.ReadFieldHeader()) > 0)
			switch(header)
			{
				case 1:
					if(obj == null) { obj = new SecurityData(); ProtoReader.NoteObject(obj, source); }
					{
						Dictionary<string, string> lookup = obj.char1_hashes;
						Dictionary<string, string> oldLookup = lookup;
						if(lookup == null) {lookup = new Dictionary<string, string>();}
						int field = source.FieldNumber;
						do
						{
							KeyValuePair<string, string> entry = default(KeyValuePair<string, string>);
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							KeyValuePair<string, string> readEntry = Read(entry, source);
							ProtoReader.EndSubItem(token, source);
							((ICollection<KeyValuePair<string, string>>)lookup).Add(readEntry);
						} while (source.TryReadFieldHeader(field));
						// As in the root reader, the property is assigned only when this call
						// created the dictionary.
						Dictionary<string, string> finalLookupAssign = (oldLookup == lookup) ? null : lookup;
						if(finalLookupAssign != null) { obj.char1_hashes = finalLookupAssign; }
					}
					break;
				default:
					if(obj == null) { obj = new SecurityData(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					break;
			}
		if(obj == null) { obj = new SecurityData(); ProtoReader.NoteObject(obj, source); }
		return obj;

	}

}
