/*
 * One typed property on a grid item: a string id and prop_type, with int_values and string_value
 * slots for its data.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class GridItemProperty
{
	[ProtoMember(1)]
	public string id;
	[ProtoMember(2)]
	public int prop_type;
	[ProtoMember(3)]
	public List<int> int_values;
	[ProtoMember(4)]
	public string string_value;
}
