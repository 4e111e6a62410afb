/*
 * One item tag with an id, a title_key and an adjective flag.
 */
using ProtoBuf;
[ProtoContract]
public class ItemTagDefinition
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string title_key;
	[ProtoMember(3)]
	public bool adjective;
}
