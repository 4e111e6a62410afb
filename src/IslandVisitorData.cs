/*
 * One island visitor: name, type, dialogue sets and conditions, an avatar CharacterDefinition, map
 * position, skills, hire cost and currency, and required level. These entries are loaded as a list
 * through IslandVisitorDataContainer.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class IslandVisitorData
{
    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public string name;

    [ProtoMember(3)]
    public int VisitorType;

    [ProtoMember(4)]
    public List<DialogueSet> DialogueSets;

    [ProtoMember(5)]
    public List<DialogueCondition> DialogueConditions;

    [ProtoMember(6)]
    public CharacterDefinition AvatarDefinition;

    [ProtoMember(7)]
    public int MapPosition;

    [ProtoMember(8)]
    public List<int> Skills;

    [ProtoMember(9)]
    public int HireCost;

    [ProtoMember(10)]
    public int HireCurrency;

    [ProtoMember(11)]
    public int RequiredLevel;
}
