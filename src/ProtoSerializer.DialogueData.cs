using System;
using System.Collections.Generic;

/// <summary>
/// Hand-written serialization for the dialogue types. Field numbers here must stay in step between
/// each Write and its matching Read, or stored data will decode into the wrong members.
/// </summary>
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
  private static void Write(DialogueData a, ProtoBuf.ProtoWriter b)
  {
    // Only the exact type is handled. A subclass would carry fields this method does not know
    // about, so it is rejected with an exception instead of being written partially.
    if (a.GetType() != typeof (DialogueData))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (DialogueData), a.GetType());
    if (a.Conditions != null)
    {
      foreach (DialogueCondition condition in a.Conditions)
      {
        // Each condition is written as its own length-delimited sub-message under field 1. An
        // empty list writes nothing, which reads back the same as a null list.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
        // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once the
        // nested bytes are known. The two calls must always be paired around the nested Write.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(condition, b);
        Write(condition, b);
        ProtoBuf.ProtoWriter.EndSubItem(token, b);
      }
    }
    // Zero is the protobuf default and is left off the wire. A reader therefore sees zero both for
    // an explicit 0 and for a missing field.
    if (a.DialogueRequirement != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.DialogueRequirement, b);
    }
    if (a.DialogueRequirementData != null)
    {
      // Repeated ints are written unpacked, with one header per value. Readers accept both this
      // form and the packed form.
      foreach (int num in a.DialogueRequirementData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
      }
    }
    if (a.DialogueRequirementStringData != null)
    {
      foreach (string requirementStringDatum in a.DialogueRequirementStringData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
        // A null element would reach WriteString directly. Only the list itself is null-checked
        // here.
        ProtoBuf.ProtoWriter.WriteString(requirementStringDatum, b);
      }
    }
    if (a.DialogueResult != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.DialogueResult, b);
    }
    if (a.DialogueResultData != null)
    {
      foreach (int num in a.DialogueResultData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
      }
    }
    if (a.DialogueResultStringData != null)
    {
      foreach (string resultStringDatum in a.DialogueResultStringData)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(resultStringDatum, b);
      }
    }
    if (a.MissionClass != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.MissionClass, b);
    }
    if (a.IntroText != null)
    {
      foreach (string introText in a.IntroText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(introText, b);
      }
    }
    if (a.RepeatIntroText != null)
    {
      foreach (string repeatIntroText in a.RepeatIntroText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(repeatIntroText, b);
      }
    }
    if (a.SuccessText != null)
    {
      foreach (string successText in a.SuccessText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(successText, b);
      }
    }
    if (a.RepeatSuccessText != null)
    {
      foreach (string repeatSuccessText in a.RepeatSuccessText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(repeatSuccessText, b);
      }
    }
    if (a.RequestRejectedText != null)
    {
      foreach (string requestRejectedText in a.RequestRejectedText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(requestRejectedText, b);
      }
    }
    if (a.RequestNotMetText != null)
    {
      foreach (string requestNotMetText in a.RequestNotMetText)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(requestNotMetText, b);
      }
    }
    if (a.time_expire != 0)
    {
      // Timestamps and counters are written as plain int32 varints. A negative value still
      // round-trips, but it takes ten bytes on the wire.
      ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.time_expire, b);
    }
    if (a.SourceObject != null)
    {
      // SourceObject is an optional single sub-message. When it is null the field is omitted, and
      // on read SourceObject keeps whatever value it already had.
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, b);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.SourceObject, b);
      Write(a.SourceObject, b);
      ProtoBuf.ProtoWriter.EndSubItem(token, b);
    }
    if (a.TargetObjects != null)
    {
      foreach (DialogueTarget targetObject in a.TargetObjects)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, b);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(targetObject, b);
        Write(targetObject, b);
        ProtoBuf.ProtoWriter.EndSubItem(token, b);
      }
    }
    if (a.xp != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.xp, b);
    }
    if (a.Emotion != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.Emotion, b);
    }
    // False is the default and is omitted, so only true values appear on the wire.
    if (a.RewardGiven)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteBoolean(a.RewardGiven, b);
    }
    if (a.Accepted)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteBoolean(a.Accepted, b);
    }
    if (a.id != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.id, b);
    }
    if (a.time_added != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.time_added, b);
    }
    if (a.priority != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(a.priority, b);
    }
    // A null name writes no field. An empty string is not null and is still written.
    if (a.CharName == null)
      return;
    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, b);
    ProtoBuf.ProtoWriter.WriteString(a.CharName, b);
  }

  private static DialogueData Read(DialogueData a, ProtoBuf.ProtoReader b)
  {
    int num1;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop.
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<DialogueCondition> dialogueConditionList1;
          List<DialogueCondition> dialogueConditionList2 = dialogueConditionList1 = a.Conditions;
          if (dialogueConditionList1 == null)
            dialogueConditionList2 = new List<DialogueCondition>();
          int num2 = b.FieldNumber;
          // The loop keeps consuming consecutive headers with the same field number, so a run of
          // repeated conditions is read in one pass. A different field number ends the run and
          // falls back to the outer switch.
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
            // Each condition is read into a fresh instance, so every occurrence of field 1 appends
            // a new element rather than merging into an earlier one.
            DialogueCondition c = Read((DialogueCondition) null, b);
            ProtoBuf.ProtoReader.EndSubItem(token, b);
            dialogueConditionList2.Add(c);
          }
          while (b.TryReadFieldHeader(num2));
          // A list that was already on the object has been filled in place and needs no
          // reassignment. Only a list created here is stored back, so an existing instance keeps
          // its identity across the read.
          List<DialogueCondition> dialogueConditionList4 = dialogueConditionList1 == dialogueConditionList2 ? null : dialogueConditionList2;
          if (dialogueConditionList4 == null)
            continue;
          a.Conditions = dialogueConditionList4;
          continue;
        case 2:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.DialogueRequirement = b.ReadInt32();
          continue;
        case 3:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<int> intList1;
          List<int> intList2 = intList1 = a.DialogueRequirementData;
          if (intList1 == null)
            intList1 = new List<int>();
          // Accepts both the packed form (one length-delimited block of varints) and the unpacked
          // form (one varint per header), since either can appear on the wire for a repeated int
          // field.
          if (b.WireType != ProtoBuf.WireType.String)
          {
            int num3 = b.FieldNumber;
            do
            {
              intList1.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(num3));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
              intList1.Add(b.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, b);
          }
          List<int> intList3 = intList2 == intList1 ? null : intList1;
          if (intList3 == null)
            continue;
          a.DialogueRequirementData = intList3;
          continue;
        case 4:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList1;
          List<string> stringList2 = stringList1 = a.DialogueRequirementStringData;
          if (stringList1 == null)
            stringList1 = new List<string>();
          int num4 = b.FieldNumber;
          do
          {
            stringList1.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num4));
          List<string> stringList3 = stringList2 == stringList1 ? null : stringList1;
          if (stringList3 == null)
            continue;
          a.DialogueRequirementStringData = stringList3;
          continue;
        case 5:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.DialogueResult = b.ReadInt32();
          continue;
        case 6:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<int> intList4;
          List<int> intList5 = intList4 = a.DialogueResultData;
          if (intList4 == null)
            intList4 = new List<int>();
          // Same dual packed and unpacked handling as field 3. The writer only ever emits the
          // unpacked form.
          if (b.WireType != ProtoBuf.WireType.String)
          {
            int num3 = b.FieldNumber;
            do
            {
              intList4.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(num3));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
              intList4.Add(b.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, b);
          }
          List<int> intList6 = intList5 == intList4 ? null : intList4;
          if (intList6 == null)
            continue;
          a.DialogueResultData = intList6;
          continue;
        case 7:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList4;
          List<string> stringList5 = stringList4 = a.DialogueResultStringData;
          if (stringList4 == null)
            stringList4 = new List<string>();
          int num5 = b.FieldNumber;
          do
          {
            stringList4.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num5));
          List<string> stringList6 = stringList5 == stringList4 ? null : stringList4;
          if (stringList6 == null)
            continue;
          a.DialogueResultStringData = stringList6;
          continue;
        case 8:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.MissionClass = b.ReadInt32();
          continue;
        case 9:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList7;
          List<string> stringList8 = stringList7 = a.IntroText;
          if (stringList7 == null)
            stringList7 = new List<string>();
          int num6 = b.FieldNumber;
          do
          {
            stringList7.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num6));
          List<string> stringList9 = stringList8 == stringList7 ? null : stringList7;
          if (stringList9 == null)
            continue;
          a.IntroText = stringList9;
          continue;
        case 10:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList10;
          List<string> stringList11 = stringList10 = a.RepeatIntroText;
          if (stringList10 == null)
            stringList10 = new List<string>();
          int num7 = b.FieldNumber;
          do
          {
            stringList10.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num7));
          List<string> stringList12 = stringList11 == stringList10 ? null : stringList10;
          if (stringList12 == null)
            continue;
          a.RepeatIntroText = stringList12;
          continue;
        case 11:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList13;
          List<string> stringList14 = stringList13 = a.SuccessText;
          if (stringList13 == null)
            stringList13 = new List<string>();
          int num8 = b.FieldNumber;
          do
          {
            stringList13.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num8));
          List<string> stringList15 = stringList14 == stringList13 ? null : stringList13;
          if (stringList15 == null)
            continue;
          a.SuccessText = stringList15;
          continue;
        case 12:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList16;
          List<string> stringList17 = stringList16 = a.RepeatSuccessText;
          if (stringList16 == null)
            stringList16 = new List<string>();
          int num9 = b.FieldNumber;
          do
          {
            stringList16.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num9));
          List<string> stringList18 = stringList17 == stringList16 ? null : stringList16;
          if (stringList18 == null)
            continue;
          a.RepeatSuccessText = stringList18;
          continue;
        case 13:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList19;
          List<string> stringList20 = stringList19 = a.RequestRejectedText;
          if (stringList19 == null)
            stringList19 = new List<string>();
          int num10 = b.FieldNumber;
          do
          {
            stringList19.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num10));
          List<string> stringList21 = stringList20 == stringList19 ? null : stringList19;
          if (stringList21 == null)
            continue;
          a.RequestRejectedText = stringList21;
          continue;
        case 14:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<string> stringList22;
          List<string> stringList23 = stringList22 = a.RequestNotMetText;
          if (stringList22 == null)
            stringList22 = new List<string>();
          int num11 = b.FieldNumber;
          do
          {
            stringList22.Add(b.ReadString());
          }
          while (b.TryReadFieldHeader(num11));
          List<string> stringList24 = stringList23 == stringList22 ? null : stringList22;
          if (stringList24 == null)
            continue;
          a.RequestNotMetText = stringList24;
          continue;
        case 15:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.time_expire = b.ReadInt32();
          continue;
        case 16:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          DialogueTarget sourceObject = a.SourceObject;
          // Nested messages are length-delimited. StartSubItem and EndSubItem bound the inner read
          // so it stops at the end of the embedded bytes and does not run into the parent's
          // fields.
          ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(b);
          // The existing SourceObject is passed in, so the incoming fields are merged into it
          // instead of replacing it. A new instance is created only when none exists.
          DialogueTarget dialogueTarget1 = Read(sourceObject, b);
          ProtoBuf.ProtoReader.EndSubItem(token1, b);
          // Read never returns null, because it creates an instance when none is passed in. In
          // practice the assignment therefore always runs.
          if (dialogueTarget1 == null)
            continue;
          a.SourceObject = dialogueTarget1;
          continue;
        case 17:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          List<DialogueTarget> dialogueTargetList1;
          List<DialogueTarget> dialogueTargetList2 = dialogueTargetList1 = a.TargetObjects;
          if (dialogueTargetList1 == null)
            dialogueTargetList2 = new List<DialogueTarget>();
          int num12 = b.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
            DialogueTarget dialogueTarget2 = Read((DialogueTarget) null, b);
            ProtoBuf.ProtoReader.EndSubItem(token2, b);
            dialogueTargetList2.Add(dialogueTarget2);
          }
          while (b.TryReadFieldHeader(num12));
          List<DialogueTarget> dialogueTargetList4 = dialogueTargetList1 == dialogueTargetList2 ? null : dialogueTargetList2;
          if (dialogueTargetList4 == null)
            continue;
          a.TargetObjects = dialogueTargetList4;
          continue;
        case 18:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.xp = b.ReadInt32();
          continue;
        case 19:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.Emotion = b.ReadInt32();
          continue;
        case 20:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.RewardGiven = b.ReadBoolean();
          continue;
        case 21:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.Accepted = b.ReadBoolean();
          continue;
        case 22:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.id = b.ReadInt32();
          continue;
        case 23:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.time_added = b.ReadInt32();
          continue;
        case 24:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          a.priority = b.ReadInt32();
          continue;
        case 25:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          // A string field that is present is stored. When it is absent, any existing CharName is
          // left unchanged.
          string str = b.ReadString();
          if (str == null)
            continue;
          a.CharName = str;
          continue;
        default:
          // An instance is created even for unknown fields, so input made up only of unknown
          // fields still returns an object. SkipField discards the value whatever its wire type.
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
          b.SkipField();
          continue;
      }
    }
    // A message with no fields, or one made only of unknown fields, still yields a non-null
    // default instance.
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new DialogueData(), b);
    return a;
  }

  private static void Write(DialogueTarget a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof (DialogueTarget))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (DialogueTarget), a.GetType());
    // All three fields are skipped when they hold default values, so a target with zero ids and
    // completed false encodes as an empty sub-message of length 0.
    int num1 = a.IslandId;
    if (num1 != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
      // Field 1 carries IslandId. Field numbers here must match the cases in the DialogueTarget
      // Read.
      ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    bool num2 = a.completed;
    if (num2)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteBoolean(num2, b);
    }
    int num3 = a.uid;
    if (num3 == 0)
      return;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(num3, b);
  }

  /// <summary>
  /// Fields merge into the instance passed as a, and a new instance is created only when a is null.
  /// Later occurrences of the same scalar field overwrite earlier ones, following the protobuf
  /// last-one-wins rule.
  /// </summary>
  private static DialogueTarget Read(DialogueTarget a, ProtoBuf.ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueTarget(), b);
          a.IslandId = b.ReadInt32();
          continue;
        case 2:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueTarget(), b);
          a.completed = b.ReadBoolean();
          continue;
        case 3:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueTarget(), b);
          a.uid = b.ReadInt32();
          continue;
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueTarget(), b);
          b.SkipField();
          continue;
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new DialogueTarget(), b);
    return a;
  }

  private static void Write(DialogueCondition a, ProtoBuf.ProtoWriter b)
  {
    // Only the exact type is written, matching the other Write methods.
    if (a.GetType() != typeof (DialogueCondition))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (DialogueCondition), a.GetType());
    int num1 = a.Condition;
    if (num1 != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    int num2 = a.Comparison;
    if (num2 != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    string str = a.ConditionStringData;
    if (str != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(str, b);
    }
    // Each element is written as its own varint under field 4. An empty array writes nothing and
    // reads back as null unless an array was already present.
    int[] conditionIntData = a.ConditionIntData;
    if (conditionIntData == null)
      return;
    foreach (int num3 in conditionIntData)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(num3, b);
    }
  }

  /// <summary>
  /// Scalars overwrite any earlier value. ConditionIntData grows by concatenation, so reading into
  /// an existing instance appends to its array.
  /// </summary>
  private static DialogueCondition Read(DialogueCondition a, ProtoBuf.ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueCondition(), b);
          a.Condition = b.ReadInt32();
          continue;
        case 2:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueCondition(), b);
          a.Comparison = b.ReadInt32();
          continue;
        case 3:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueCondition(), b);
          // An absent string field leaves ConditionStringData unchanged.
          string str = b.ReadString();
          if (str == null)
            continue;
          a.ConditionStringData = str;
          continue;
        case 4:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueCondition(), b);
          int[] arrayA = a.ConditionIntData;
          // Values are gathered in a list first because an array cannot grow. The combined array
          // is built only once this run of the field has been read.
          List<int> intList = new List<int>();
          // Field 4 may arrive either as separate varints or as one packed length-delimited block.
          // Both forms are accepted whatever form the writer uses; this writer itself always emits
          // separate varints.
          if (b.WireType != ProtoBuf.WireType.String)
          {
            int num2 = b.FieldNumber;
            do
            {
              intList.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(num2));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
              intList.Add(b.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, b);
          }
          // A null existing array counts as length 0, so the result holds only the newly read
          // values.
          int num3 = arrayA == null ? 0 : arrayA.Length;
          int[] numArray = new int[num3 + intList.Count];
          // Repeated occurrences of field 4 add to what the array already holds rather than
          // replacing it. For example, an existing {1, 2} followed by values 3 and 4 gives a new
          // array {1, 2, 3, 4}.
          if (num3 != 0)
            arrayA.CopyTo(numArray, 0);
          intList.CopyTo(numArray, num3);
          if (numArray == null)
            continue;
          a.ConditionIntData = numArray;
          continue;
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new DialogueCondition(), b);
          b.SkipField();
          continue;
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new DialogueCondition(), b);
    return a;
  }
}
