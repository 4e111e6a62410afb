/*
 * Protobuf record grouping dialogue conditions and dialogue templates under an id; both lists
 * start empty instead of null.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ProceduralDialoguePool {
	[ProtoMember(1)]
	public string id;

	[ProtoMember(2)]
	public List<DialogueCondition> Conditions = new List<DialogueCondition>();

	[ProtoMember(3)]
	public List<ProceduralDialogueTemplate> DialogueTemplates = new List<ProceduralDialogueTemplate>();
}
