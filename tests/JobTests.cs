/*
 * Round-trips the transaction, server, settings, definition, map-diff and social contracts through
 * Wire.RoundTrip, which also requires ProtoSerializer's bytes to equal the reflection model's.
 * Each test builds objects with a mix of filled and unset members. It then checks a sample of
 * values after reading, including enum order in lists, nested messages inside lists, string-keyed
 * dictionaries and members never set. The last test calls the lookup methods on loaded
 * definitions, which search by each element's own index or key rather than by position.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Every transaction gets the same argument arrays and checksum, so only the type and timestamp
	/// tell them apart.
	/// </summary>
	static SaveTransaction Transaction(SaveTransactionType type, int timestamp) =>
		new SaveTransaction { TransactionType = type, timestamp = timestamp, IntArgs = new[] { 1, 2 }, FloatArgs = new[] { 0.5f }, StringArgs = new[] { "a", "b" }, checksum = 77 };

	[Fact]
	public void SaveTransactionsQueueAndSend()
	{
		var queue = new SaveTransactionQueue { SaveTransactions = new List<SaveTransaction>
		{
			Transaction(SaveTransactionType.AddInventoryItem, 1),
			Transaction(SaveTransactionType.AddChar, 2),
			Transaction(SaveTransactionType.ModifyInventoryCollection, 3),
		} };
		// Sub-message arguments are set on single transactions after the list is built. The other
		// transactions leave those members unset, so one list carries both present and absent
		// messages.
		queue.SaveTransactions[1].CharDataArg = new CharacterData { id = 4, name = "Cy" };
		queue.SaveTransactions[1].DialogueDataArg = new DialogueData { DialogueResult = 3 };
		queue.SaveTransactions[2].PhotoDataSaveStateArg = new PhotoDataSaveState { PhotoPath = "x" };
		queue.SaveTransactions[2].SerializedMapDataArg = new SerializedMapData { refuid = 6 };
		SaveTransactionQueue back = Wire.RoundTrip(queue);
		Assert.Equal(new[] { SaveTransactionType.AddInventoryItem, SaveTransactionType.AddChar, SaveTransactionType.ModifyInventoryCollection },
			back.SaveTransactions.Select(t => t.TransactionType));
		// Values from transactions 1 and 2 confirm that each sub-message stayed with its own
		// transaction.
		Assert.Equal(("Cy", 3, "x", 6), (back.SaveTransactions[1].CharDataArg.name, back.SaveTransactions[1].DialogueDataArg.DialogueResult,
			back.SaveTransactions[2].PhotoDataSaveStateArg.PhotoPath, back.SaveTransactions[2].SerializedMapDataArg.refuid));
		Assert.Equal(new[] { "a", "b" }, back.SaveTransactions[2].StringArgs);

		// The first status wraps the original, not the round-tripped, transaction list. The second
		// sets only its send status, leaving AttemptsToSend and TransactionData unset.
		var statuses = new TransactionPacketStatusList { TransactionStatuses =
		{
			new TransactionPacketStatus { ActiveSendStatus = TransactionPacketSendStatus.Failed, AttemptsToSend = 3,
				TransactionData = new SaveTransactionData { TransactionPacketId = 9, SaveTransactions = queue.SaveTransactions } },
			new TransactionPacketStatus { ActiveSendStatus = TransactionPacketSendStatus.Sent },
		} };
		TransactionPacketStatusList sent = Wire.RoundTrip(statuses);
		Assert.Equal(new[] { TransactionPacketSendStatus.Failed, TransactionPacketSendStatus.Sent }, sent.TransactionStatuses.Select(s => s.ActiveSendStatus));
		// SaveTransactions[2] is the ModifyInventoryCollection entry built with timestamp 3, so
		// the tuple expects (3, 9, 3).
		Assert.Equal((3, 9, 3), (sent.TransactionStatuses[0].AttemptsToSend, sent.TransactionStatuses[0].TransactionData.TransactionPacketId,
			sent.TransactionStatuses[0].TransactionData.SaveTransactions[2].timestamp));

		// A whole GameSaveData nested inside a wrapper message must come through alongside the
		// other two members.
		var all = Wire.RoundTrip(new AllTransactionProto { saveTransactionData = new SaveTransactionData { TransactionPacketId = 5 },
			gameState = new ServerGameState { save_version = 2 }, gameSaveData = new GameSaveData { Fuel = 3f } });
		Assert.Equal((5, 2, 3f), (all.saveTransactionData.TransactionPacketId, all.gameState.save_version, all.gameSaveData.Fuel));
	}

	[Fact]
	public void ServerHandshakeAndState()
	{
		// Dictionary<string, string> members are written and read back by key.
		var handshake = Wire.RoundTrip(new ServerHandShakeData { handshake_items = new Dictionary<string, string> { ["session"] = "abc", ["region"] = "eu" } });
		Assert.Equal("eu", handshake.handshake_items["region"]);

		// score_json holds a GameSaveData object, not text, and the assert reads a crew name from
		// inside it.
		var state = new ServerGameState { game_center_id = "gc", save_version = 7, user_name = "sam",
			score_json = new GameSaveData { HomeIslandTitle = "Isle", CrewData = new List<CharacterData> { new CharacterData { name = "A" }, new CharacterData { name = "B" } } } };
		ServerGameState backState = Wire.RoundTrip(state);
		Assert.Equal(("gc", 7, "sam", "Isle", "B"), (backState.game_center_id, backState.save_version, backState.user_name, backState.score_json.HomeIslandTitle, backState.score_json.CrewData[1].name));

		var settings = new GlobalSettingsData
		{
			parameters = new Dictionary<string, float> { ["speed"] = 1.5f, ["drag"] = 0.25f },
			string_parameters = new Dictionary<string, string> { ["motd"] = "hello", ["url"] = "u" },
			iap_products = new[] { new IAPProductData { iap_product = "gems", amount = 100, dollarValue = 0.99f }, new IAPProductData { iap_product = "coins", purchaseType = 1 } },
			inventory_size_data = new List<InventorySizeCollection> { new InventorySizeCollection { id = "bag", inventory_data = new List<InventorySizeData> { new InventorySizeData { title = "small", capacity = 10 }, new InventorySizeData { title = "big", capacity = 20, cost = 5 } } } },
			minigame_data = new List<MiniGameData> { new MiniGameData { mini_game_type = 2, boost_data = new List<MiniGameBoostData> { new MiniGameBoostData { boost_type = 1, cost = 3 }, new MiniGameBoostData { boost_type = 2 } } } },
		};
		GlobalSettingsData backSettings = Wire.RoundTrip(settings);
		// Most values come from the second element of their list, so a list cut short after one
		// element would fail.
		Assert.Equal((0.25f, "hello", "coins", 20, 2), (backSettings.parameters["drag"], backSettings.string_parameters["motd"],
			backSettings.iap_products[1].iap_product, backSettings.inventory_size_data[0].inventory_data[1].capacity, backSettings.minigame_data[0].boost_data[1].boost_type));

		var security = Wire.RoundTrip(new SecurityData { char1_hashes = new Dictionary<string, string> { ["a"] = "h1", ["b"] = "h2" } });
		Assert.Equal("h2", security.char1_hashes["b"]);
	}

	[Fact]
	public void DefinitionsLoad()
	{
		// The second set has only index and title, leaving combinations and source_details unset.
		var data = new CraftingCombinationData { crafting_combinations = new[]
		{
			new CraftingSet { index = 4, title = "tools", combinations = new[]
			{
				new CraftingCombination { inputs = new[] { 1, 2 }, output = 3, time = 60, level = 2, recipe = true },
				new CraftingCombination { inputs = new[] { 4 }, output = 5 },
			}, source_details = new[] { new CombinationSourceData { source = 1, groups = new[] { new CraftingSourceGroup { group = 2, lock_key = "k" } } } } },
			new CraftingSet { index = 9, title = "food" },
		} };
		CraftingCombinationData back = Wire.RoundTrip(data);
		Assert.Equal(new[] { "tools", "food" }, back.crafting_combinations.Select(s => s.title));
		Assert.Equal(new[] { 1, 2 }, back.crafting_combinations[0].combinations[0].inputs);
		// Checking true matters because a lost bool field would read back as false.
		Assert.True(back.crafting_combinations[0].combinations[0].recipe);
		Assert.Equal("k", back.crafting_combinations[0].source_details[0].groups[0].lock_key);
	}

	[Fact]
	public void MapDiffs()
	{
		var diff = new MasterMapDiffData
		{
			version = 3, max_uid = 40,
			map_diff_data = new List<MapSubsectionDiffData>
			{
				new MapSubsectionDiffData { refuid = 1, wallpaper_id = 2, map_tiles = new List<MapTileDiff> { new MapTileDiff { x = 1, y = 2, assetid = 3 }, new MapTileDiff { x = 4, uid = 5, rotation = 3 } },
					map_terrain_tiles = new List<MapTileTerrainDiff> { new MapTileTerrainDiff { x = 2, y = 3, terrainData = new List<int> { 7, 8 } } } },
				new MapSubsectionDiffData { refuid = 2 },
			},
			added_subsections = new List<AddedSubsectionDiffData> { new AddedSubsectionDiffData { refuid = 5, assetid = 6 } },
			properties = new List<GridItemPropertyList> { new GridItemPropertyList { uid = 3, properties = new List<GridItemProperty>
				{ new GridItemProperty { id = "door", prop_type = 1, int_values = new List<int> { 1 } }, new GridItemProperty { id = "sign", string_value = "hi" } } } },
		};
		MasterMapDiffData back = Wire.RoundTrip(diff);
		// The second subsection never sets wallpaper_id and reads back -1, so a member left at its
		// initializer value comes back unchanged.
		Assert.Equal((3, 40, -1), (back.version, back.max_uid, back.map_diff_data[1].wallpaper_id));
		Assert.Equal(3, back.map_diff_data[0].map_tiles[1].rotation);
		Assert.Equal(new List<int> { 7, 8 }, back.map_diff_data[0].map_terrain_tiles[0].terrainData);
		Assert.Equal(6, back.added_subsections[0].assetid);
		Assert.Equal("hi", back.properties[0].properties[1].string_value);
	}

	[Fact]
	public void SocialAndCachedData()
	{
		var photos = new CachedPhotoDataSet { PhotoCacheData =
		{
			new CachedPhotoData { id = 1, ActiveStatus = CachedPhotoData.Status.NeedsDownload },
			new CachedPhotoData { id = 2, ActiveStatus = CachedPhotoData.Status.NeedsUpload },
		} };
		Assert.Equal(new[] { CachedPhotoData.Status.NeedsDownload, CachedPhotoData.Status.NeedsUpload },
			Wire.RoundTrip(photos).PhotoCacheData.Select(p => p.ActiveStatus));

		var notices = new NoticeboardDataSet { all_notices =
		{
			new NoticeData { text = "sale", noticeType = NoticeData.NoticeType.ImageWithCaptionWithQuest, item_id = 4, dialogue_data = new DialogueData { MissionClass = 2 } },
			new NoticeData { text = "news" },
		} };
		NoticeboardDataSet back = Wire.RoundTrip(notices);
		// The second notice never sets noticeType and reads back TextOnly.
		Assert.Equal(new[] { NoticeData.NoticeType.ImageWithCaptionWithQuest, NoticeData.NoticeType.TextOnly }, back.all_notices.Select(n => n.noticeType));
		Assert.Equal(("sale", 2), (back.all_notices[0].text, back.all_notices[0].dialogue_data.MissionClass));
	}

	[Fact]
	public void LookupsOnLoadedDefinitions()
	{
		var translations = Wire.RoundTrip(new TranslationData { translation_items = new Dictionary<string, string> { ["hello"] = "Hallo", ["bye"] = "Tschuess" } });
		Assert.Equal("Hallo", translations.GetKeyValue("hello"));
		// A missing key returns a message naming the key instead of throwing or returning null.
		Assert.Equal("Can't find key 'gone'", translations.GetKeyValue("gone"));

		var set = Wire.RoundTrip(new RaceAccessorySet { race = 1, accessories = new[] { new AccessoryVariation { index = 5, title_key = "hat" }, new AccessoryVariation { index = 0, title_key = "cap" } } });
		// Lookup matches each element's index field, not its array position. Index 0 sits at
		// position 1 and yields "cap", while index 1 yields null even though position 1 exists.
		Assert.Equal("cap", set.GetAccessoryVariation(0).title_key);
		Assert.Equal("hat", set.GetAccessoryVariation(5).title_key);
		Assert.Null(set.GetAccessoryVariation(1));

		var crafting = Wire.RoundTrip(new CraftingCombinationData { crafting_combinations = new[] { new CraftingSet { index = 3, title = "a" }, new CraftingSet { index = 0, title = "b" } } });
		// The same rule holds for crafting sets: index 0 is the second set, and index 1 matches
		// nothing.
		Assert.Equal("b", crafting.GetCraftingSet(0).title);
		Assert.Equal("a", crafting.GetCraftingSet(3).title);
		Assert.Null(crafting.GetCraftingSet(1));
	}
}
