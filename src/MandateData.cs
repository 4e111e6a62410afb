/*
 * One mandate: title and description, ui_amount, float tuning_data, icon index and type, and a
 * list of costs.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class MandateData
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string title;
	[ProtoMember(3)]
	public string description;
	[ProtoMember(4)]
	public int ui_amount;
	[ProtoMember(5)]
	public float[] tuning_data;
	[ProtoMember(6)]
	public int icon_index;
	[ProtoMember(7)]
	public int icon_type;
	[ProtoMember(8)]
	public List<int> costs;
}
