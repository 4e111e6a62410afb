/*
 * Encodes and decodes save-transaction records, and two containers that hold lists of them, in
 * protobuf wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write rejects
 * subclasses, then emits only non-default members under fixed field numbers; nested objects are
 * delegated to other Write/Read overloads of this class inside length-prefixed sub-items. Each
 * Read loops over field headers until the reader reports none, creates the instance lazily, and
 * merges into any existing state: repeated values are appended and existing sub-objects are passed
 * to their readers. Both containers store transactions as repeated field 1 and delegate each
 * element to the SaveTransaction pair, so field numbers on the write and read sides must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Encodes one SaveTransaction as protobuf fields 1-10. Default values (AddInventoryItem type, zero
	/// timestamp, zero checksum, null arrays and null sub-objects) are omitted entirely, so on read
	/// they keep whatever the constructor set.
	/// </summary>
	private static void Write(SaveTransaction instance, ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived instance would lose its extra members because
		// this method knows only the base fields.
		if (instance.GetType() != typeof(SaveTransaction))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SaveTransaction), instance.GetType());
		}
		SaveTransactionType transactionType = instance.TransactionType;
		if (transactionType != SaveTransactionType.AddInventoryItem)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			int typeValue = (int)transactionType;
			// The accepted range is 0 through ModifyInventoryCollection, so any cast value outside
			// the enum's numbering throws instead of being written as a raw number the reader
			// would reject.
			if (typeValue >= 0 && typeValue <= (int)SaveTransactionType.ModifyInventoryCollection)
			{
				ProtoWriter.WriteInt32(typeValue, writer);
			}
			else
			{
				ProtoWriter.ThrowEnumException(writer, transactionType);
			}
		}
		int timestamp = instance.timestamp;
		if (timestamp != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timestamp, writer);
		}
		int[] intArgs = instance.IntArgs;
		if (intArgs != null)
		{
			// Arrays are written unpacked, with one header per element, which the Read side
			// accepts alongside the packed form.
			for (int i = 0; i < intArgs.Length; i++)
			{
				int intArg = intArgs[i];
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(intArg, writer);
			}
		}
		float[] floatArgs = instance.FloatArgs;
		if (floatArgs != null)
		{
			for (int i = 0; i < floatArgs.Length; i++)
			{
				float floatArg = floatArgs[i];
				ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(floatArg, writer);
			}
		}
		string[] stringArgs = instance.StringArgs;
		if (stringArgs != null)
		{
			for (int i = 0; i < stringArgs.Length; i++)
			{
				string stringArg = stringArgs[i];
				// Null entries are dropped, so an array such as {"a", null, "b"} reads back as
				// {"a", "b"}, and indices after a null shift down by one.
				if (stringArg != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(stringArg, writer);
				}
			}
		}
		CharacterData charDataArg = instance.CharDataArg;
		if (charDataArg != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested write so the nested message gets its
			// length prefix; every Start needs its matching End with the same token.
			SubItemToken token = ProtoWriter.StartSubItem(charDataArg, writer);
			ProtoSerializer.Write(charDataArg, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		DialogueData dialogueDataArg = instance.DialogueDataArg;
		if (dialogueDataArg != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(dialogueDataArg, writer);
			ProtoSerializer.Write(dialogueDataArg, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		PhotoDataSaveState photoDataSaveStateArg = instance.PhotoDataSaveStateArg;
		if (photoDataSaveStateArg != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(photoDataSaveStateArg, writer);
			ProtoSerializer.Write(photoDataSaveStateArg, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		SerializedMapData serializedMapDataArg = instance.SerializedMapDataArg;
		if (serializedMapDataArg != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(serializedMapDataArg, writer);
			ProtoSerializer.Write(serializedMapDataArg, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// The checksum is written last as field 10; an actual checksum of 0 cannot be told apart
		// from "absent" and keeps the reader's default.
		int checksum = instance.checksum;
		if (checksum != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(checksum, writer);
		}
	}

	private static SaveTransaction Read(SaveTransaction instance, ProtoReader reader)
	{
		// Fallback used only if field 1 appears; when the field is missing, TransactionType keeps
		// whatever the constructor set.
		SaveTransactionType saveTransactionType = SaveTransactionType.AddInventoryItem;
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
		// fields may arrive in any order.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													// Unknown field numbers are skipped, so data written
													// with extra fields still loads; the instance is
													// still created so the object graph stays
													// registered.
													if (instance == null)
													{
														instance = new SaveTransaction();
														// NoteObject registers the new instance with the
														// reader right after construction, before any member
														// is filled.
														ProtoReader.NoteObject(instance, reader);
													}
													reader.SkipField();
												}
												else
												{
													if (instance == null)
													{
														instance = new SaveTransaction();
														ProtoReader.NoteObject(instance, reader);
													}
													instance.checksum = reader.ReadInt32();
												}
											}
											else
											{
												if (instance == null)
												{
													instance = new SaveTransaction();
													ProtoReader.NoteObject(instance, reader);
												}
												// The existing sub-object, if any, is handed to its
												// reader so that incoming fields merge into it
												// rather than replace it.
												SerializedMapData arg = instance.SerializedMapDataArg;
												SubItemToken token = ProtoReader.StartSubItem(reader);
												SerializedMapData serializedMapData = ProtoSerializer.Read(arg, reader);
												ProtoReader.EndSubItem(token, reader);
												// The result is assigned only when non-null, so an
												// existing value is never cleared by this step.
												if (serializedMapData != null)
												{
													instance.SerializedMapDataArg = serializedMapData;
												}
											}
										}
										else
										{
											if (instance == null)
											{
												instance = new SaveTransaction();
												ProtoReader.NoteObject(instance, reader);
											}
											PhotoDataSaveState photoDataSaveStateArg = instance.PhotoDataSaveStateArg;
											SubItemToken token = ProtoReader.StartSubItem(reader);
											PhotoDataSaveState photoDataSaveState = ProtoSerializer.Read(photoDataSaveStateArg, reader);
											ProtoReader.EndSubItem(token, reader);
											if (photoDataSaveState != null)
											{
												instance.PhotoDataSaveStateArg = photoDataSaveState;
											}
										}
									}
									else
									{
										if (instance == null)
										{
											instance = new SaveTransaction();
											ProtoReader.NoteObject(instance, reader);
										}
										DialogueData dialogueDataArg = instance.DialogueDataArg;
										SubItemToken token = ProtoReader.StartSubItem(reader);
										DialogueData dialogueData = ProtoSerializer.Read(dialogueDataArg, reader);
										ProtoReader.EndSubItem(token, reader);
										if (dialogueData != null)
										{
											instance.DialogueDataArg = dialogueData;
										}
									}
								}
								else
								{
									if (instance == null)
									{
										instance = new SaveTransaction();
										ProtoReader.NoteObject(instance, reader);
									}
									CharacterData charDataArg = instance.CharDataArg;
									SubItemToken token = ProtoReader.StartSubItem(reader);
									CharacterData characterData = ProtoSerializer.Read(charDataArg, reader);
									ProtoReader.EndSubItem(token, reader);
									if (characterData != null)
									{
										instance.CharDataArg = characterData;
									}
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new SaveTransaction();
									ProtoReader.NoteObject(instance, reader);
								}
								string[] stringArgs = instance.StringArgs;
								List<string> values = new List<string>();
								// Strings are read only in the unpacked form: TryReadFieldHeader
								// keeps consuming while the next header repeats field 5, gathering
								// a run of consecutive values in one pass.
								int fieldNumber = reader.FieldNumber;
								do
								{
									values.Add(reader.ReadString());
								}
								while (reader.TryReadFieldHeader(fieldNumber));
								int oldLength;
								if (stringArgs == null)
								{
									oldLength = 0;
								}
								else
								{
									oldLength = stringArgs.Length;
								}
								// New values are appended after any existing ones; for example, an
								// existing {"x"} plus a run of "a", "b" gives {"x", "a", "b"}, and
								// a second run of field 5 later in the stream appends again.
								string[] merged = new string[oldLength + values.Count];
								if (oldLength != 0)
								{
									stringArgs.CopyTo(merged, 0);
								}
								values.CopyTo(merged, oldLength);
								if (merged != null)
								{
									instance.StringArgs = merged;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new SaveTransaction();
								ProtoReader.NoteObject(instance, reader);
							}
							float[] floatArgs = instance.FloatArgs;
							List<float> values = new List<float>();
							int fieldNumber;
							// Floats may arrive packed (one length-delimited block of Fixed32
							// values) or unpacked (one header per value); both are collected into
							// the same list.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
								{
									values.Add(reader.ReadSingle());
								}
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								fieldNumber = reader.FieldNumber;
								do
								{
									values.Add(reader.ReadSingle());
								}
								while (reader.TryReadFieldHeader(fieldNumber));
							}
							int oldLength;
							if (floatArgs == null)
							{
								oldLength = 0;
							}
							else
							{
								oldLength = floatArgs.Length;
							}
							// Same append rule as the other arrays: old elements first, then the
							// values read here.
							float[] merged = new float[oldLength + values.Count];
							if (oldLength != 0)
							{
								floatArgs.CopyTo(merged, 0);
							}
							values.CopyTo(merged, oldLength);
							if (merged != null)
							{
								instance.FloatArgs = merged;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new SaveTransaction();
							ProtoReader.NoteObject(instance, reader);
						}
						int[] intArgs = instance.IntArgs;
						List<int> values = new List<int>();
						int fieldNumber;
						// Integers accept the packed form too, reading Variant values until the
						// block ends; the writer itself always emits the unpacked form.
						if (reader.WireType == WireType.String)
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								values.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token, reader);
						}
						else
						{
							fieldNumber = reader.FieldNumber;
							do
							{
								values.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						int oldLength;
						if (intArgs == null)
						{
							oldLength = 0;
						}
						else
						{
							oldLength = intArgs.Length;
						}
						// Merging example: existing IntArgs {7} followed by values 3 and 4 in the
						// stream yields {7, 3, 4}.
						int[] merged = new int[oldLength + values.Count];
						if (oldLength != 0)
						{
							intArgs.CopyTo(merged, 0);
						}
						values.CopyTo(merged, oldLength);
						if (merged != null)
						{
							instance.IntArgs = merged;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new SaveTransaction();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.timestamp = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new SaveTransaction();
					ProtoReader.NoteObject(instance, reader);
				}
				int rawType = reader.ReadInt32();
				// The range check mirrors the writer, so a value outside 0 through
				// ModifyInventoryCollection raises an enum exception instead of storing an
				// undefined member.
				if (rawType >= 0 && rawType <= (int)SaveTransactionType.ModifyInventoryCollection)
				{
					saveTransactionType = (SaveTransactionType)rawType;
				}
				else
				{
					reader.ThrowEnumException(typeof(SaveTransactionType), rawType);
				}
				instance.TransactionType = saveTransactionType;
			}
		}
		// An empty message still yields a fresh default instance, so callers never receive null
		// from this method.
		if (instance == null)
		{
			instance = new SaveTransaction();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	private static void Write(SaveTransactionQueue instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(SaveTransactionQueue))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SaveTransactionQueue), instance.GetType());
		}
		// Every list element becomes its own field 1 sub-message; a null list writes nothing, so
		// an empty list and a null list produce the same bytes.
		List<SaveTransaction> saveTransactions = instance.SaveTransactions;
		if (saveTransactions != null)
		{
			for (int i = 0; i < saveTransactions.Count; i++)
			{
				SaveTransaction saveTransaction = saveTransactions[i];
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// Each transaction is wrapped in a length-prefixed sub-item so the reader can find
				// where one ends and the next begins.
				SubItemToken token = ProtoWriter.StartSubItem(saveTransaction, writer);
				ProtoSerializer.Write(saveTransaction, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	private static SaveTransactionQueue Read(SaveTransactionQueue instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (instance == null)
				{
					instance = new SaveTransactionQueue();
					ProtoReader.NoteObject(instance, reader);
				}
				reader.SkipField();
			}
			else
			{
				if (instance == null)
				{
					instance = new SaveTransactionQueue();
					ProtoReader.NoteObject(instance, reader);
				}
				// An existing list is reused and appended to; a new list is created only when the
				// instance had none.
				List<SaveTransaction> saveTransactions = instance.SaveTransactions;
				List<SaveTransaction> oldSaveTransactions = saveTransactions;
				if (saveTransactions == null)
				{
					saveTransactions = new List<SaveTransaction>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element is read with a null target, so every transaction in the stream
					// becomes a new object rather than merging into an earlier one.
					SaveTransaction item = ProtoSerializer.Read((SaveTransaction)null, reader);
					ProtoReader.EndSubItem(token, reader);
					saveTransactions.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// The property is reassigned only when a new list was created; when the existing
				// list was reused it already holds the added items.
				List<SaveTransaction> newSaveTransactions = (oldSaveTransactions != saveTransactions) ? saveTransactions : null;
				if (newSaveTransactions != null)
				{
					instance.SaveTransactions = newSaveTransactions;
				}
			}
		}
		// As with SaveTransaction, a message with no fields still yields an empty queue rather
		// than null.
		if (instance == null)
		{
			instance = new SaveTransactionQueue();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	private static void Write(SaveTransactionData instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(SaveTransactionData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SaveTransactionData), instance.GetType());
		}
		// Transactions use the same field 1 layout as the queue, so both containers encode their
		// lists identically.
		List<SaveTransaction> saveTransactions = instance.SaveTransactions;
		if (saveTransactions != null)
		{
			for (int i = 0; i < saveTransactions.Count; i++)
			{
				SaveTransaction saveTransaction = saveTransactions[i];
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(saveTransaction, writer);
				ProtoSerializer.Write(saveTransaction, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int transactionPacketId = instance.TransactionPacketId;
		// The packet id is omitted when 0, so a reader sees 0 and "not set" the same way.
		if (transactionPacketId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(transactionPacketId, writer);
		}
	}
}
