/*
 * Protobuf record of a player's active dialogues and selected quest id; the dialogue list starts
 * empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class PlayerDialogueData {
	[ProtoMember(1)]
	public List<DialogueData> ActiveDialogue = new List<DialogueData>();
	[ProtoMember(2)]
	public int SelectedQuestId;
}
