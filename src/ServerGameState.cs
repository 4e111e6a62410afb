/*
 * Protobuf record pairing user identifiers and a save version with the game save data.
 */
using System;

[ProtoBuf.ProtoContract]
public class ServerGameState
{
    [ProtoBuf.ProtoMember(1)]
    public String game_center_id;
    [ProtoBuf.ProtoMember(2)]
    public int save_version;
    [ProtoBuf.ProtoMember(3)]
    public String user_name;
    [ProtoBuf.ProtoMember(4)]
    public GameSaveData score_json;
}
