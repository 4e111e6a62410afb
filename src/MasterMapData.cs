/*
 * Full map state: a list of SerializedMapData sections plus max_uid and per-object property,
 * dialogue, condition and behaviour lists.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class MasterMapData
{
	[ProtoMember(1)]
	public List<SerializedMapData> map_data;
	[ProtoMember(2)]
	public int max_uid;
	[ProtoMember(3)]
	public List<GridItemPropertyList> object_property_list;
	[ProtoMember(4)]
	public List<DialoguePropertyList> dialogue_property_list;
	[ProtoMember(5)]
	public List<ConditionsPropertyList> condition_property_list;
	[ProtoMember(6)]
	public List<BehaviourDefinitionList> behaviour_definition_list;
}
