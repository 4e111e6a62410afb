/*
 * Serializes DialogueData and its nested DialogueCondition and DialogueTarget records to and from
 * the protobuf wire format using protobuf-net's ProtoWriter and ProtoReader. Each Write overload
 * emits fields in ascending field-number order and omits zero, false and null values. Each
 * collection element is written under its own field header. Nested records are framed by
 * StartSubItem and EndSubItem around a recursive Write call. Each Read overload loops over field
 * headers until the current message or sub-item ends, creates its instance lazily, merges fields
 * into any instance it was given, and skips unknown field numbers. Repeated integer fields are
 * read in both unpacked and packed form.
 */
using System.Collections.Generic;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes every populated field of value in field-number order, from 1 to 25. value must be
  /// non-null, because GetType is called on it first. Default values (0, false, null) produce no
  /// bytes, so on read they are absent and the target instance keeps whatever it already held.
  /// </summary>
  private static void Write(DialogueData value, ProtoBuf.ProtoWriter writer)
  {
    // Exact-type check: an instance of a subclass is rejected by ThrowUnexpectedSubtype instead of
    // being written as though it were a plain DialogueData.
    if (value.GetType() != typeof (DialogueData))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (DialogueData), value.GetType());
    if (value.Conditions != null)
    {
      // Each condition becomes its own field-1 entry, so a list of three conditions produces three
      // headers. An empty list writes nothing, exactly like a null list.
      foreach (DialogueCondition condition in value.Conditions)
      {
        // WireType.String is the length-delimited wire type that nested messages use.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        // StartSubItem opens the length-prefixed frame for the nested message and EndSubItem
        // closes it. The token must be handed back, and the nested Write must run between the two
        // calls.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(condition, writer);
        Write(condition, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Zero is treated as the default and omitted. A missing field 2 therefore leaves
    // DialogueRequirement untouched when read.
    if (value.DialogueRequirement != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.DialogueRequirement, writer);
    }
    if (value.DialogueRequirementData != null)
    {
      // Integer lists are written unpacked, with one Variant header per element. For example, [7,
      // 9] becomes header 3, 7, header 3, 9. The matching Read case accepts this form and the
      // packed form.
      foreach (int requirement in value.DialogueRequirementData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(requirement, writer);
      }
    }
    if (value.DialogueRequirementStringData != null)
    {
      // String lists also get one length-delimited field-4 entry per element. Protobuf has no
      // packed form for strings.
      foreach (string requirementStringDatum in value.DialogueRequirementStringData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(requirementStringDatum, writer);
      }
    }
    // Same omit-when-zero rule as field 2.
    if (value.DialogueResult != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.DialogueResult, writer);
    }
    if (value.DialogueResultData != null)
    {
      foreach (int result in value.DialogueResultData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
    }
    if (value.DialogueResultStringData != null)
    {
      foreach (string resultStringDatum in value.DialogueResultStringData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(resultStringDatum, writer);
      }
    }
    // MissionClass follows the same omit-when-zero rule.
    if (value.MissionClass != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.MissionClass, writer);
    }
    if (value.IntroText != null)
    {
      // Fields 9 to 14 are all string lists written one entry per element, in the order the list
      // enumerates them. Read appends them in that same order.
      foreach (string introText in value.IntroText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(introText, writer);
      }
    }
    if (value.RepeatIntroText != null)
    {
      foreach (string repeatIntroText in value.RepeatIntroText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(repeatIntroText, writer);
      }
    }
    if (value.SuccessText != null)
    {
      foreach (string successText in value.SuccessText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(successText, writer);
      }
    }
    if (value.RepeatSuccessText != null)
    {
      foreach (string repeatSuccessText in value.RepeatSuccessText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(repeatSuccessText, writer);
      }
    }
    if (value.RequestRejectedText != null)
    {
      foreach (string requestRejectedText in value.RequestRejectedText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(requestRejectedText, writer);
      }
    }
    if (value.RequestNotMetText != null)
    {
      foreach (string requestNotMetText in value.RequestNotMetText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(requestNotMetText, writer);
      }
    }
    // time_expire is written as a signed 32-bit varint like the other integer fields and is
    // skipped when zero.
    if (value.time_expire != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.time_expire, writer);
    }
    // SourceObject is a single nested DialogueTarget framed like the conditions. Its Read case
    // merges into an existing SourceObject rather than replacing it.
    if (value.SourceObject != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value.SourceObject, writer);
      Write(value.SourceObject, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    if (value.TargetObjects != null)
    {
      // Each target becomes a separate field-17 sub-message. On read, each one becomes a new
      // DialogueTarget appended to the list.
      foreach (DialogueTarget targetObject in value.TargetObjects)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(targetObject, writer);
        Write(targetObject, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    if (value.xp != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.xp, writer);
    }
    if (value.Emotion != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.Emotion, writer);
    }
    // Booleans are written only when true, so false and absent read back the same.
    if (value.RewardGiven)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value.RewardGiven, writer);
    }
    if (value.Accepted)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(value.Accepted, writer);
    }
    if (value.id != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.id, writer);
    }
    if (value.time_added != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.time_added, writer);
    }
    if (value.priority != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value.priority, writer);
    }
    // CharName is the last field. Returning when it is null ends the message without a field-25
    // entry.
    if (value.CharName == null)
      return;
    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
    ProtoBuf.ProtoWriter.WriteString(value.CharName, writer);
  }

  /// <summary>
  /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the stream or of the
  /// enclosing sub-item, and merges them into value. A null value is replaced by a new DialogueData
  /// at the first field, or at the end if there were no fields, so the result is never null.
  /// NoteObject registers each newly created instance with the reader.
  /// </summary>
  private static DialogueData Read(DialogueData value, ProtoBuf.ProtoReader reader)
  {
    int field;
    // Field headers can arrive in any order and may repeat. Each case consumes exactly its own
    // payload and returns to this loop.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // Lazy creation: the instance is built only once some field, even an unknown one, is
          // seen.
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<DialogueCondition> oldConditions;
          // Merge rule for repeated fields: an existing list is appended to in place, and only a
          // freshly created list has to be assigned back to the property.
          List<DialogueCondition> conditions = oldConditions = value.Conditions;
          if (oldConditions == null)
            conditions = new List<DialogueCondition>();
          // The field number is captured so that TryReadFieldHeader consumes the next header only
          // when it repeats this field. Consecutive entries are gathered in one loop. A later,
          // non-adjacent entry goes back through the switch and is appended on a second pass.
          int conditionsField = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each nested condition is read into a new instance (null is passed) inside its own
            // sub-item frame.
            DialogueCondition condition = Read((DialogueCondition) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            conditions.Add(condition);
          }
          while (reader.TryReadFieldHeader(conditionsField));
          // newConditions is null exactly when the existing list was reused, so the property is
          // set only when a new list was created.
          List<DialogueCondition> newConditions = oldConditions == conditions ? null : conditions;
          if (newConditions == null)
            continue;
          value.Conditions = newConditions;
          continue;
        case 2:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // Last-one-wins: a repeated field 2 simply overwrites the earlier value.
          value.DialogueRequirement = reader.ReadInt32();
          continue;
        case 3:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<int> dialogueRequirementData;
          List<int> oldDialogueRequirementData = dialogueRequirementData = value.DialogueRequirementData;
          if (dialogueRequirementData == null)
            dialogueRequirementData = new List<int>();
          // A WireType of String here means packed encoding, one length-delimited block holding
          // several varints. Any other wire type is treated as one value per header.
          if (reader.WireType != ProtoBuf.WireType.String)
          {
            int dialogueRequirementDataField = reader.FieldNumber;
            do
            {
              // do-while runs at least once, because the header for this field has already been
              // consumed by the outer loop.
              dialogueRequirementData.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(dialogueRequirementDataField));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // HasSubValue stays true until the packed block's length is used up. For example, a
            // block holding the varints 1 and 300 (bytes 01 AC 02) adds 1 and then 300.
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              dialogueRequirementData.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          // As with the conditions, the property is reassigned only when a new list had to be
          // created.
          List<int> newDialogueRequirementData = oldDialogueRequirementData == dialogueRequirementData ? null : dialogueRequirementData;
          if (newDialogueRequirementData == null)
            continue;
          value.DialogueRequirementData = newDialogueRequirementData;
          continue;
        case 4:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> dialogueRequirementStringData;
          List<string> oldDialogueRequirementStringData = dialogueRequirementStringData = value.DialogueRequirementStringData;
          if (dialogueRequirementStringData == null)
            dialogueRequirementStringData = new List<string>();
          // String lists have no packed form, so only the repeated-entry loop is needed.
          int dialogueRequirementStringDataField = reader.FieldNumber;
          do
          {
            dialogueRequirementStringData.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(dialogueRequirementStringDataField));
          List<string> newDialogueRequirementStringData = oldDialogueRequirementStringData == dialogueRequirementStringData ? null : dialogueRequirementStringData;
          if (newDialogueRequirementStringData == null)
            continue;
          value.DialogueRequirementStringData = newDialogueRequirementStringData;
          continue;
        case 5:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.DialogueResult = reader.ReadInt32();
          continue;
        case 6:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<int> dialogueResultData;
          List<int> oldDialogueResultData = dialogueResultData = value.DialogueResultData;
          if (dialogueResultData == null)
            dialogueResultData = new List<int>();
          // Field 6 uses the same packed-or-unpacked handling as field 3.
          if (reader.WireType != ProtoBuf.WireType.String)
          {
            int dialogueResultDataField = reader.FieldNumber;
            do
            {
              dialogueResultData.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(dialogueResultDataField));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              dialogueResultData.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          List<int> newDialogueResultData = oldDialogueResultData == dialogueResultData ? null : dialogueResultData;
          if (newDialogueResultData == null)
            continue;
          value.DialogueResultData = newDialogueResultData;
          continue;
        case 7:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> dialogueResultStringData;
          List<string> oldDialogueResultStringData = dialogueResultStringData = value.DialogueResultStringData;
          if (dialogueResultStringData == null)
            dialogueResultStringData = new List<string>();
          // Field 7 mirrors field 4: consecutive entries are appended to the existing list or to a
          // new one.
          int dialogueResultStringDataField = reader.FieldNumber;
          do
          {
            dialogueResultStringData.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(dialogueResultStringDataField));
          List<string> newDialogueResultStringData = oldDialogueResultStringData == dialogueResultStringData ? null : dialogueResultStringData;
          if (newDialogueResultStringData == null)
            continue;
          value.DialogueResultStringData = newDialogueResultStringData;
          continue;
        case 8:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.MissionClass = reader.ReadInt32();
          continue;
        case 9:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> introText;
          List<string> oldIntroText = introText = value.IntroText;
          if (introText == null)
            introText = new List<string>();
          // Fields 9 through 14 each repeat the string-list pattern of field 4, differing only in
          // the target property.
          int introTextField = reader.FieldNumber;
          do
          {
            introText.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(introTextField));
          List<string> newIntroText = oldIntroText == introText ? null : introText;
          if (newIntroText == null)
            continue;
          value.IntroText = newIntroText;
          continue;
        case 10:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> repeatIntroText;
          List<string> oldRepeatIntroText = repeatIntroText = value.RepeatIntroText;
          if (repeatIntroText == null)
            repeatIntroText = new List<string>();
          int repeatIntroTextField = reader.FieldNumber;
          do
          {
            repeatIntroText.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(repeatIntroTextField));
          List<string> newRepeatIntroText = oldRepeatIntroText == repeatIntroText ? null : repeatIntroText;
          if (newRepeatIntroText == null)
            continue;
          value.RepeatIntroText = newRepeatIntroText;
          continue;
        case 11:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> successText;
          List<string> oldSuccessText = successText = value.SuccessText;
          if (successText == null)
            successText = new List<string>();
          int successTextField = reader.FieldNumber;
          do
          {
            successText.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(successTextField));
          List<string> newSuccessText = oldSuccessText == successText ? null : successText;
          if (newSuccessText == null)
            continue;
          value.SuccessText = newSuccessText;
          continue;
        case 12:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> repeatSuccessText;
          List<string> oldRepeatSuccessText = repeatSuccessText = value.RepeatSuccessText;
          if (repeatSuccessText == null)
            repeatSuccessText = new List<string>();
          int repeatSuccessTextField = reader.FieldNumber;
          do
          {
            repeatSuccessText.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(repeatSuccessTextField));
          List<string> newRepeatSuccessText = oldRepeatSuccessText == repeatSuccessText ? null : repeatSuccessText;
          if (newRepeatSuccessText == null)
            continue;
          value.RepeatSuccessText = newRepeatSuccessText;
          continue;
        case 13:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> requestRejectedText;
          List<string> oldRequestRejectedText = requestRejectedText = value.RequestRejectedText;
          if (requestRejectedText == null)
            requestRejectedText = new List<string>();
          int requestRejectedTextField = reader.FieldNumber;
          do
          {
            requestRejectedText.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(requestRejectedTextField));
          List<string> newRequestRejectedText = oldRequestRejectedText == requestRejectedText ? null : requestRejectedText;
          if (newRequestRejectedText == null)
            continue;
          value.RequestRejectedText = newRequestRejectedText;
          continue;
        case 14:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<string> requestNotMetText;
          List<string> oldRequestNotMetText = requestNotMetText = value.RequestNotMetText;
          if (requestNotMetText == null)
            requestNotMetText = new List<string>();
          int requestNotMetTextField = reader.FieldNumber;
          do
          {
            requestNotMetText.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(requestNotMetTextField));
          List<string> newRequestNotMetText = oldRequestNotMetText == requestNotMetText ? null : requestNotMetText;
          if (newRequestNotMetText == null)
            continue;
          value.RequestNotMetText = newRequestNotMetText;
          continue;
        case 15:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // Scalar integer fields from here on overwrite rather than accumulate.
          value.time_expire = reader.ReadInt32();
          continue;
        case 16:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // The current SourceObject is passed to Read, so a second field-16 entry merges its
          // fields into the same object. A null SourceObject gets a new instance.
          DialogueTarget sourceObject = value.SourceObject;
          ProtoBuf.SubItemToken sourceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
          DialogueTarget readSourceObject = Read(sourceObject, reader);
          ProtoBuf.ProtoReader.EndSubItem(sourceToken, reader);
          if (readSourceObject == null)
            continue;
          value.SourceObject = readSourceObject;
          continue;
        case 17:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          List<DialogueTarget> oldTargetObjects;
          List<DialogueTarget> targetObjects = oldTargetObjects = value.TargetObjects;
          if (oldTargetObjects == null)
            targetObjects = new List<DialogueTarget>();
          int targetObjectsField = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken targetToken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Unlike SourceObject, list items are never merged: each entry is read with null and
            // so becomes a new DialogueTarget.
            DialogueTarget item = Read((DialogueTarget) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(targetToken, reader);
            targetObjects.Add(item);
          }
          while (reader.TryReadFieldHeader(targetObjectsField));
          // A reused list was filled in place, so only a newly created list needs assigning.
          List<DialogueTarget> newTargetObjects = oldTargetObjects == targetObjects ? null : targetObjects;
          if (newTargetObjects == null)
            continue;
          value.TargetObjects = newTargetObjects;
          continue;
        case 18:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.xp = reader.ReadInt32();
          continue;
        case 19:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.Emotion = reader.ReadInt32();
          continue;
        case 20:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // ReadBoolean decodes the varint written by WriteBoolean. A repeated entry overwrites
          // the earlier one.
          value.RewardGiven = reader.ReadBoolean();
          continue;
        case 21:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.Accepted = reader.ReadBoolean();
          continue;
        case 22:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // id, time_added and priority are plain last-one-wins integer assignments.
          value.id = reader.ReadInt32();
          continue;
        case 23:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.time_added = reader.ReadInt32();
          continue;
        case 24:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          value.priority = reader.ReadInt32();
          continue;
        case 25:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // A later field-25 entry replaces an earlier CharName.
          string charName = reader.ReadString();
          if (charName == null)
            continue;
          value.CharName = charName;
          continue;
        default:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
          // Unknown field numbers are skipped according to their wire type, so data carrying extra
          // fields still loads. The instance is still created here.
          reader.SkipField();
          continue;
      }
    }
    // Reached with value still null only when the message had no fields at all. An empty message
    // still yields a new, all-default DialogueData.
    if (value == null)
      ProtoBuf.ProtoReader.NoteObject(value = new DialogueData(), reader);
    return value;
  }

  /// <summary>
  /// Writes IslandId, completed and uid as fields 1 to 3, omitting zero and false. An all-default
  /// target therefore encodes as an empty sub-message.
  /// </summary>
  private static void Write(DialogueTarget value, ProtoBuf.ProtoWriter writer)
  {
    // Same exact-type rule as for DialogueData: subclasses are rejected.
    if (value.GetType() != typeof (DialogueTarget))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (DialogueTarget), value.GetType());
    int islandId = value.IslandId;
    if (islandId != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(islandId, writer);
    }
    bool completed = value.completed;
    if (completed)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(completed, writer);
    }
    // uid is the last field, so a zero uid ends the message here.
    int uid = value.uid;
    if (uid == 0)
      return;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
  }

  /// <summary>
  /// Fields merge into the instance passed as value, and a new instance is created only when value
  /// is null. Later occurrences of the same scalar field overwrite earlier ones, following the
  /// protobuf last-one-wins rule.
  /// </summary>
  private static DialogueTarget Read(DialogueTarget value, ProtoBuf.ProtoReader reader)
  {
    int field;
    // Inside a sub-item, ReadFieldHeader returns 0 at the end of the frame, so only this target's
    // own fields are consumed.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueTarget(), reader);
          value.IslandId = reader.ReadInt32();
          continue;
        case 2:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueTarget(), reader);
          value.completed = reader.ReadBoolean();
          continue;
        case 3:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueTarget(), reader);
          value.uid = reader.ReadInt32();
          continue;
        default:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueTarget(), reader);
          // Unknown fields are discarded, which lets extra target fields pass through without
          // failing.
          reader.SkipField();
          continue;
      }
    }
    if (value == null)
      ProtoBuf.ProtoReader.NoteObject(value = new DialogueTarget(), reader);
    return value;
  }

  /// <summary>
  /// Condition and Comparison are ints (fields 1 and 2), ConditionStringData is a single string
  /// (field 3), and ConditionIntData is an int array written unpacked as field 4. Value must be
  /// non-null.
  /// </summary>
  private static void Write(DialogueCondition value, ProtoBuf.ProtoWriter writer)
  {
    if (value.GetType() != typeof (DialogueCondition))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (DialogueCondition), value.GetType());
    int condition = value.Condition;
    if (condition != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(condition, writer);
    }
    int comparison = value.Comparison;
    if (comparison != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(comparison, writer);
    }
    string conditionStringData = value.ConditionStringData;
    if (conditionStringData != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(conditionStringData, writer);
    }
    int[] conditionIntData = value.ConditionIntData;
    // A null array ends the message here. An empty array writes no entries, so on read both leave
    // ConditionIntData untouched.
    if (conditionIntData == null)
      return;
    foreach (int item in conditionIntData)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(item, writer);
    }
  }

  /// <summary>
  /// Reads a DialogueCondition by the same lazy-create, merge-into-value pattern as the other Read
  /// overloads. The result is never null.
  /// </summary>
  private static DialogueCondition Read(DialogueCondition value, ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueCondition(), reader);
          value.Condition = reader.ReadInt32();
          continue;
        case 2:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueCondition(), reader);
          value.Comparison = reader.ReadInt32();
          continue;
        case 3:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueCondition(), reader);
          // A later field-3 string replaces an earlier one.
          string conditionStringData = reader.ReadString();
          if (conditionStringData == null)
            continue;
          value.ConditionStringData = conditionStringData;
          continue;
        case 4:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueCondition(), reader);
          // Arrays cannot grow, so incoming values are gathered into a list and then joined after
          // any existing elements in a new array.
          int[] existing = value.ConditionIntData;
          List<int> values = new List<int>();
          // Both packed (String wire type) and unpacked field-4 data are accepted, just as for the
          // DialogueData integer lists.
          if (reader.WireType != ProtoBuf.WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
            {
              values.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              values.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          // For example, an existing [4, 5] with incoming 6 and 7 gives length 2 + 2 = 4 and the
          // result [4, 5, 6, 7]. With no existing array, the result holds only the incoming
          // values.
          int existingLength = existing == null ? 0 : existing.Length;
          int[] conditionIntData = new int[existingLength + values.Count];
          if (existingLength != 0)
            existing.CopyTo(conditionIntData, 0);
          values.CopyTo(conditionIntData, existingLength);
          if (conditionIntData == null)
            continue;
          // The array is always replaced by the combined copy, whereas the list fields of
          // DialogueData are appended in place.
          value.ConditionIntData = conditionIntData;
          continue;
        default:
          if (value == null)
            ProtoBuf.ProtoReader.NoteObject(value = new DialogueCondition(), reader);
          reader.SkipField();
          continue;
      }
    }
    // An empty condition message still produces a new, all-default DialogueCondition.
    if (value == null)
      ProtoBuf.ProtoReader.NoteObject(value = new DialogueCondition(), reader);
    return value;
  }
}
