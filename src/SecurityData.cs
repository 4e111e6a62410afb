/*
 * Protobuf record holding a string-to-string map of hashes.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class SecurityData {
	[ProtoMember(1)]
	public Dictionary<string, string> char1_hashes;
}
