/*
 * Top of the for-sale hierarchy: each ForSaleObjectDefinitionSource holds
 * ForSaleObjectCategoryDefinition lists, which hold ForSaleDefinition entries, with building
 * availability data alongside.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class ForSaleItemDefinitions
{
    [ProtoMember(1)]
    public List<ForSaleObjectDefinitionSource> clothing_definition_sources;

    [ProtoMember(2)]
    public List<ForSaleObjectDefinitionSource> object_definition_sources;

    [ProtoMember(3)]
    public List<BuildingAvailabilityData> building_availability;
}
