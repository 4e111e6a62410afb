/*
 * Hand-written protobuf-net serializers for notices and a noticeboard list, sailing path assets,
 * 3D points, paths and path collections, small sea objects and friend island entries. Each type
 * has a Write that emits its non-default fields under fixed field numbers, and a Read that
 * consumes field headers until the current message ends, filling in a passed instance or one it
 * creates. Nested and repeated messages are framed with StartSubItem and EndSubItem, and each
 * container calls the element type's own Read or Write, so the collection readers depend on the
 * element readers. Each Read creates its object on the first field it meets, registers it at once
 * with NoteObject, and returns a fresh instance even when the message holds no fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes a notice as fields 1 to 9. Null strings, zero integers and TextOnly are skipped, so a
	/// notice with all default values writes zero bytes. The caller must already have written this
	/// message's header and started its sub-item, as the noticeboard writer does. obj must be
	/// non-null because GetType is called on it.
	/// </summary>
	private static void Write(NoticeData obj, ProtoWriter writer)
	{
		// The exact-type check rejects derived types, because this writer has field numbers only
		// for NoticeData's own members and anything a subclass adds would be silently left out.
		if (obj.GetType() != typeof(NoticeData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NoticeData), obj.GetType());
		}
		if (obj.text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(obj.text, writer);
		}
		if (obj.image_url != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(obj.image_url, writer);
		}
		if (obj.link_url != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(obj.link_url, writer);
		}
		if (obj.dialogue_data != null)
		{
			// dialogue_data is nested as a length-delimited message. The DialogueData overload
			// writes its body between StartSubItem and EndSubItem, and those two calls frame it
			// with its length.
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(obj.dialogue_data, writer);
			ProtoSerializer.Write(obj.dialogue_data, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// TextOnly is the zero value on the wire and is never written. When field 5 is absent, the
		// reader leaves noticeType as the freshly constructed object holds it.
		if (obj.noticeType != NoticeData.NoticeType.TextOnly)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			// Each member maps by name to a fixed wire number from 0 to 6, so the wire format does
			// not depend on the enum's numeric values. Any value that is not one of the seven
			// named members falls to the default branch and throws through ThrowEnumException.
			switch (obj.noticeType)
			{
			case NoticeData.NoticeType.TextOnly:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case NoticeData.NoticeType.ImageOnly:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case NoticeData.NoticeType.ImageWithCaption:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case NoticeData.NoticeType.ItemWithCaption:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case NoticeData.NoticeType.TextOnlyWithQuest:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case NoticeData.NoticeType.ImageOnlyWithQuest:
				ProtoWriter.WriteInt32(5, writer);
				break;
			case NoticeData.NoticeType.ImageWithCaptionWithQuest:
				ProtoWriter.WriteInt32(6, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, obj.noticeType);
				break;
			}
		}
		if (obj.thumbnail_url != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(obj.thumbnail_url, writer);
		}
		if (obj.short_text != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(obj.short_text, writer);
		}
		// time_created and item_id are signed Variant int32s, and 0 means absent. A real value of
		// 0 therefore reads back as whatever the receiving object already holds.
		if (obj.time_created != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.time_created, writer);
		}
		if (obj.item_id != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.item_id, writer);
		}
	}

	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0, which marks the end of the enclosing sub-item
	/// or stream. A later field overwrites an earlier one with the same number, and any field that
	/// is absent keeps the value obj already had, so passing an existing instance merges into it.
	/// </summary>
	private static NoticeData Read(NoticeData obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// This lazy-creation block repeats in every case. NoteObject registers the new
				// instance with the reader immediately after construction, before any field or
				// nested message is read into it.
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.text = reader.ReadString();
				continue;
			case 2:
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.image_url = reader.ReadString();
				continue;
			case 3:
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.link_url = reader.ReadString();
				continue;
			case 4:
				{
					if (obj == null)
					{
						obj = new NoticeData();
						ProtoReader.NoteObject(obj, reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The existing dialogue_data is passed in, so a repeated field 4 merges into
					// the same nested object instead of replacing it. Only a non-null result is
					// assigned.
					DialogueData dialogueData = ProtoSerializer.Read(obj.dialogue_data, reader);
					ProtoReader.EndSubItem(token, reader);
					if (dialogueData != null)
					{
						obj.dialogue_data = dialogueData;
					}
					continue;
				}
			case 5:
				{
					if (obj == null)
					{
						obj = new NoticeData();
						ProtoReader.NoteObject(obj, reader);
					}
					int value = reader.ReadInt32();
					NoticeData.NoticeType noticeType;
					// This is the inverse of the write switch: for example, wire value 3 becomes
					// ItemWithCaption. An unknown value goes to ThrowEnumException. If that call
					// ever returned, the continue would skip the assignment and noticeType would
					// keep its previous value.
					switch (value)
					{
					case 0:
						noticeType = NoticeData.NoticeType.TextOnly;
						break;
					case 1:
						noticeType = NoticeData.NoticeType.ImageOnly;
						break;
					case 2:
						noticeType = NoticeData.NoticeType.ImageWithCaption;
						break;
					case 3:
						noticeType = NoticeData.NoticeType.ItemWithCaption;
						break;
					case 4:
						noticeType = NoticeData.NoticeType.TextOnlyWithQuest;
						break;
					case 5:
						noticeType = NoticeData.NoticeType.ImageOnlyWithQuest;
						break;
					case 6:
						noticeType = NoticeData.NoticeType.ImageWithCaptionWithQuest;
						break;
					default:
						reader.ThrowEnumException(typeof(NoticeData.NoticeType), value);
						continue;
					}
					obj.noticeType = noticeType;
					continue;
				}
			case 6:
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.thumbnail_url = reader.ReadString();
				continue;
			case 7:
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.short_text = reader.ReadString();
				continue;
			case 8:
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.time_created = reader.ReadInt32();
				continue;
			case 9:
				if (obj == null)
				{
					obj = new NoticeData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.item_id = reader.ReadInt32();
				continue;
			}
			// Only field numbers with no case reach this point, because every known case ends in
			// continue. Unknown fields are skipped and discarded, so a notice read and written
			// again loses them.
			if (obj == null)
			{
				obj = new NoticeData();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		// An empty message, such as a default notice written as zero bytes, still yields a new
		// instance rather than null. A passed-in obj is returned even when no fields arrive.
		if (obj == null)
		{
			obj = new NoticeData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes each notice as a repeated field 1, one length-delimited entry per element, in list
	/// order. A null list and an empty list both write nothing, so the reader cannot tell them
	/// apart.
	/// </summary>
	private static void Write(NoticeboardDataSet obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(NoticeboardDataSet))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NoticeboardDataSet), obj.GetType());
		}
		if (obj.all_notices != null)
		{
			using (List<NoticeData>.Enumerator enumerator = obj.all_notices.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NoticeData noticeData = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(noticeData, writer);
					ProtoSerializer.Write(noticeData, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Field 1 is the only field handled. Every other field is skipped, but it still causes an
	/// instance to be created.
	/// </summary>
	private static NoticeboardDataSet Read(NoticeboardDataSet obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			if (reader.FieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new NoticeboardDataSet();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					obj = new NoticeboardDataSet();
					ProtoReader.NoteObject(obj, reader);
				}
				List<NoticeData> allNotices = obj.all_notices;
				List<NoticeData> oldAllNotices = allNotices;
				// The read appends to the list already on obj when there is one. oldAllNotices keeps
				// the original reference so the list is assigned back only when a new one had to be
				// created.
				if (allNotices == null)
				{
					allNotices = new List<NoticeData>();
				}
				// The do/while consumes the element whose header the outer loop has just read.
				// TryReadFieldHeader then continues only while the next header is field 1 again.
				// If the run is broken by another field, the outer loop later resumes and appends
				// to the same list, because it was stored on obj after the first run.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element is read starting from null, so every entry becomes a new
					// NoticeData and is never merged into an entry already in the list.
					NoticeData data = ProtoSerializer.Read((NoticeData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					allNotices.Add(data);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				List<NoticeData> newAllNotices;
				if (oldAllNotices == allNotices)
				{
					newAllNotices = null;
				}
				else
				{
					newAllNotices = allNotices;
				}
				if (newAllNotices != null)
				{
					obj.all_notices = newAllNotices;
				}
			}
		}
		if (obj == null)
		{
			obj = new NoticeboardDataSet();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes id and prefab, plus the two flags. A false boolean is omitted, so only true flags
	/// appear on the wire.
	/// </summary>
	private static void Write(SailingPathAsset obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SailingPathAsset))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SailingPathAsset), obj.GetType());
		}
		if (obj.id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.id, writer);
		}
		if (obj.prefab != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(obj.prefab, writer);
		}
		if (obj.stick_to_surface)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(obj.stick_to_surface, writer);
		}
		if (obj.align_to_surface)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(obj.align_to_surface, writer);
		}
	}

	/// <summary>
	/// Uses the same lazy-create pattern as the notice reader, but with break. Unknown fields go to
	/// the default branch and are skipped.
	/// </summary>
	private static SailingPathAsset Read(SailingPathAsset obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					obj = new SailingPathAsset();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new SailingPathAsset();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.prefab = reader.ReadString();
				break;
			case 3:
				if (obj == null)
				{
					obj = new SailingPathAsset();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.stick_to_surface = reader.ReadBoolean();
				break;
			case 4:
				if (obj == null)
				{
					obj = new SailingPathAsset();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.align_to_surface = reader.ReadBoolean();
				break;
			default:
				if (obj == null)
				{
					obj = new SailingPathAsset();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new SailingPathAsset();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes each component as a 4-byte Fixed32 float and omits any component equal to 0f. Because
	/// -0f == 0f in C#, a negative zero is also omitted and reads back as whatever the receiving
	/// object holds. NaN is not equal to 0f, so NaN is written.
	/// </summary>
	private static void Write(Vec3Data obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Vec3Data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Vec3Data), obj.GetType());
		}
		if (obj.x != 0f)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(obj.x, writer);
		}
		if (obj.y != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(obj.y, writer);
		}
		if (obj.z != 0f)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(obj.z, writer);
		}
	}

	/// <summary>
	/// A component that is absent from the message keeps the value held by the passed obj or by the
	/// newly constructed one.
	/// </summary>
	private static Vec3Data Read(Vec3Data obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					obj = new Vec3Data();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.x = reader.ReadSingle();
				break;
			case 2:
				if (obj == null)
				{
					obj = new Vec3Data();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.y = reader.ReadSingle();
				break;
			case 3:
				if (obj == null)
				{
					obj = new Vec3Data();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.z = reader.ReadSingle();
				break;
			default:
				if (obj == null)
				{
					obj = new Vec3Data();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new Vec3Data();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// The writer emits both island ids before the points, but the reader accepts the fields in any
	/// order. Each point is a repeated field 3 sub-message written by the Vec3Data overload.
	/// </summary>
	private static void Write(SailingPath obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SailingPath))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SailingPath), obj.GetType());
		}
		if (obj.start_island != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.start_island, writer);
		}
		if (obj.end_island != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.end_island, writer);
		}
		if (obj.points != null)
		{
			using (List<Vec3Data>.Enumerator enumerator = obj.points.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Vec3Data vec3Data = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(vec3Data, writer);
					ProtoSerializer.Write(vec3Data, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	private static SailingPath Read(SailingPath obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					obj = new SailingPath();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.start_island = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new SailingPath();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.end_island = reader.ReadInt32();
				break;
			case 3:
				{
					if (obj == null)
					{
						obj = new SailingPath();
						ProtoReader.NoteObject(obj, reader);
					}
					// Same append-or-create pattern as all_notices: points are added to any list
					// already on obj, and a new list is stored only when obj had none. A run of
					// field 3 entries is gathered in one pass by TryReadFieldHeader.
					List<Vec3Data> points = obj.points;
					List<Vec3Data> oldPoints = points;
					if (points == null)
					{
						points = new List<Vec3Data>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each point is read from null into a new Vec3Data, so a point that was
						// written as zero bytes (all components 0f) still becomes a list entry.
						Vec3Data data = ProtoSerializer.Read((Vec3Data)null, reader);
						ProtoReader.EndSubItem(token, reader);
						points.Add(data);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					List<Vec3Data> newPoints;
					if (oldPoints == points)
					{
						newPoints = null;
					}
					else
					{
						newPoints = points;
					}
					if (newPoints != null)
					{
						obj.points = newPoints;
					}
					break;
				}
			default:
				if (obj == null)
				{
					obj = new SailingPath();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new SailingPath();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Top of a three-level nesting: collection, then path, then point. Each level is framed by its
	/// own sub-item, so every path and every point carries its own length prefix.
	/// </summary>
	private static void Write(AllSailingPathData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AllSailingPathData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AllSailingPathData), obj.GetType());
		}
		if (obj.sailing_paths != null)
		{
			using (List<SailingPath>.Enumerator enumerator = obj.sailing_paths.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SailingPath sailingPath = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(sailingPath, writer);
					ProtoSerializer.Write(sailingPath, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	private static AllSailingPathData Read(AllSailingPathData obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			if (reader.FieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new AllSailingPathData();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					obj = new AllSailingPathData();
					ProtoReader.NoteObject(obj, reader);
				}
				List<SailingPath> sailingPaths = obj.sailing_paths;
				List<SailingPath> oldSailingPaths = sailingPaths;
				if (sailingPaths == null)
				{
					sailingPaths = new List<SailingPath>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each path is read from null and fully built, points included, by the
					// SailingPath reader before it is appended.
					SailingPath data = ProtoSerializer.Read((SailingPath)null, reader);
					ProtoReader.EndSubItem(token, reader);
					sailingPaths.Add(data);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				List<SailingPath> newSailingPaths;
				if (oldSailingPaths == sailingPaths)
				{
					newSailingPaths = null;
				}
				else
				{
					newSailingPaths = sailingPaths;
				}
				if (newSailingPaths != null)
				{
					obj.sailing_paths = newSailingPaths;
				}
			}
		}
		if (obj == null)
		{
			obj = new AllSailingPathData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// pos and scale are written unpacked, meaning each float gets its own Fixed32 header. For
	/// example, a three-element pos produces three 5-byte entries: a 1-byte header for field 3
	/// followed by 4 bytes of float. A null array and an empty array both write nothing.
	/// </summary>
	private static void Write(SmallSeaObject obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SmallSeaObject))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SmallSeaObject), obj.GetType());
		}
		if (obj.id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.id, writer);
		}
		if (obj.asset_id != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.asset_id, writer);
		}
		if (obj.pos != null)
		{
			float[] pos = obj.pos;
			for (int i = 0; i < pos.Length; i++)
			{
				float value = pos[i];
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(value, writer);
			}
		}
		// A rotation of exactly 0f, or -0f, is omitted and is not sent.
		if (obj.rotation != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(obj.rotation, writer);
		}
		if (obj.scale != null)
		{
			float[] scale = obj.scale;
			for (int i = 0; i < scale.Length; i++)
			{
				float axisScale = scale[i];
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(axisScale, writer);
			}
		}
	}

	private static SmallSeaObject Read(SmallSeaObject obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					obj = new SmallSeaObject();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new SmallSeaObject();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.asset_id = reader.ReadInt32();
				break;
			case 3:
				{
					if (obj == null)
					{
						obj = new SmallSeaObject();
						ProtoReader.NoteObject(obj, reader);
					}
					// Accepts both encodings. In the unpacked form, each float has its own header
					// and consecutive ones are gathered through TryReadFieldHeader. In the packed
					// form, one String-wire block is read until HasSubValue reports no more
					// Fixed32 values. Data from either kind of writer therefore loads.
					float[] pos = obj.pos;
					List<float> values = new List<float>();
					if (reader.WireType != WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							values.Add(reader.ReadSingle());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					// The values are appended to the existing array rather than replacing it. For
					// example, if pos already holds two floats and a run of three arrives, the new
					// array has 5 elements in that order. Every run allocates a new array, so runs
					// separated by other fields are concatenated.
					int oldLength = (pos == null) ? 0 : pos.Length;
					float[] merged = new float[oldLength + values.Count];
					if (oldLength != 0)
					{
						pos.CopyTo(merged, 0);
					}
					values.CopyTo(merged, oldLength);
					obj.pos = merged;
					break;
				}
			case 4:
				if (obj == null)
				{
					obj = new SmallSeaObject();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.rotation = reader.ReadSingle();
				break;
			case 5:
				{
					if (obj == null)
					{
						obj = new SmallSeaObject();
						ProtoReader.NoteObject(obj, reader);
					}
					// scale is read exactly like pos: unpacked or packed input, appended to any
					// existing array.
					float[] scale = obj.scale;
					List<float> values = new List<float>();
					if (reader.WireType != WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							values.Add(reader.ReadSingle());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					int oldLength = (scale == null) ? 0 : scale.Length;
					float[] merged = new float[oldLength + values.Count];
					if (oldLength != 0)
					{
						scale.CopyTo(merged, 0);
					}
					values.CopyTo(merged, oldLength);
					obj.scale = merged;
					break;
				}
			default:
				if (obj == null)
				{
					obj = new SmallSeaObject();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new SmallSeaObject();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes island_id and arrival_wait_expire as Variant int32 and user_id as a Variant int64.
	/// Each is skipped when it is zero.
	/// </summary>
	private static void Write(SocialIslandFriendData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SocialIslandFriendData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SocialIslandFriendData), obj.GetType());
		}
		if (obj.island_id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.island_id, writer);
		}
		if (obj.user_id != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(obj.user_id, writer);
		}
		if (obj.arrival_wait_expire != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.arrival_wait_expire, writer);
		}
	}

	/// <summary>
	/// Reads the three fields in any order, and a repeated field overwrites the earlier value.
	/// user_id is read with ReadInt64 so that values beyond the int32 range survive.
	/// </summary>
	private static SocialIslandFriendData Read(SocialIslandFriendData obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					obj = new SocialIslandFriendData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.island_id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new SocialIslandFriendData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.user_id = reader.ReadInt64();
				break;
			case 3:
				if (obj == null)
				{
					obj = new SocialIslandFriendData();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.arrival_wait_expire = reader.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					obj = new SocialIslandFriendData();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new SocialIslandFriendData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}
