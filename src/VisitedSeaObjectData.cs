/*
 * Protobuf record counting visits to a sea object by id.
 */
using ProtoBuf;

[ProtoContract]
public class VisitedSeaObjectData {
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int nr_of_visits;
}
