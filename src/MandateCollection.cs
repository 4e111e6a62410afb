/*
 * Groups MandateData entries under one string id in a single message.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class MandateCollection
{
	[ProtoMember(1)]
	public string id;
	[ProtoMember(2)]
	public List<MandateData> mandates;
}
