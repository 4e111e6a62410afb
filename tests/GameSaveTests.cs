/*
 * Round-trips GameSaveData through Wire.RoundTrip, which first requires ProtoSerializer's bytes to
 * equal those of a reflection-built RuntimeTypeModel and then reads them back. One test fills
 * nearly every member with small distinct values and spot-checks nested lists, arrays,
 * dictionaries and scalars in the result. The other checks a float member set to zero.
 */
using System.Collections.Generic;
using Xunit;

public class GameSaveTests
{
	[Fact]
	public void GameSaveDataRoundTrips()
	{
		// Members given a bare collection initializer (IslandModifications, SailingModifications,
		// skills, photos, ActiveDialogue, IntroText) add to lists that must already exist after
		// construction, since the initializer calls Add on the current value.
		var save = new GameSaveData
		{
			InventoryData = new List<InventoryCollection>
			{
				new InventoryCollection { id = 1, storage_type = 2, size_index = 3, items = new List<InventoryItem>
				{
					new InventoryItem { id = 10, item_type = 11, item_data = new[] { 5, 6 }, flags = 1 },
					new InventoryItem { id = 12, item_type = 13 },
				} },
				new InventoryCollection { id = 2, items = new List<InventoryItem> { new InventoryItem { id = 14, item_type = 15 } } },
			},
			IslandModifications = { new ObjectModification { id = 1, island_id = 2, uid = 3, data_array = new[] { 4 } } },
			CrewData = new List<CharacterData>
			{
				new CharacterData { id = 1, name = "Ann", captain = true, hitpoints = 7.5f, skills = { new CharacterSkill { type = 1, level = 2, experience = 30 } } },
				new CharacterData { id = 2, name = "Bo", retired = true, skills = { new CharacterSkill { type = 2, level = 4, experience = 50 } } },
			},
			PhotoData = new PhotoSetDataSaveState { photos = { new PhotoDataSaveState { PhotoPath = "p.png", id = 1L << 40, FoundPhotoObjects = new List<PhotoObjectData> { new PhotoObjectData { object_id = 9, screen_pos = new[] { 0.5f, 1f } } } } } },
			BoatMapData = new SerializedMapData { refuid = 4, width = 2, height = 2, item_data = new[] { 1, 2, 3, 4 } },
			BoatData = new BoatData { boat_id = 3, boat_accessories = new[] { 8, 9 }, hitpoints = 50f },
			SeaData = new SeaData { active_regions = new[] { 1, 2 }, visited_sea_objects = new List<VisitedSeaObjectData> { new VisitedSeaObjectData { id = 7, nr_of_visits = 2 } } },
			PurchasedClothing = new List<PurchasedClothingDefinition> { new PurchasedClothingDefinition { category = 1, id = 2 } },
			PurchasedBoatAccessories = new List<PurchasedClothingDefinition> { new PurchasedClothingDefinition { category = 3, id = 4 } },
			HomeIsland = new MasterMapData { max_uid = 9, map_data = new List<SerializedMapData> { new SerializedMapData { refuid = 1, width = 3, wall_height = 4 } } },
			ActiveDialogueData = new PlayerDialogueData { SelectedQuestId = 5, ActiveDialogue = { new DialogueData { DialogueResult = 2, IntroText = { "hi" } } } },
			UnlockedCraftingRecipes = new UnlockedCraftingRecipesData { categories = new List<UnlockedCraftingCategoryData> { new UnlockedCraftingCategoryData { index = 1, outputs = new List<int> { 4, 5 } } } },
			Currencies = new[] { 100, 200 },
			EventKeyDictionary = new Dictionary<string, int> { ["tutorial"] = 1, ["storm"] = 3 },
			SocialFriends = new List<int> { 11, 12 },
			SailingModifications = { new ObjectModification { id = 6, modification_type = 2 } },
			AchievementsCollected = new List<AchievementCollectedStatus> { new AchievementCollectedStatus { id = 1, collected_index = 2 } },
			CollectedCreatures = new List<CollectionCount> { new CollectionCount { id = 3, count = 4 } },
			HomeIslandMapDiff = new MasterMapDiffData { version = 2, map_diff_data = new List<MapSubsectionDiffData> { new MapSubsectionDiffData { refuid = 1, map_tiles = new List<MapTileDiff> { new MapTileDiff { x = 1, y = 2, assetid = 3, rotation = 2 } } } } },
			Fuel = 12.5f, IslandId = 4, HomeIslandTitle = "Home", MaxItemId = 20, Reputation = 8,
		};

		// Fails here if the two models' bytes differ, before any value is checked.
		GameSaveData back = Wire.RoundTrip(save);

		// ConvertAll keeps order, so this also checks that items come back in list order.
		Assert.Equal(new[] { 10, 12 }, back.InventoryData[0].items.ConvertAll(i => i.id));
		Assert.Equal(new[] { 5, 6 }, back.InventoryData[0].items[0].item_data);
		Assert.Equal(15, back.InventoryData[1].items[0].item_type);
		Assert.Equal(4, back.IslandModifications[0].data_array[0]);
		Assert.Equal(new[] { "Ann", "Bo" }, back.CrewData.ConvertAll(c => c.name));
		Assert.Equal(50, back.CrewData[1].skills[0].experience);
		Assert.True(back.CrewData[0].captain && back.CrewData[1].retired);
		Assert.Equal(1L << 40, back.PhotoData.photos[0].id);
		Assert.Equal(new[] { 0.5f, 1f }, back.PhotoData.photos[0].FoundPhotoObjects[0].screen_pos);
		Assert.Equal(new[] { 1, 2, 3, 4 }, back.BoatMapData.item_data);
		Assert.Equal(new[] { 8, 9 }, back.BoatData.boat_accessories);
		Assert.Equal(2, back.SeaData.visited_sea_objects[0].nr_of_visits);
		Assert.Equal(4, back.PurchasedBoatAccessories[0].id);
		// wall_height is set only on this nested map entry, two messages below HomeIsland.
		Assert.Equal(4, back.HomeIsland.map_data[0].wall_height);
		Assert.Equal("hi", back.ActiveDialogueData.ActiveDialogue[0].IntroText[0]);
		Assert.Equal(new List<int> { 4, 5 }, back.UnlockedCraftingRecipes.categories[0].outputs);
		Assert.Equal(new[] { 100, 200 }, back.Currencies);
		// Dictionary entries are read back by key, so their order on the wire does not affect this
		// check.
		Assert.Equal(3, back.EventKeyDictionary["storm"]);
		Assert.Equal(new List<int> { 11, 12 }, back.SocialFriends);
		Assert.Equal(2, back.SailingModifications[0].modification_type);
		Assert.Equal(2, back.AchievementsCollected[0].collected_index);
		Assert.Equal(4, back.CollectedCreatures[0].count);
		Assert.Equal(2, back.HomeIslandMapDiff.map_diff_data[0].map_tiles[0].rotation);
		// A single tuple compares the five top-level scalars at once.
		Assert.Equal((12.5f, 4, "Home", 20, 8), (back.Fuel, back.IslandId, back.HomeIslandTitle, back.MaxItemId, back.Reputation));
	}

	[Fact]
	public void FuelAtZeroLoadsAsZero()
	{
		// An empty message loads Fuel as 25 (see RuleTests), so this passes only if a zero Fuel is
		// written and read, not dropped as a default.
		Assert.Equal(0f, Wire.RoundTrip(new GameSaveData { Fuel = 0f }).Fuel);
	}
}
