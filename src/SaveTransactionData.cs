/*
 * Protobuf packet of save transactions tagged with a packet id.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class SaveTransactionData {
	[ProtoMember(1)]
	public List<SaveTransaction> SaveTransactions;

	[ProtoMember(2)]
	public int TransactionPacketId;
}
