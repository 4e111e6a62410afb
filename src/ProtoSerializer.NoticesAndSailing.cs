using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	private static void Write(NoticeData obj, ProtoWriter writer)
	{
		// Exact-type check: a subclass instance would lose its extra members here, so it is
		// rejected instead of being written as the base type.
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
			// Wire numbers are fixed by this switch and not by the enum's underlying values, so
			// reordering the C# enum leaves the stream format unchanged. A new member needs a case
			// here and in Read, otherwise writing it throws.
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
		if (obj.time_created != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			// time_created is a plain 32-bit varint, not zigzag, so negative values take 10 bytes
			// on the wire.
			ProtoWriter.WriteInt32(obj.time_created, writer);
		}
		if (obj.item_id != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.item_id, writer);
		}
	}

	/// <summary>
	/// obj may be null or an existing instance to merge into. Fields present in the stream
	/// overwrite it, and absent fields are left as they are. The result is never null.
	/// </summary>
	private static NoticeData Read(NoticeData obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the stream or the current sub-item, which ends
		// the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The instance is created only on the first field and registered with NoteObject
				// before any member is set, so the reader's object tracking sees it as early as
				// possible.
				if (obj == null)
				{
					NoticeData noticeData = new NoticeData();
					ProtoReader.NoteObject(noticeData, reader);
					obj = noticeData;
				}
				obj.text = reader.ReadString();
				continue;
			case 2:
				if (obj == null)
				{
					NoticeData noticeData2 = new NoticeData();
					ProtoReader.NoteObject(noticeData2, reader);
					obj = noticeData2;
				}
				obj.image_url = reader.ReadString();
				continue;
			case 3:
				if (obj == null)
				{
					NoticeData noticeData3 = new NoticeData();
					ProtoReader.NoteObject(noticeData3, reader);
					obj = noticeData3;
				}
				obj.link_url = reader.ReadString();
				continue;
			case 4:
				{
					if (obj == null)
					{
						NoticeData noticeData4 = new NoticeData();
						ProtoReader.NoteObject(noticeData4, reader);
						obj = noticeData4;
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The current dialogue_data is passed in, so a second field 4 in the stream
					// merges into the same object instead of replacing it. The field is assigned
					// only when the read result is non-null.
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
						NoticeData noticeData5 = new NoticeData();
						ProtoReader.NoteObject(noticeData5, reader);
						obj = noticeData5;
					}
					int value = reader.ReadInt32();
					NoticeData.NoticeType noticeType;
					// This mapping must stay the exact inverse of the one in Write. Any number
					// outside 0–6 throws rather than being stored.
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
					NoticeData noticeData6 = new NoticeData();
					ProtoReader.NoteObject(noticeData6, reader);
					obj = noticeData6;
				}
				obj.thumbnail_url = reader.ReadString();
				continue;
			case 7:
				if (obj == null)
				{
					NoticeData noticeData7 = new NoticeData();
					ProtoReader.NoteObject(noticeData7, reader);
					obj = noticeData7;
				}
				obj.short_text = reader.ReadString();
				continue;
			case 8:
				if (obj == null)
				{
					NoticeData noticeData8 = new NoticeData();
					ProtoReader.NoteObject(noticeData8, reader);
					obj = noticeData8;
				}
				obj.time_created = reader.ReadInt32();
				continue;
			case 9:
				if (obj == null)
				{
					NoticeData noticeData9 = new NoticeData();
					ProtoReader.NoteObject(noticeData9, reader);
					obj = noticeData9;
				}
				obj.item_id = reader.ReadInt32();
				continue;
			}
			// Field numbers outside 1–9 land here and are skipped, which lets newer streams with
			// extra fields still load.
			if (obj == null)
			{
				NoticeData noticeData10 = new NoticeData();
				ProtoReader.NoteObject(noticeData10, reader);
				obj = noticeData10;
			}
			reader.SkipField();
		}
		// An empty message, for example a zero-length sub-item, still yields a fresh instance
		// instead of null.
		if (obj == null)
		{
			NoticeData noticeData11 = new NoticeData();
			ProtoReader.NoteObject(noticeData11, reader);
			obj = noticeData11;
		}
		return obj;
	}

	private static void Write(NoticeboardDataSet obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(NoticeboardDataSet))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NoticeboardDataSet), obj.GetType());
		}
		// Entries must be non-null, because Write reads GetType() on each one before writing any
		// field.
		if (obj.all_notices != null)
		{
			using (List<NoticeData>.Enumerator enumerator = obj.all_notices.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NoticeData noticeData = enumerator.Current;
					// Each notice gets its own field-1 header and a length-prefixed body. Repeated
					// messages cannot be packed.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(noticeData, writer);
					ProtoSerializer.Write(noticeData, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	private static NoticeboardDataSet Read(NoticeboardDataSet obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			if (reader.FieldNumber != 1)
			{
				if (obj == null)
				{
					NoticeboardDataSet noticeboardDataSet = new NoticeboardDataSet();
					ProtoReader.NoteObject(noticeboardDataSet, reader);
					obj = noticeboardDataSet;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					NoticeboardDataSet noticeboardDataSet2 = new NoticeboardDataSet();
					ProtoReader.NoteObject(noticeboardDataSet2, reader);
					obj = noticeboardDataSet2;
				}
				List<NoticeData> allNotices = obj.all_notices;
				List<NoticeData> oldAllNotices = allNotices;
				// The read appends to the list already on obj when there is one. list2 keeps the
				// original reference so the list is assigned back only when a new one had to be
				// created.
				if (allNotices == null)
				{
					allNotices = new List<NoticeData>();
				}
				int fieldNumber = reader.FieldNumber;
				// TryReadFieldHeader consumes every directly following field-1 entry in this one
				// loop. A later, separated run of field 1 re-enters here and keeps appending.
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each entry is read with a null target, so it is always a fresh, non-null
					// NoticeData, even for an empty sub-message.
					NoticeData data = ProtoSerializer.Read((NoticeData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					allNotices.Add(data);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				List<NoticeData> list3;
				if (oldAllNotices == allNotices)
				{
					list3 = null;
				}
				else
				{
					list3 = allNotices;
				}
				if (list3 != null)
				{
					obj.all_notices = list3;
				}
			}
		}
		if (obj == null)
		{
			NoticeboardDataSet noticeboardDataSet3 = new NoticeboardDataSet();
			ProtoReader.NoteObject(noticeboardDataSet3, reader);
			obj = noticeboardDataSet3;
		}
		return obj;
	}

	private static void Write(SailingPathAsset obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SailingPathAsset))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SailingPathAsset), obj.GetType());
		}
		// Zero ids, null prefab and false flags are omitted. Absent fields fall back to what the
		// new object holds.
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
					SailingPathAsset sailingPathAsset = new SailingPathAsset();
					ProtoReader.NoteObject(sailingPathAsset, reader);
					obj = sailingPathAsset;
				}
				obj.id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					SailingPathAsset sailingPathAsset2 = new SailingPathAsset();
					ProtoReader.NoteObject(sailingPathAsset2, reader);
					obj = sailingPathAsset2;
				}
				obj.prefab = reader.ReadString();
				break;
			case 3:
				if (obj == null)
				{
					SailingPathAsset sailingPathAsset3 = new SailingPathAsset();
					ProtoReader.NoteObject(sailingPathAsset3, reader);
					obj = sailingPathAsset3;
				}
				obj.stick_to_surface = reader.ReadBoolean();
				break;
			case 4:
				if (obj == null)
				{
					SailingPathAsset sailingPathAsset4 = new SailingPathAsset();
					ProtoReader.NoteObject(sailingPathAsset4, reader);
					obj = sailingPathAsset4;
				}
				obj.align_to_surface = reader.ReadBoolean();
				break;
			default:
				if (obj == null)
				{
					SailingPathAsset sailingPathAsset5 = new SailingPathAsset();
					ProtoReader.NoteObject(sailingPathAsset5, reader);
					obj = sailingPathAsset5;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SailingPathAsset sailingPathAsset6 = new SailingPathAsset();
			ProtoReader.NoteObject(sailingPathAsset6, reader);
			obj = sailingPathAsset6;
		}
		return obj;
	}

	private static void Write(Vec3Data obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Vec3Data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Vec3Data), obj.GetType());
		}
		// A component is written only when it compares unequal to 0f. -0f compares equal and is
		// dropped, while NaN is unequal and is written. Each written component costs a header plus
		// 4 fixed bytes.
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
					Vec3Data vec3Data = new Vec3Data();
					ProtoReader.NoteObject(vec3Data, reader);
					obj = vec3Data;
				}
				obj.x = reader.ReadSingle();
				break;
			case 2:
				if (obj == null)
				{
					Vec3Data vec3Data2 = new Vec3Data();
					ProtoReader.NoteObject(vec3Data2, reader);
					obj = vec3Data2;
				}
				obj.y = reader.ReadSingle();
				break;
			case 3:
				if (obj == null)
				{
					Vec3Data vec3Data3 = new Vec3Data();
					ProtoReader.NoteObject(vec3Data3, reader);
					obj = vec3Data3;
				}
				obj.z = reader.ReadSingle();
				break;
			default:
				if (obj == null)
				{
					Vec3Data vec3Data4 = new Vec3Data();
					ProtoReader.NoteObject(vec3Data4, reader);
					obj = vec3Data4;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			Vec3Data vec3Data5 = new Vec3Data();
			ProtoReader.NoteObject(vec3Data5, reader);
			obj = vec3Data5;
		}
		return obj;
	}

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
					SailingPath sailingPath = new SailingPath();
					ProtoReader.NoteObject(sailingPath, reader);
					obj = sailingPath;
				}
				obj.start_island = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					SailingPath sailingPath2 = new SailingPath();
					ProtoReader.NoteObject(sailingPath2, reader);
					obj = sailingPath2;
				}
				obj.end_island = reader.ReadInt32();
				break;
			case 3:
				{
					if (obj == null)
					{
						SailingPath sailingPath3 = new SailingPath();
						ProtoReader.NoteObject(sailingPath3, reader);
						obj = sailingPath3;
					}
					// points follows the same append rule as the notice list: existing entries are
					// kept and the read ones are added after them.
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
						// A null target means each point is a new Vec3Data, never a shared or null
						// entry.
						Vec3Data data = ProtoSerializer.Read((Vec3Data)null, reader);
						ProtoReader.EndSubItem(token, reader);
						points.Add(data);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					List<Vec3Data> list3;
					if (oldPoints == points)
					{
						list3 = null;
					}
					else
					{
						list3 = points;
					}
					if (list3 != null)
					{
						obj.points = list3;
					}
					break;
				}
			default:
				if (obj == null)
				{
					SailingPath sailingPath5 = new SailingPath();
					ProtoReader.NoteObject(sailingPath5, reader);
					obj = sailingPath5;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SailingPath sailingPath6 = new SailingPath();
			ProtoReader.NoteObject(sailingPath6, reader);
			obj = sailingPath6;
		}
		return obj;
	}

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
					AllSailingPathData allSailingPathData = new AllSailingPathData();
					ProtoReader.NoteObject(allSailingPathData, reader);
					obj = allSailingPathData;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					AllSailingPathData allSailingPathData2 = new AllSailingPathData();
					ProtoReader.NoteObject(allSailingPathData2, reader);
					obj = allSailingPathData2;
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
					SailingPath data = ProtoSerializer.Read((SailingPath)null, reader);
					ProtoReader.EndSubItem(token, reader);
					sailingPaths.Add(data);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				List<SailingPath> list3;
				if (oldSailingPaths == sailingPaths)
				{
					list3 = null;
				}
				else
				{
					list3 = sailingPaths;
				}
				if (list3 != null)
				{
					obj.sailing_paths = list3;
				}
			}
		}
		if (obj == null)
		{
			AllSailingPathData allSailingPathData3 = new AllSailingPathData();
			ProtoReader.NoteObject(allSailingPathData3, reader);
			obj = allSailingPathData3;
		}
		return obj;
	}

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
		// pos is written unpacked, with one field-3 header and 4 bytes per element. An empty array
		// writes nothing, so it is absent on read.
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
				float value2 = scale[i];
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(value2, writer);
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
					SmallSeaObject smallSeaObject = new SmallSeaObject();
					ProtoReader.NoteObject(smallSeaObject, reader);
					obj = smallSeaObject;
				}
				obj.id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					SmallSeaObject smallSeaObject2 = new SmallSeaObject();
					ProtoReader.NoteObject(smallSeaObject2, reader);
					obj = smallSeaObject2;
				}
				obj.asset_id = reader.ReadInt32();
				break;
			case 3:
				{
					if (obj == null)
					{
						SmallSeaObject smallSeaObject3 = new SmallSeaObject();
						ProtoReader.NoteObject(smallSeaObject3, reader);
						obj = smallSeaObject3;
					}
					float[] pos = obj.pos;
					List<float> values = new List<float>();
					// Packed (one length-delimited block of 4-byte floats) and unpacked (one
					// header per float) encodings are both accepted here. The writer emits only
					// the unpacked form, so this matters only for streams produced by other
					// writers.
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
						// HasSubValue stops at the end of the packed block. EndSubItem then checks
						// that the block was consumed exactly.
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					// Read values are appended to any existing array instead of replacing it. For
					// example, an existing pos of length 3 plus 3 floats read gives a new array of
					// 6. Separate runs of field 3 with other fields between them also concatenate.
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
					SmallSeaObject smallSeaObject5 = new SmallSeaObject();
					ProtoReader.NoteObject(smallSeaObject5, reader);
					obj = smallSeaObject5;
				}
				obj.rotation = reader.ReadSingle();
				break;
			case 5:
				{
					if (obj == null)
					{
						SmallSeaObject smallSeaObject6 = new SmallSeaObject();
						ProtoReader.NoteObject(smallSeaObject6, reader);
						obj = smallSeaObject6;
					}
					// Same append rule as pos: the existing scale values come first and the newly
					// read floats follow.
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
					int num5 = (scale == null) ? 0 : scale.Length;
					float[] merged = new float[num5 + values.Count];
					if (num5 != 0)
					{
						scale.CopyTo(merged, 0);
					}
					values.CopyTo(merged, num5);
					obj.scale = merged;
					break;
				}
			default:
				if (obj == null)
				{
					SmallSeaObject smallSeaObject8 = new SmallSeaObject();
					ProtoReader.NoteObject(smallSeaObject8, reader);
					obj = smallSeaObject8;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SmallSeaObject smallSeaObject9 = new SmallSeaObject();
			ProtoReader.NoteObject(smallSeaObject9, reader);
			obj = smallSeaObject9;
		}
		return obj;
	}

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
		// user_id is a 64-bit varint. A negative id encodes as 10 bytes, and so does any negative
		// value written through WriteInt32 here.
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
					SocialIslandFriendData socialIslandFriendData = new SocialIslandFriendData();
					ProtoReader.NoteObject(socialIslandFriendData, reader);
					obj = socialIslandFriendData;
				}
				obj.island_id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					SocialIslandFriendData socialIslandFriendData2 = new SocialIslandFriendData();
					ProtoReader.NoteObject(socialIslandFriendData2, reader);
					obj = socialIslandFriendData2;
				}
				obj.user_id = reader.ReadInt64();
				break;
			case 3:
				if (obj == null)
				{
					SocialIslandFriendData socialIslandFriendData3 = new SocialIslandFriendData();
					ProtoReader.NoteObject(socialIslandFriendData3, reader);
					obj = socialIslandFriendData3;
				}
				obj.arrival_wait_expire = reader.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					SocialIslandFriendData socialIslandFriendData4 = new SocialIslandFriendData();
					ProtoReader.NoteObject(socialIslandFriendData4, reader);
					obj = socialIslandFriendData4;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SocialIslandFriendData socialIslandFriendData5 = new SocialIslandFriendData();
			ProtoReader.NoteObject(socialIslandFriendData5, reader);
			obj = socialIslandFriendData5;
		}
		return obj;
	}
}
