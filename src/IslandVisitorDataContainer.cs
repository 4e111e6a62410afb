/*
 * Root message wrapping the list of IslandVisitorData entries.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class IslandVisitorDataContainer
{
	[ProtoMember(1)]
	public List<IslandVisitorData> IslandVisitors;
}
