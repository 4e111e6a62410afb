using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Reads a SaveTransactionData, merging into value when one is passed. Fields may arrive in any
    /// order.
    /// </summary>
    private static SaveTransactionData Read(SaveTransactionData value, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the input or of the current sub-message, and
        // that ends the loop.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    // Each branch creates the instance before using it, so the first field of any
                    // kind brings the object into existence.
                    if(value == null)
                    {
                        value = new SaveTransactionData();
                        // The new instance is registered with the reader right after construction,
                        // before any of its fields are read.
                        ProtoReader.NoteObject(value, source);
                    }
                    List<SaveTransaction> tmp = value.SaveTransactions;
                    List<SaveTransaction> tmpList = tmp;
                    if (tmp == null)
                    {
                        tmp = new List<SaveTransaction>();
                    }
                    // Consecutive entries of this repeated field are consumed in one pass. If
                    // other fields come in between, this case runs again and the same list keeps
                    // growing, so wire order is kept.
                    int __fieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem and EndSubItem must pair. Between them the reader stops at
                        // the end of this element's bytes, which is what ends the nested Read's
                        // loop.
                        ProtoBuf.SubItemToken _token_ = ProtoReader.StartSubItem(source);
                        // Each element is read starting from null, so every entry is a new object.
                        // Read never returns null, so an empty sub-message still adds one default
                        // element.
                        SaveTransaction tmp0 = Read((SaveTransaction) null, source);
                        ProtoReader.EndSubItem(_token_, source);
                        tmp.Add(tmp0);
                    }
                    while(source.TryReadFieldHeader(__fieldNumber));
                    // An existing list is filled in place and never reassigned. The property is
                    // set only when a new list had to be created here. Reading into an object
                    // whose list already holds items appends to them.
                    if(!object.ReferenceEquals(tmpList, tmp))
                    {
                        value.SaveTransactions = tmp;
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
                    value.TransactionPacketId = source.ReadInt32();
                }
                break;
                // Unknown field numbers are skipped rather than rejected. The instance is still
                // created, so a message made only of unknown fields gives a default object.
                default:
                {
                    if(value == null)
                    {
                        value = new SaveTransactionData();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                }
                break;
            }
        }
        // An empty message yields a default instance. This method never returns null.
        if(value == null)
        {
            value = new SaveTransactionData();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the nested data, the send status and the attempt count. Fields holding their default
    /// are not written.
    /// </summary>
    private static void Write(TransactionPacketStatus value, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws rather than being written as
        // the base type.
        if (value.GetType() != typeof(TransactionPacketStatus))
            TypeModel.ThrowUnexpectedSubtype(typeof(TransactionPacketStatus), value.GetType());
        // Null nested data is omitted entirely. On read, the target's TransactionData is then left
        // as it was.
        SaveTransactionData tmp = value.TransactionData;
        if(tmp != null)
        {
            // Nested messages are length-delimited. The token from StartSubItem must reach
            // EndSubItem, which closes the length prefix.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        TransactionPacketSendStatus tmp0 = value.ActiveSendStatus;
        // Sending is 0 and is left out. Reading into a fresh object gives Sending back, but reading into
        // an existing object keeps its previous status.
        if(tmp0 != TransactionPacketSendStatus.Sending)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch(tmp0)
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
                default:
                    // Any value that is not one of the three named members throws instead of
                    // reaching the stream.
                    ProtoWriter.ThrowEnumException(dest, tmp0);
                break;
            }

        }
        int tmp1 = value.AttemptsToSend;
        // Zero is omitted. On read, an absent field leaves the target unchanged, so when merging,
        // a count of 0 cannot overwrite a nonzero one.
        if(tmp1 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            // The value is written as a varint: 0–127 take one byte, while a negative value is
            // sign-extended to 10 bytes.
            ProtoWriter.WriteInt32(tmp1, dest);
        }
    }
    /// <summary>
    /// Reads a TransactionPacketStatus, merging into value when given. Unknown enum numbers throw.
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
                    TransactionPacketStatus obj = value;
                    SaveTransactionData tmp = value.TransactionData;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The nested message is merged into the existing TransactionData when there is
                    // one, instead of replacing it.
                    SaveTransactionData _val = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(_val != null)
                    {
                        obj.TransactionData = _val;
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
                    TransactionPacketStatus obj = value;
                    int enumValue = source.ReadInt32();
                    // Wire numbers are mapped one by one. Only 0, 1 and 2 are accepted, and
                    // anything else throws, so these numbers must match the writer's casts.
                    switch(enumValue)
                    {
                        case 0:
                            obj.ActiveSendStatus = TransactionPacketSendStatus.Sending;
                        break;
                        case 1:
                            obj.ActiveSendStatus = TransactionPacketSendStatus.Sent;
                        break;
                        case 2:
                            obj.ActiveSendStatus = TransactionPacketSendStatus.Failed;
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
    /// Writes the status list as repeated field 1, one length-prefixed entry per element.
    /// </summary>
    private static void Write(TransactionPacketStatusList value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(TransactionPacketStatusList))
            TypeModel.ThrowUnexpectedSubtype(typeof(TransactionPacketStatusList), value.GetType());
        List<TransactionPacketStatus> tmp = value.TransactionStatuses;
        if(tmp != null)
        {
            // Each element becomes its own field-1 entry. An empty list writes nothing, exactly
            // like null, so a reader keeps whatever list it already had.
            foreach(object obj in tmp)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write((TransactionPacketStatus) obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads repeated field 1, appending to any list the target already holds.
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
                    List<TransactionPacketStatus> tmp = value.TransactionStatuses;
                    List<TransactionPacketStatus> tmpList = tmp;
                    if (tmp == null)
                    {
                        tmp = new List<TransactionPacketStatus>();
                    }
                    int __fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken _token_ = ProtoReader.StartSubItem(source);
                        TransactionPacketStatus tmp0 = Read((TransactionPacketStatus) null, source);
                        ProtoReader.EndSubItem(_token_, source);
                        tmp.Add(tmp0);
                    }
                    while(source.TryReadFieldHeader(__fieldNumber));
                    if(!object.ReferenceEquals(tmpList, tmp))
                    {
                        value.TransactionStatuses = tmp;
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
    /// Each of the three parts is optional and is written only when non-null, in field order 1 to
    /// 3.
    /// </summary>
    private static void Write(AllTransactionProto value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(AllTransactionProto))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllTransactionProto), value.GetType());
        ServerGameState tmp = value.gameState;
        if(tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        SaveTransactionData tmp0 = value.saveTransactionData;
        if(tmp0 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp0, dest);
            Write(tmp0, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GameSaveData tmp1 = value.gameSaveData;
        if(tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp1, dest);
            Write(tmp1, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }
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
                    // The part is merged into any existing gameState. Parts 2 and 3 below follow
                    // the same rule.
                    AllTransactionProto obj = value;
                    ServerGameState tmp = value.gameState;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ServerGameState _val = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(_val != null)
                    {
                        obj.gameState = _val;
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
                    AllTransactionProto obj = value;
                    SaveTransactionData tmp = value.saveTransactionData;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    SaveTransactionData _val = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(_val != null)
                    {
                        obj.saveTransactionData = _val;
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
                    AllTransactionProto obj = value;
                    GameSaveData tmp = value.gameSaveData;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    GameSaveData _val = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(_val != null)
                    {
                        obj.gameSaveData = _val;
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
    /// Writes the definitions as repeated field 1, followed by uid as field 2.
    /// </summary>
    private static void Write(BehaviourDefinitionList value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(BehaviourDefinitionList))
            TypeModel.ThrowUnexpectedSubtype(typeof(BehaviourDefinitionList), value.GetType());
        List<BehaviourDefinition> tmp = value.BehaviourDefinitions;
        if(tmp != null)
        {
            foreach(object obj in tmp)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write((BehaviourDefinition) obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // A uid of 0 is not written, and reading leaves the target's uid unchanged.
        int tmp0 = value.uid;
        if(tmp0 != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp0, dest);
        }
    }
    /// <summary>
    /// Reads a BehaviourDefinitionList. Definitions append to the existing list.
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
                    List<BehaviourDefinition> tmp = value.BehaviourDefinitions;
                    List<BehaviourDefinition> tmpList = tmp;
                    if (tmp == null)
                    {
                        tmp = new List<BehaviourDefinition>();
                    }
                    int __fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken _token_ = ProtoReader.StartSubItem(source);
                        BehaviourDefinition tmp0 = Read((BehaviourDefinition) null, source);
                        ProtoReader.EndSubItem(_token_, source);
                        tmp.Add(tmp0);
                    }
                    while(source.TryReadFieldHeader(__fieldNumber));
                    if(!object.ReferenceEquals(tmpList, tmp))
                    {
                        value.BehaviourDefinitions = tmp;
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
    /// Writes the type, then conditions as repeated field 2 and properties as repeated field 3.
    /// </summary>
    private static void Write(BehaviourDefinition value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(BehaviourDefinition))
            TypeModel.ThrowUnexpectedSubtype(typeof(BehaviourDefinition), value.GetType());
        // A BehaviourType of 0 is not written, so on read it stays at whatever the target held.
        int tmp = value.BehaviourType;
        if(tmp != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
        }
        List<DialogueCondition> tmp0 = value.BehaviourConditions;
        if(tmp0 != null)
        {
            foreach(object obj in tmp0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write((DialogueCondition) obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<GridItemProperty> tmp1 = value.BehaviourProperties;
        if(tmp1 != null)
        {
            foreach(object obj in tmp1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write((GridItemProperty) obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads a BehaviourDefinition. Conditions and properties each append to their existing lists.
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
                    BehaviourDefinition obj = value;
                    List<DialogueCondition> tmp = value.BehaviourConditions;
                    List<DialogueCondition> tmpList = tmp;
                    if (tmp == null)
                    {
                        tmp = new List<DialogueCondition>();
                    }
                    int __fieldNumber = source.FieldNumber;
                    do
                    {
                        List<DialogueCondition> __tmpList = tmp;
                        ProtoBuf.SubItemToken _token_ = ProtoReader.StartSubItem(source);
                        DialogueCondition tmp0 = Read((DialogueCondition) null, source);
                        ProtoReader.EndSubItem(_token_, source);
                        __tmpList.Add(tmp0);
                    }
                    while(source.TryReadFieldHeader(__fieldNumber));
                    if(!object.ReferenceEquals(tmpList, tmp))
                    {
                        obj.BehaviourConditions = tmp;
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
                    BehaviourDefinition obj = value;
                    List<GridItemProperty> tmp = value.BehaviourProperties;
                    List<GridItemProperty> tmpList = tmp;
                    if (tmp == null)
                    {
                        tmp = new List<GridItemProperty>();
                    }
                    int __fieldNumber = source.FieldNumber;
                    do
                    {
                        List<GridItemProperty> __tmpList = tmp;
                        ProtoBuf.SubItemToken _token_ = ProtoReader.StartSubItem(source);
                        GridItemProperty tmp0 = Read((GridItemProperty) null, source);
                        ProtoReader.EndSubItem(_token_, source);
                        __tmpList.Add(tmp0);
                    }
                    while(source.TryReadFieldHeader(__fieldNumber));
                    if(!object.ReferenceEquals(tmpList, tmp))
                    {
                        obj.BehaviourProperties = tmp;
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
    /// Writes the four CachedFriendData fields, skipping a zero id and null strings.
    /// </summary>
    private static void Write(CachedFriendData value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CachedFriendData))
            TypeModel.ThrowUnexpectedSubtype(typeof(CachedFriendData), value.GetType());
        long tmp = value.user_id;
        if(tmp != default(long))
        {
            // user_id is written as a varint. Zero is omitted, and negative ids take 10 bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(tmp, dest);
        }
        string tmp0 = value.facebook_id;
        // Only null is skipped. An empty string is written as a zero-length field and reads back
        // as empty, not null.
        if(tmp0 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(tmp0, dest);
        }
        string tmp1 = value.gamecenter_id;
        if(tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(tmp1, dest);
        }
        string tmp2 = value.image_url;
        if(tmp2 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(tmp2, dest);
        }
    }
    /// <summary>
    /// Reads a CachedFriendData. Absent strings keep the target's current values.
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
                    CachedFriendData obj = value;
                    string tmp = source.ReadString();
                    if(tmp != null)
                    {
                        obj.facebook_id = tmp;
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
                    CachedFriendData obj = value;
                    string tmp = source.ReadString();
                    if(tmp != null)
                    {
                        obj.gamecenter_id = tmp;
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
                    CachedFriendData obj = value;
                    string tmp = source.ReadString();
                    if(tmp != null)
                    {
                        obj.image_url = tmp;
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
    /// Writes each cached friend as its own field-1 entry.
    /// </summary>
    private static void Write(CachedFriendDataList value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CachedFriendDataList))
            TypeModel.ThrowUnexpectedSubtype(typeof(CachedFriendDataList), value.GetType());
        List<CachedFriendData> tmp = value.cached_friends;
        if(tmp != null)
        {
            foreach(object obj in tmp)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write((CachedFriendData) obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads the cached friend list, appending to any list already present.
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
                    List<CachedFriendData> tmp = value.cached_friends;
                    List<CachedFriendData> tmpList = tmp;
                    if (tmp == null)
                    {
                        tmp = new List<CachedFriendData>();
                    }
                    int __fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken _token_ = ProtoReader.StartSubItem(source);
                        CachedFriendData tmp0 = Read((CachedFriendData) null, source);
                        ProtoReader.EndSubItem(_token_, source);
                        tmp.Add(tmp0);
                    }
                    while(source.TryReadFieldHeader(__fieldNumber));
                    if(!object.ReferenceEquals(tmpList, tmp))
                    {
                        value.cached_friends = tmp;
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
    /// Writes the id and then every Position element unpacked.
    /// </summary>
    private static void Write(CourseObjectItem value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CourseObjectItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(CourseObjectItem), value.GetType());
        int tmp = value.id;
        if(tmp != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
        }
        float[] tmp0 = value.Position;
        if(tmp0 != null)
        {
            foreach(object obj in tmp0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
                // Every float gets its own field-2 header: one tag byte plus 4 data bytes. A
                // 3-element Position therefore costs 15 bytes.
                ProtoWriter.WriteSingle((float) obj, dest);
            }
        }
    }
    /// <summary>
    /// Reads a CourseObjectItem. Position accepts packed or unpacked floats and appends to the
    /// current array.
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
                    float[] tmp = value.Position;
                    float[] arr;
                    List<float> tmpList = new List<float>();
                    // Both float encodings are accepted: a length-delimited packed block, or one
                    // Fixed32 field per value. The writer only ever produces the second form.
                    if(source.WireType != WireType.String)
                    {
                        int __fieldNumber = source.FieldNumber;
                        do
                        {
                            tmpList.Add(source.ReadSingle());
                        }
                        while(source.TryReadFieldHeader(__fieldNumber));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // In a packed block, floats are taken until the block's bytes run out.
                        // Each one is 4 bytes, so a 12-byte block yields 3 values.
                        while(ProtoReader.HasSubValue(WireType.Fixed32, source))
                            tmpList.Add(source.ReadSingle());
                        ProtoReader.EndSubItem(token, source);
                    }
                    // Position is appended to, not replaced. Existing elements stay in front and
                    // the values just read follow them. With an old array of 2 and 3 floats read,
                    // the result has length 5, with the old values at 0–1 and the new ones at 2–4.
                    // Reading into an already filled object therefore grows the array on every
                    // call.
                    int oldLen = tmp == null ? 0 : tmp.Length;
                    arr = new float[oldLen + tmpList.Count];
                    if (oldLen != 0) tmp.CopyTo(arr, 0);
                    tmpList.CopyTo(arr, oldLen);
                    if(arr != null)
                    {
                        value.Position = arr;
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
    /// Writes the object items as repeated field 1, followed by Probability as a Fixed32 in field
    /// 2.
    /// </summary>
    private static void Write(CourseObjectBlock value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(CourseObjectBlock))
            TypeModel.ThrowUnexpectedSubtype(typeof(CourseObjectBlock), value.GetType());
        List<CourseObjectItem> tmp = value.ObjectItems;
        if(tmp != null)
        {
            foreach(object obj in tmp)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
                Write((CourseObjectItem) obj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        float tmp0 = value.Probability;
        // A zero probability is omitted. -0.0f compares equal to 0 and is omitted as well.
        if(tmp0 != default(float))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmp0, dest);
        }
    }
}
