/*
 * Tracks one transaction packet's send status and attempt count; a new instance starts as Sending
 * with zero attempts.
 */
using ProtoBuf;

public enum TransactionPacketSendStatus {
	Sending,
	Sent,
	Failed
}

[ProtoContract]
public class TransactionPacketStatus {
	[ProtoMember(1)]
	public SaveTransactionData TransactionData;
	
	[ProtoMember(2)]
	public TransactionPacketSendStatus ActiveSendStatus = TransactionPacketSendStatus.Sending;

	[ProtoMember( 3 ) ]
	public int AttemptsToSend = 0;
}
