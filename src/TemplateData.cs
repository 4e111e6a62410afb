/*
 * Protobuf record pairing an int id with a template string.
 */
using ProtoBuf;

[ProtoContract]
public class TemplateData {
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string template;
}
