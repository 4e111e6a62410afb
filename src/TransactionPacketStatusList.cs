/*
 * Protobuf list of packet send statuses, empty rather than null when constructed.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class TransactionPacketStatusList {
	[ProtoMember(1)]
	public List<TransactionPacketStatus> TransactionStatuses = new List<TransactionPacketStatus>();
}
