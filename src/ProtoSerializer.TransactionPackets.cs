/*
 * Reads and writes protobuf messages for transaction packets, their send status, behaviour
 * definitions, cached friend records and course objects, with one static Write and one static Read
 * overload per type. Each Write first checks that the value's runtime type is exactly the declared
 * type. It then emits each member that is not null or zero, with that member's field number and
 * wire type, and nests child messages as length-prefixed sub-items written through the matching
 * overload. Each Read loops over field headers until the current message ends, merging into the
 * instance it was given or creating one when given null. Repeated fields append to any existing
 * list or array, and unknown field numbers are skipped, so every Read returns a non-null object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Merges a SaveTransactionData message into value, or into a new instance when value is null.
    /// Field 1 appends SaveTransaction items, field 2 overwrites the packet id, and any other field
    /// number is skipped.
    /// </summary>
    private static SaveTransactionData Read(SaveTransactionData value, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop; when
        // this runs inside a caller's StartSubItem, that end is the sub-item's length boundary,
        // not the end of the stream.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    // The target is created only when the first field arrives, and NoteObject
                    // registers it with the reader right after construction, before any child
                    // items are read.
                    if(value == null)
                    {
                        value = new SaveTransactionData();
                        ProtoReader.NoteObject(value, source);
                    }
                    // An existing list is appended to, not replaced: reading a message with three
                    // transactions into an object that already holds two leaves five.
                    List<SaveTransaction> saveTransactions = value.SaveTransactions;
                    List<SaveTransaction> oldSaveTransactions = saveTransactions;
                    if (saveTransactions == null)
                    {
                        saveTransactions = new List<SaveTransaction>();
                    }
                    // The current field number is kept so the loop below can take every directly
                    // following element of the same field in one pass.
                    int field = source.FieldNumber;
                    // Each element is its own length-prefixed sub-message. TryReadFieldHeader
                    // consumes the next header only when it carries this same field number, so any
                    // other header is left for the outer loop; elements separated by other fields
                    // are appended on a later pass through this case.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes every element a fresh instance, so list items are
                        // never merged into each other, and because Read never returns null, no
                        // null item is added.
                        SaveTransaction item = Read((SaveTransaction) null, source);
                        ProtoReader.EndSubItem(token, source);
                        saveTransactions.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    // The property is assigned only when a new list had to be created; otherwise
                    // the items were already added to the object's own list in place.
                    if(!object.ReferenceEquals(oldSaveTransactions, saveTransactions))
                    {
                        value.SaveTransactions = saveTransactions;
                    }
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new SaveTransactionData();
                        ProtoReader.NoteObject(value, source);
                    }
                    // If field 2 appears more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    value.TransactionPacketId = source.ReadInt32();
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new SaveTransactionData();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The default case also creates the target first, so a message holding only
                    // unknown fields still yields an instance with its constructed values.
                    source.SkipField();
                }
                break;
            }
        }
        // A message with no fields at all reaches this point with value still null, so a new
        // instance is made here and the method never returns null.
        if(value == null)
        {
            value = new SaveTransactionData();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a TransactionPacketStatus as up to three fields. value must not be null, because
    /// GetType is called on it before anything is written.
    /// </summary>
    private static void Write(TransactionPacketStatus value, ProtoWriter dest)
    {
        // Only the exact type passes; an instance of a derived type throws through
        // ThrowUnexpectedSubtype, because this writer emits only the fields listed below.
        if (value.GetType() != typeof(TransactionPacketStatus))
            TypeModel.ThrowUnexpectedSubtype(typeof(TransactionPacketStatus), value.GetType());
        SaveTransactionData transactionData = value.TransactionData;
        // A null TransactionData is left out entirely, and reading the message back then leaves
        // that property as the constructor set it.
        if(transactionData != null)
        {
            // The field 1 header with the length-delimited wire type is (1 << 3) | 2 = 10, one
            // byte. StartSubItem reserves the length prefix and EndSubItem fills it in, so the
            // three calls below must stay paired and in this order.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(transactionData, dest);
            Write(transactionData, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        TransactionPacketSendStatus activeSendStatus = value.ActiveSendStatus;
        // Sending is 0 and is left out. Reading into a fresh object gives Sending back, but reading into
        // an existing object keeps its previous status.
        if(activeSendStatus != TransactionPacketSendStatus.Sending)
        {
            // The field 2 varint header is (2 << 3) | 0 = 16. Sent goes out as 1 and Failed as 2,
            // the same numbers that Read maps back to the enum.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch(activeSendStatus)
            {
                case TransactionPacketSendStatus.Sending:
                    ProtoWriter.WriteInt32((int) TransactionPacketSendStatus.Sending, dest);
                break;
                case TransactionPacketSendStatus.Sent:
                    ProtoWriter.WriteInt32((int) TransactionPacketSendStatus.Sent, dest);
                break;
                case TransactionPacketSendStatus.Failed:
                    ProtoWriter.WriteInt32((int) TransactionPacketSendStatus.Failed, dest);
                break;
                // A value outside the named members, such as an int 7 cast to the enum, throws
                // through ThrowEnumException instead of being written.
                default:
                    ProtoWriter.ThrowEnumException(dest, activeSendStatus);
                break;
            }

        }
        // Zero attempts are omitted under the same default rule as the status. A negative count
        // would still be written, as a ten-byte varint, because WriteInt32 sign-extends negative
        // numbers.
        int attemptsToSend = value.AttemptsToSend;
        if(attemptsToSend != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(attemptsToSend, dest);
        }
    }
    /// <summary>
    /// Merges a TransactionPacketStatus message into value or into a new instance. Field 1 merges
    /// nested transaction data, field 2 maps a number to the send status, field 3 overwrites the
    /// attempt count, and other fields are skipped.
    /// </summary>
    private static TransactionPacketStatus Read(TransactionPacketStatus value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new TransactionPacketStatus();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The current TransactionData is passed in, so a repeated field 1 merges into
                    // the same object and appends its transactions rather than replacing them;
                    // when it is null, Read creates a new one.
                    SaveTransactionData transactionData = value.TransactionData;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    SaveTransactionData merged = Read(transactionData, source);
                    ProtoReader.EndSubItem(token, source);
                    if(merged != null)
                    {
                        value.TransactionData = merged;
                    }
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new TransactionPacketStatus();
                        ProtoReader.NoteObject(value, source);
                    }
                    int enumValue = source.ReadInt32();
                    // Numbers are mapped one by one: 0 is Sending, 1 Sent and 2 Failed. Any other
                    // number, such as 5, throws through the reader's ThrowEnumException, so the
                    // read stops instead of storing an unnamed status.
                    switch(enumValue)
                    {
                        case 0:
                            value.ActiveSendStatus = TransactionPacketSendStatus.Sending;
                        break;
                        case 1:
                            value.ActiveSendStatus = TransactionPacketSendStatus.Sent;
                        break;
                        case 2:
                            value.ActiveSendStatus = TransactionPacketSendStatus.Failed;
                        break;
                        default:
                            source.ThrowEnumException(typeof(TransactionPacketSendStatus), enumValue);
                        break;
                    }
                }
                break;
                case 3:
                {
                    if(value == null)
                    {
                        value = new TransactionPacketStatus();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The last occurrence of field 3 wins; nothing is added to an earlier count.
                    value.AttemptsToSend = source.ReadInt32();
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new TransactionPacketStatus();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new TransactionPacketStatus();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes each status as its own field 1 sub-message, in list order. A null list and an empty
    /// list both write nothing, so Read cannot tell them apart.
    /// </summary>
    private static void Write(TransactionPacketStatusList value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(TransactionPacketStatusList))
            TypeModel.ThrowUnexpectedSubtype(typeof(TransactionPacketStatusList), value.GetType());
        List<TransactionPacketStatus> transactionStatuses = value.TransactionStatuses;
        if(transactionStatuses != null)
        {
            foreach(TransactionPacketStatus obj in transactionStatuses)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads repeated field 1 into TransactionStatuses, appending to any list already present. Each
    /// element is read into a fresh TransactionPacketStatus, and unknown fields are skipped.
    /// </summary>
    private static TransactionPacketStatusList Read(TransactionPacketStatusList value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new TransactionPacketStatusList();
                        ProtoReader.NoteObject(value, source);
                    }
                    List<TransactionPacketStatus> transactionStatuses = value.TransactionStatuses;
                    List<TransactionPacketStatus> oldTransactionStatuses = transactionStatuses;
                    if (transactionStatuses == null)
                    {
                        transactionStatuses = new List<TransactionPacketStatus>();
                    }
                    // Same run-reading pattern as the other lists: consecutive field 1 headers are
                    // consumed here, and any other header goes back to the outer switch.
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        TransactionPacketStatus item = Read((TransactionPacketStatus) null, source);
                        ProtoReader.EndSubItem(token, source);
                        transactionStatuses.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    if(!object.ReferenceEquals(oldTransactionStatuses, transactionStatuses))
                    {
                        value.TransactionStatuses = transactionStatuses;
                    }
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new TransactionPacketStatusList();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new TransactionPacketStatusList();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes three optional sub-messages in the fixed order 1, 2, 3, and leaves out any member
    /// that is null. Each child is written by the overload for its own type.
    /// </summary>
    private static void Write(AllTransactionProto value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(AllTransactionProto))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllTransactionProto), value.GetType());
        ServerGameState gameState = value.gameState;
        if(gameState != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The token from StartSubItem is owned here and closed by EndSubItem after the child's
            // overload returns, which gives the child its length prefix.
            SubItemToken token = ProtoWriter.StartSubItem(gameState, dest);
            Write(gameState, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        SaveTransactionData saveTransactionData = value.saveTransactionData;
        if(saveTransactionData != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(saveTransactionData, dest);
            Write(saveTransactionData, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GameSaveData gameSaveData = value.gameSaveData;
        if(gameSaveData != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gameSaveData, dest);
            Write(gameSaveData, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }
    /// <summary>
    /// Merges up to three sub-messages into an AllTransactionProto. Fields may arrive in any order,
    /// and each one merges into whatever that member already holds.
    /// </summary>
    private static AllTransactionProto Read(AllTransactionProto value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new AllTransactionProto();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The existing gameState is handed to its reader, so a second field 1 updates
                    // the same object instead of discarding what the first one set.
                    ServerGameState gameState = value.gameState;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ServerGameState merged = Read(gameState, source);
                    ProtoReader.EndSubItem(token, source);
                    if(merged != null)
                    {
                        value.gameState = merged;
                    }
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new AllTransactionProto();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Same merge rule as field 1: repeated occurrences accumulate into one
                    // SaveTransactionData, whose transaction list keeps growing.
                    SaveTransactionData saveTransactionData = value.saveTransactionData;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    SaveTransactionData merged = Read(saveTransactionData, source);
                    ProtoReader.EndSubItem(token, source);
                    if(merged != null)
                    {
                        value.saveTransactionData = merged;
                    }
                }
                break;
                case 3:
                {
                    if(value == null)
                    {
                        value = new AllTransactionProto();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Same merge rule again for the save data; a null member gets a new instance
                    // from its reader.
                    GameSaveData gameSaveData = value.gameSaveData;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    GameSaveData merged = Read(gameSaveData, source);
                    ProtoReader.EndSubItem(token, source);
                    if(merged != null)
                    {
                        value.gameSaveData = merged;
                    }
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new AllTransactionProto();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new AllTransactionProto();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the definitions as repeated field 1 sub-messages, followed by uid as field 2 only
    /// when it is nonzero.
    /// </summary>
    private static void Write(BehaviourDefinitionList value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(BehaviourDefinitionList))
            TypeModel.ThrowUnexpectedSubtype(typeof(BehaviourDefinitionList), value.GetType());
        List<BehaviourDefinition> behaviourDefinitions = value.BehaviourDefinitions;
        if(behaviourDefinitions != null)
        {
            foreach(BehaviourDefinition obj in behaviourDefinitions)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // A uid of 0 is not written, and reading into a fresh object leaves the constructed value,
        // so the round trip keeps 0 only if the constructor sets it.
        int uid = value.uid;
        if(uid != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(uid, dest);
        }
    }
    /// <summary>
    /// Reads repeated field 1 into BehaviourDefinitions by appending, and field 2 into uid; unknown
    /// fields are skipped.
    /// </summary>
    private static BehaviourDefinitionList Read(BehaviourDefinitionList value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinitionList();
                        ProtoReader.NoteObject(value, source);
                    }
                    List<BehaviourDefinition> behaviourDefinitions = value.BehaviourDefinitions;
                    List<BehaviourDefinition> oldBehaviourDefinitions = behaviourDefinitions;
                    if (behaviourDefinitions == null)
                    {
                        behaviourDefinitions = new List<BehaviourDefinition>();
                    }
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        BehaviourDefinition item = Read((BehaviourDefinition) null, source);
                        ProtoReader.EndSubItem(token, source);
                        behaviourDefinitions.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    if(!object.ReferenceEquals(oldBehaviourDefinitions, behaviourDefinitions))
                    {
                        value.BehaviourDefinitions = behaviourDefinitions;
                    }
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinitionList();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The last occurrence of field 2 wins.
                    value.uid = source.ReadInt32();
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinitionList();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new BehaviourDefinitionList();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes BehaviourType as a varint in field 1 when nonzero, then each condition as a field 2
    /// sub-message and each property as a field 3 sub-message, in list order.
    /// </summary>
    private static void Write(BehaviourDefinition value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(BehaviourDefinition))
            TypeModel.ThrowUnexpectedSubtype(typeof(BehaviourDefinition), value.GetType());
        int behaviourType = value.BehaviourType;
        if(behaviourType != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(behaviourType, dest);
        }
        List<DialogueCondition> behaviourConditions = value.BehaviourConditions;
        if(behaviourConditions != null)
        {
            foreach(DialogueCondition obj in behaviourConditions)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<GridItemProperty> behaviourProperties = value.BehaviourProperties;
        if(behaviourProperties != null)
        {
            foreach(GridItemProperty obj in behaviourProperties)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads a BehaviourDefinition, with two lists that use the same append pattern. Because
    /// TryReadFieldHeader stops at a different field number, headers ordered 2, 3, 2 take three
    /// passes through the switch, yet every item still lands in its own list in arrival order.
    /// </summary>
    private static BehaviourDefinition Read(BehaviourDefinition value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The type number is stored as read; it is not checked against any set of
                    // allowed values.
                    value.BehaviourType = source.ReadInt32();
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    List<DialogueCondition> behaviourConditions = value.BehaviourConditions;
                    List<DialogueCondition> oldBehaviourConditions = behaviourConditions;
                    if (behaviourConditions == null)
                    {
                        behaviourConditions = new List<DialogueCondition>();
                    }
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DialogueCondition item = Read((DialogueCondition) null, source);
                        ProtoReader.EndSubItem(token, source);
                        behaviourConditions.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    if(!object.ReferenceEquals(oldBehaviourConditions, behaviourConditions))
                    {
                        value.BehaviourConditions = behaviourConditions;
                    }
                }
                break;
                case 3:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    List<GridItemProperty> behaviourProperties = value.BehaviourProperties;
                    List<GridItemProperty> oldBehaviourProperties = behaviourProperties;
                    if (behaviourProperties == null)
                    {
                        behaviourProperties = new List<GridItemProperty>();
                    }
                    // This run stops at the first header that is not field 3, and that header is
                    // handled by the outer loop on its next turn.
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        GridItemProperty item = Read((GridItemProperty) null, source);
                        ProtoReader.EndSubItem(token, source);
                        behaviourProperties.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    if(!object.ReferenceEquals(oldBehaviourProperties, behaviourProperties))
                    {
                        value.BehaviourProperties = behaviourProperties;
                    }
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new BehaviourDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new BehaviourDefinition();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes user_id as a varint in field 1, omitted when 0, then three strings as
    /// length-delimited fields 2 to 4, each omitted only when it is null.
    /// </summary>
    private static void Write(CachedFriendData value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CachedFriendData))
            TypeModel.ThrowUnexpectedSubtype(typeof(CachedFriendData), value.GetType());
        long userId = value.user_id;
        if(userId != default(long))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(userId, dest);
        }
        string facebookId = value.facebook_id;
        if(facebookId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(facebookId, dest);
        }
        string gamecenterId = value.gamecenter_id;
        if(gamecenterId != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(gamecenterId, dest);
        }
        string imageUrl = value.image_url;
        if(imageUrl != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(imageUrl, dest);
        }
    }
    /// <summary>
    /// Merges a CachedFriendData message into value or a new instance. Each string field replaces
    /// the stored value only when the reader returns non-null, and user_id is overwritten by the
    /// last field 1 seen.
    /// </summary>
    private static CachedFriendData Read(CachedFriendData value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new CachedFriendData();
                        ProtoReader.NoteObject(value, source);
                    }
                    // ReadInt64 matches the WriteInt64 used for field 1; reading the field as a
                    // 32-bit value would not cover ids above the int range.
                    value.user_id = source.ReadInt64();
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new CachedFriendData();
                        ProtoReader.NoteObject(value, source);
                    }
                    string facebookId = source.ReadString();
                    // The stored value is replaced only when the reader returns a string;
                    // otherwise the previous value of the property is kept.
                    if(facebookId != null)
                    {
                        value.facebook_id = facebookId;
                    }
                }
                break;
                case 3:
                {
                    if(value == null)
                    {
                        value = new CachedFriendData();
                        ProtoReader.NoteObject(value, source);
                    }
                    string gamecenterId = source.ReadString();
                    if(gamecenterId != null)
                    {
                        value.gamecenter_id = gamecenterId;
                    }
                }
                break;
                case 4:
                {
                    if(value == null)
                    {
                        value = new CachedFriendData();
                        ProtoReader.NoteObject(value, source);
                    }
                    string imageUrl = source.ReadString();
                    if(imageUrl != null)
                    {
                        value.image_url = imageUrl;
                    }
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new CachedFriendData();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new CachedFriendData();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes each cached friend as a field 1 sub-message in list order; a null or empty list
    /// writes nothing.
    /// </summary>
    private static void Write(CachedFriendDataList value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CachedFriendDataList))
            TypeModel.ThrowUnexpectedSubtype(typeof(CachedFriendDataList), value.GetType());
        List<CachedFriendData> cachedFriends = value.cached_friends;
        if(cachedFriends != null)
        {
            foreach(CachedFriendData obj in cachedFriends)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads repeated field 1 into cached_friends, appending to any existing list and reading each
    /// element into a fresh CachedFriendData.
    /// </summary>
    private static CachedFriendDataList Read(CachedFriendDataList value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new CachedFriendDataList();
                        ProtoReader.NoteObject(value, source);
                    }
                    List<CachedFriendData> cachedFriends = value.cached_friends;
                    List<CachedFriendData> oldCachedFriends = cachedFriends;
                    if (cachedFriends == null)
                    {
                        cachedFriends = new List<CachedFriendData>();
                    }
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        CachedFriendData item = Read((CachedFriendData) null, source);
                        ProtoReader.EndSubItem(token, source);
                        cachedFriends.Add(item);
                    }
                    while(source.TryReadFieldHeader(field));
                    if(!object.ReferenceEquals(oldCachedFriends, cachedFriends))
                    {
                        value.cached_friends = cachedFriends;
                    }
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new CachedFriendDataList();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new CachedFriendDataList();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes id as a varint in field 1 when nonzero, then Position unpacked, with every coordinate
    /// under its own field 2 header.
    /// </summary>
    private static void Write(CourseObjectItem value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CourseObjectItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(CourseObjectItem), value.GetType());
        int id = value.id;
        if(id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }
        float[] position = value.Position;
        if(position != null)
        {
            // Field 2 with the Fixed32 wire type has header (2 << 3) | 5 = 21, so a
            // three-coordinate position takes 3 × (1 + 4) = 15 bytes.
            foreach(float coordinate in position)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(coordinate, dest);
            }
        }
    }
    /// <summary>
    /// Reads a CourseObjectItem. Position is accepted both unpacked, as Write emits it, and packed,
    /// and newly read coordinates are added after any the object already holds.
    /// </summary>
    private static CourseObjectItem Read(CourseObjectItem value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(value == null)
                    {
                        value = new CourseObjectItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.id = source.ReadInt32();
                }
                break;
                case 2:
                {
                    if(value == null)
                    {
                        value = new CourseObjectItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    float[] position = value.Position;
                    float[] merged;
                    List<float> values = new List<float>();
                    // The wire type tells the two forms apart: Fixed32 means one float per header,
                    // while the length-delimited type means a packed block of 4-byte floats under
                    // a single header.
                    if(source.WireType != WireType.String)
                    {
                        // In the unpacked form, consecutive field 2 headers are consumed one float
                        // at a time until a different header appears.
                        int field = source.FieldNumber;
                        do
                        {
                            values.Add(source.ReadSingle());
                        }
                        while(source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // HasSubValue stays true while bytes remain in the packed block, and each
                        // ReadSingle takes 4 of them, so a 12-byte block yields three floats.
                        while(ProtoReader.HasSubValue(WireType.Fixed32, source))
                            values.Add(source.ReadSingle());
                        ProtoReader.EndSubItem(token, source);
                    }
                    // Arrays cannot grow, so a new one is built holding the old values followed by
                    // the new ones. With {1, 2} already present and {3} read, oldLen is 2 and the
                    // result is {1, 2, 3}.
                    int oldLen = position == null ? 0 : position.Length;
                    merged = new float[oldLen + values.Count];
                    if (oldLen != 0) position.CopyTo(merged, 0);
                    values.CopyTo(merged, oldLen);
                    if(merged != null)
                    {
                        value.Position = merged;
                    }
                }
                break;
                default:
                {
                    if(value == null)
                    {
                        value = new CourseObjectItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        if(value == null)
        {
            value = new CourseObjectItem();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes each CourseObjectItem as a field 1 sub-message in list order, then Probability as a
    /// fixed 4-byte float in field 2.
    /// </summary>
    private static void Write(CourseObjectBlock value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CourseObjectBlock))
            TypeModel.ThrowUnexpectedSubtype(typeof(CourseObjectBlock), value.GetType());
        List<CourseObjectItem> objectItems = value.ObjectItems;
        if(objectItems != null)
        {
            foreach(CourseObjectItem obj in objectItems)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        float probability = value.Probability;
        // Float comparison treats negative zero as equal to 0, so it is omitted as well. NaN
        // compares unequal to 0, so a NaN probability is written.
        if(probability != default(float))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(probability, dest);
        }
    }
}
