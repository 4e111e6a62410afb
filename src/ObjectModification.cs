/*
 * One saved object modification, kept in the GameSaveData island and sailing modification lists.
 */
using ProtoBuf;
[ProtoContract]
public class ObjectModification
{
	/// <summary>
	/// IsRequired on every member makes the scalar fields write even when zero.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public int id;
	[ProtoMember(2, IsRequired = true)]
	public int island_id;
	[ProtoMember(3, IsRequired = true)]
	public int uid;
	[ProtoMember(4, IsRequired = true)]
	public int time_created;
	[ProtoMember(5, IsRequired = true)]
	public int time_expire;
	[ProtoMember(6, IsRequired = true)]
	public int[] data_array;
	[ProtoMember(7, IsRequired = true)]
	public int modification_type;
}
