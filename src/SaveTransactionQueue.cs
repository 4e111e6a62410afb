/*
 * Protobuf wrapper for a list of save transactions, with no packet id.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class SaveTransactionQueue {
	[ProtoMember(1)]
	public List<SaveTransaction> SaveTransactions;
}
