/*
 * Writes a GameSaveData with two inventory collections, two crew members and two event keys to the
 * file named by the first argument. It then reads the file back through the same ProtoSerializer
 * and prints a summary of what it loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

// Saves a small game to PATH with ProtoSerializer, loads it back and prints what it read.
if (args.Length < 1)
{
	Console.Error.WriteLine("usage: dotnet run --project example -- PATH");
	return 2;
}

var save = new GameSaveData
{
	HomeIslandTitle = "Gull Rock",
	Fuel = 40.5f,
	InventoryData = new List<InventoryCollection>
	{
		new InventoryCollection { id = 1, items = new List<InventoryItem> { new InventoryItem { id = 1, item_type = 100 }, new InventoryItem { id = 2, item_type = 101 } } },
		new InventoryCollection { id = 2, items = new List<InventoryItem> { new InventoryItem { id = 3, item_type = 200 } } },
	},
	CrewData = new List<CharacterData> { new CharacterData { id = 1, name = "Ada", captain = true }, new CharacterData { id = 2, name = "Finn" } },
	EventKeyDictionary = new Dictionary<string, int> { ["tutorial_done"] = 1, ["storms_seen"] = 3 },
};

var model = new ProtoSerializer();
// File.Create overwrites an existing file, and the using block closes it so the read below sees
// the whole message.
using (FileStream file = File.Create(args[0])) { model.Serialize(file, save); }

GameSaveData loaded;
using (FileStream file = File.OpenRead(args[0])) { loaded = (GameSaveData)model.Deserialize(file, null, typeof(GameSaveData)); }

Console.WriteLine($"title: {loaded.HomeIslandTitle}");
Console.WriteLine($"crew: {loaded.CrewData.Count}");
// Sums the items across all collections: 2 + 1 = 3 for the data above.
Console.WriteLine($"inventory items: {loaded.InventoryData.Sum(c => c.items.Count)}");
Console.WriteLine($"fuel: {loaded.Fuel}");
Console.WriteLine($"event keys: {string.Join(", ", loaded.EventKeyDictionary.Select(e => e.Key + "=" + e.Value))}");
return 0;
