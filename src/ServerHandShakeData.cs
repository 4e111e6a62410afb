/*
 * Protobuf record holding handshake items as a string-to-string map.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class ServerHandShakeData {
	[ProtoMember(1)]
    public Dictionary<string, string> handshake_items;
}
