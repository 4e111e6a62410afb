/*
 * Protobuf records of unlocked crafting output asset ids grouped by category index, with a wrapper
 * holding the category list.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class UnlockedCraftingCategoryData {
	[ProtoMember(1)]
    public int index;

	[ProtoMember(2)]
	public List<int> outputs;	// asset ids
}

[ProtoContract]
public class UnlockedCraftingRecipesData {
	[ProtoMember(1)]
	public List<UnlockedCraftingCategoryData> categories;
}
