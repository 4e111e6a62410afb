/*
 * Protobuf record pairing a dialogue template with a probability and a list of replacement
 * requirement options.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ProceduralDialogueTemplate {
	[ProtoMember(1)]
	public DialogueData DialogueDataTemplate;

	[ProtoMember(2)]
	public float Probability;

	[ProtoMember(3)]
	public List<int> ReplacementRequirementOptions;
}
