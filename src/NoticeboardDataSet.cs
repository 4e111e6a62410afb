/*
 * Holds all NoticeData entries; the list exists from construction.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class NoticeboardDataSet
{
	[ProtoMember(1)]
	public List<NoticeData> all_notices = new List<NoticeData>();
}
