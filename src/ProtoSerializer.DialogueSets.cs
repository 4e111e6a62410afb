/*
 * Encodes and decodes the dialogue messages listed in the schema comment by hand, using
 * protobuf-net's ProtoWriter and ProtoReader primitives. Each message type has a Write overload
 * and, except the handshake data, a matching Read overload. Write emits fields in ascending field
 * number and skips null references and zero scalars, so those values come back as defaults. Nested
 * messages go through the matching overload of this partial class, framed by a
 * StartSubItem/EndSubItem pair whose token must be passed back to close the length-delimited
 * block. Read loops over field headers until the enclosing message ends, creates its target
 * lazily, appends to lists the target already holds, lets the last value of a scalar field win,
 * skips unknown fields, and returns an instance even for an empty message.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
  /* The proto schema of the messages in this file

  message DialogueSet {
  repeated DialogueCondition Conditions = 1;
  repeated DialogueData ManualDialogue = 2;
  repeated string ProceduralContentPools = 3;
  DialogueSetType SetType = 4;
  int32 Priority = 5;
}
message ProceduralDialogueTemplate {
  DialogueData DialogueDataTemplate = 1;
  float Probability = 2;
  repeated int32 ReplacementRequirementOptions = 3;
}
message ProceduralDialoguePool {
  string id = 1;
  repeated DialogueCondition Conditions = 2;
  repeated ProceduralDialogueTemplate DialogueTemplates = 3;
}
message AllDialogueData {
  repeated ProceduralDialoguePool DialoguePools = 1;
}
message DialoguePropertyList {
  repeated DialogueSet DialogueSets = 1;
  int32 uid = 2;
}
message PlayerDialogueData {
  repeated DialogueData ActiveDialogue = 1;
  int32 SelectedQuestId = 2;
}
message ConditionsPropertyList {
  repeated DialogueCondition DialogueConditions = 1;
  int32 uid = 2;
}
message AccessoryTag {
  int32 id = 1;
  string title = 2;
}
message ServerHandShakeData {
  map<string, string> handshake_items = 1;
}

  */

  private static void Write(DialogueSet obj, ProtoWriter writer)
  {
    // An exact type match is required: a derived instance throws instead of being written with
    // only its base fields, since nothing written here records which subtype it was.
    if (obj.GetType() != typeof(DialogueSet)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DialogueSet), obj.GetType());
    // A null list and an empty list both produce no field 1 entries, so a reader cannot tell them
    // apart, and Read leaves the list null when no entry arrives.
    if(obj.Conditions != null)
    {
      List<DialogueCondition>.Enumerator enumerator;
      // Each condition becomes its own field 1 entry (repeated, not packed) holding a
      // length-delimited sub-message; EndSubItem uses the token to close the frame that
      // StartSubItem opened.
      for (enumerator = obj.Conditions.GetEnumerator(); enumerator.MoveNext();)
      {
        DialogueCondition condition = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(condition, writer);
        ProtoSerializer.Write(condition, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Same framing as the conditions but under field 2; entries keep list order, and Read keeps
    // that order by appending.
    if(obj.ManualDialogue != null)
    {
      List<DialogueData>.Enumerator dialogueEnumerator;
      for (dialogueEnumerator = obj.ManualDialogue.GetEnumerator(); dialogueEnumerator.MoveNext();)
      {
        DialogueData dialogue = dialogueEnumerator.Current;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(dialogue, writer);
        ProtoSerializer.Write(dialogue, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    if(obj.ProceduralContentPools != null)
    {
      List<string>.Enumerator poolEnumerator;
      // Strings need no sub-item frame, because WriteString writes its own length prefix under the
      // String wire type. Each pool name is written as a separate field 3 entry.
      for (poolEnumerator = obj.ProceduralContentPools.GetEnumerator(); poolEnumerator.MoveNext();)
      {
        string pool = poolEnumerator.Current;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoWriter.WriteString(pool, writer);
      }
    }
    DialogueSet.DialogueSetType setType = obj.SetType;
    // RandomPool is the zero value and is never written, so a reader that sees no field 4 falls back
    // to RandomPool. The RandomPool case in the switch below can therefore never run.
    if (setType != DialogueSet.DialogueSetType.RandomPool)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      switch (setType)
      {
        case DialogueSet.DialogueSetType.RandomPool:
          ProtoWriter.WriteInt32(0, writer);
          break;
        case DialogueSet.DialogueSetType.ConsumableSequence:
          ProtoWriter.WriteInt32(1, writer);
          break;
        default:
          // Any value other than RandomPool or ConsumableSequence throws here rather than writing a number the
          // reader would reject.
          ProtoWriter.ThrowEnumException(writer, setType);
          break;
      }
    }
    // Only zero is skipped, so a negative priority is still written and reads back unchanged.
    int priority = obj.Priority;
    if (priority != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(priority, writer);
    }
  }

  /// <summary>
  /// Fills obj when a target is passed and otherwise builds a new DialogueSet on the first header
  /// it meets. The loop ends when ReadFieldHeader returns 0 at the end of the enclosing sub-item or
  /// stream.
  /// </summary>
  private static DialogueSet Read(DialogueSet obj, ProtoReader reader)
  {
    // This starts at RandomPool so that a message without field 4 leaves SetType at the zero value.
    // Only field 4 assigns SetType to the target.
    DialogueSet.DialogueSetType setType = DialogueSet.DialogueSetType.RandomPool;
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (fieldNumber == 1)
      {
        // The instance is created only once a field is actually seen, and NoteObject registers it
        // with the reader before its contents are filled in.
        if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
        // The existing list is reused, so incoming conditions are appended to whatever obj already
        // holds instead of replacing it.
        List<DialogueCondition> conditions = obj.Conditions;
        List<DialogueCondition> oldConditions = conditions;
        if (conditions == null) conditions = new List<DialogueCondition>();
        int field = reader.FieldNumber;
        // The do-while consumes a run of consecutive field 1 entries in one pass.
        // TryReadFieldHeader advances only when the next header has the same field number, and
        // otherwise leaves that header for the outer loop.
        do
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          DialogueCondition item = ProtoSerializer.Read((DialogueCondition)null, reader);
          ProtoReader.EndSubItem(token, reader);
          conditions.Add(item);
        }
        while (reader.TryReadFieldHeader(field));
        // The list is assigned back only when a fresh one was created. Example: with Conditions
        // null and entries 1, 1, 5, 1, the first pass builds and assigns a two-item list, field 5
        // is skipped, and the later field 1 appends to that same list, giving three items.
        List<DialogueCondition> newConditions = (conditions == oldConditions) ? null : conditions;
        if (newConditions == null) continue;
        obj.Conditions = newConditions;
        continue;
      }
      else
      {
        if (fieldNumber == 2)
        {
          // Manual dialogue uses the same append-and-assign-once pattern as the conditions, under
          // field 2.
          if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
          List<DialogueData> manualDialogue = obj.ManualDialogue;
          List<DialogueData> oldManualDialogue = manualDialogue;
          if (manualDialogue == null) manualDialogue = new List<DialogueData>();
          int field = reader.FieldNumber;
          do
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            DialogueData item = ProtoSerializer.Read((DialogueData)null, reader);
            ProtoReader.EndSubItem(token, reader);
            manualDialogue.Add(item);
          }
          while (reader.TryReadFieldHeader(field));
          List<DialogueData> newManualDialogue = (manualDialogue == oldManualDialogue) ? null : manualDialogue;
          if (newManualDialogue == null) continue;
          obj.ManualDialogue = newManualDialogue;
          continue;
        }
        else
        {
          if (fieldNumber == 3)
          {
            // Pool names are read straight from each field 3 entry with no sub-item frame,
            // mirroring WriteString on the write side.
            if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
            List<string> proceduralContentPools = obj.ProceduralContentPools;
            List<string> oldProceduralContentPools = proceduralContentPools;
            if (proceduralContentPools == null) proceduralContentPools = new List<string>();
            int field = reader.FieldNumber;
            do
            {
              proceduralContentPools.Add(reader.ReadString());
            }
            while (reader.TryReadFieldHeader(field));
            List<string> newProceduralContentPools = (proceduralContentPools == oldProceduralContentPools) ? null : proceduralContentPools;
            if (newProceduralContentPools == null) continue;
            obj.ProceduralContentPools = newProceduralContentPools;
            continue;
          }
          else
          {
            if (fieldNumber == 4)
            {
              if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
              // If field 4 appears more than once, each occurrence overwrites SetType, so the last
              // one wins.
              int enumValue = reader.ReadInt32();
              if (enumValue == 0)
              {
                setType = DialogueSet.DialogueSetType.RandomPool;
              }
              else
              {
                // Values other than 0 and 1 throw instead of being stored as an undefined member
                // of the enum.
                if (enumValue != 1)
                {
                  reader.ThrowEnumException(typeof(DialogueSet.DialogueSetType), enumValue);
                }
                else
                {
                  setType = DialogueSet.DialogueSetType.ConsumableSequence;
                }
              }
              obj.SetType = setType;
              continue;
            }
            else
            {
              if(fieldNumber == 5)
              {
                if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
                // Like SetType, a repeated field 5 simply overwrites, so the last priority read is
                // kept.
                obj.Priority = reader.ReadInt32();
                continue;
              }
            }
          }
        }
      }
      // Unknown field numbers fall through to here. The instance is still created first, so a
      // message holding only unknown fields yields an empty DialogueSet rather than null.
      if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
      reader.SkipField();
    }
    // An empty message yields a new default DialogueSet, so this method returns null on none of
    // its paths.
    if (obj == null) ProtoReader.NoteObject(obj = new DialogueSet(), reader);
    return obj;
  }

  private static void Write(ProceduralDialogueTemplate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(ProceduralDialogueTemplate)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProceduralDialogueTemplate), obj.GetType());
    DialogueData dialogueDataTemplate = obj.DialogueDataTemplate;
    // A null template leaves field 1 out entirely; Read then leaves DialogueDataTemplate unset.
    if(dialogueDataTemplate != null)
    {
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(dialogueDataTemplate, writer);
      ProtoSerializer.Write(dialogueDataTemplate, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    float probability = obj.Probability;
    // Only zero is skipped. -0f compares equal to 0f and is dropped too, while NaN compares
    // unequal and is written. Fixed32 matches the four-byte float that WriteSingle emits.
    if(probability != 0f)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(probability, writer);
    }
    if(obj.ReplacementRequirementOptions != null)
    {
      List<int>.Enumerator enumerator;
      // Options are written unpacked, with one Variant header per value. Read below accepts both
      // this form and the packed form.
      for (enumerator = obj.ReplacementRequirementOptions.GetEnumerator(); enumerator.MoveNext();)
      {
        int option = enumerator.Current;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(option, writer);
      }
    }
  }

  /// <summary>
  /// Decodes a template with the same lazy creation, skip-unknown and non-null return rules as the
  /// DialogueSet reader.
  /// </summary>
  private static ProceduralDialogueTemplate Read(ProceduralDialogueTemplate obj, ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialogueTemplate(), reader);
        // The current template is passed as the read target rather than null. In contrast, the
        // list branches pass null for every new element.
        DialogueData existingTemplate = obj.DialogueDataTemplate;
        SubItemToken token = ProtoReader.StartSubItem(reader);
        DialogueData dialogueDataTemplate = ProtoSerializer.Read(existingTemplate, reader);
        ProtoReader.EndSubItem(token, reader);
        // DialogueDataTemplate is replaced only by a non-null result.
        if (dialogueDataTemplate == null) continue;
        obj.DialogueDataTemplate = dialogueDataTemplate;
        continue;
      } else
      {
        if(fieldNumber == 2)
        {
          if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialogueTemplate(), reader);
          obj.Probability = reader.ReadSingle();
          continue;
        } else
        {
          if(fieldNumber == 3)
          {
            if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialogueTemplate(), reader);
            List<int> replacementRequirementOptions = obj.ReplacementRequirementOptions;
            List<int> oldReplacementRequirementOptions = replacementRequirementOptions;
            if (replacementRequirementOptions == null) replacementRequirementOptions = new List<int>();
            // Wire type String means a packed run: one length-delimited block of varints, read
            // until HasSubValue reports it is used up. Any other wire type is the unpacked form
            // with one header per value, as Write emits. Example: packed values 3 and 7 arrive as
            // a single field 3 entry but still add two items.
            if(reader.WireType != WireType.String)
            {
              int field = reader.FieldNumber;
              do
              {
                replacementRequirementOptions.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              while(ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              {
                replacementRequirementOptions.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(token, reader);
            }
            // As with the other lists, the options are assigned back only when a new list was
            // created; otherwise items were appended in place.
            List<int> newReplacementRequirementOptions = (replacementRequirementOptions == oldReplacementRequirementOptions) ? null : replacementRequirementOptions;
            if (newReplacementRequirementOptions == null) continue;
            obj.ReplacementRequirementOptions = newReplacementRequirementOptions;
            continue;
          }
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialogueTemplate(), reader);
      reader.SkipField();
    }
    if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialogueTemplate(), reader);
    return obj;
  }

  private static void Write(ProceduralDialoguePool obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(ProceduralDialoguePool)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProceduralDialoguePool), obj.GetType());
    // Only null is tested, so an empty id is still written as a zero-length string.
    string id = obj.id;
    if (id != null)
    {
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(id, writer);
    }
    // Pool conditions use field 2 here, not field 1 as in DialogueSet, so the two messages are not
    // interchangeable on the wire.
    if(obj.Conditions != null)
    {
      List<DialogueCondition>.Enumerator enumerator;
      for (enumerator = obj.Conditions.GetEnumerator(); enumerator.MoveNext();)
      {
        DialogueCondition condition = enumerator.Current;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(condition, writer);
        ProtoSerializer.Write(condition, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Each template goes through the ProceduralDialogueTemplate writer above, inside its own field
    // 3 sub-message frame.
    if(obj.DialogueTemplates != null)
    {
      List<ProceduralDialogueTemplate>.Enumerator templateEnumerator;
      for(templateEnumerator = obj.DialogueTemplates.GetEnumerator(); templateEnumerator.MoveNext();)
      {
        ProceduralDialogueTemplate template = templateEnumerator.Current;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(template, writer);
        ProtoSerializer.Write(template, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  private static ProceduralDialoguePool Read(ProceduralDialoguePool obj, ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialoguePool(), reader);
        // A later field 1 replaces an earlier id, but only a non-null string is stored.
        string id = reader.ReadString();
        if (id == null) continue;
        obj.id = id;
        continue;
      } else
      {
        if(fieldNumber == 2)
        {
          if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialoguePool(), reader);
          List<DialogueCondition> conditions = obj.Conditions;
          List<DialogueCondition> oldConditions = conditions;
          if (conditions == null) conditions = new List<DialogueCondition>();
          int field = reader.FieldNumber;
          do
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            DialogueCondition item = ProtoSerializer.Read((DialogueCondition)null, reader);
            ProtoReader.EndSubItem(token, reader);
            conditions.Add(item);
          }
          while (reader.TryReadFieldHeader(field));
          List<DialogueCondition> newConditions = (conditions == oldConditions) ? null : conditions;
          if (newConditions == null) continue;
          obj.Conditions = newConditions;
          continue;
        } else
        {
          // Templates arrive as field 3 sub-messages, and each is read into a new instance because
          // the target passed is null.
          if(fieldNumber == 3)
          {
            if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialoguePool(), reader);
            List<ProceduralDialogueTemplate> dialogueTemplates = obj.DialogueTemplates;
            List<ProceduralDialogueTemplate> oldDialogueTemplates = dialogueTemplates;
            if (dialogueTemplates == null) dialogueTemplates = new List<ProceduralDialogueTemplate>();
            int field = reader.FieldNumber;
            do
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              ProceduralDialogueTemplate item = ProtoSerializer.Read((ProceduralDialogueTemplate)null, reader);
              ProtoReader.EndSubItem(token, reader);
              dialogueTemplates.Add(item);
            }
            while (reader.TryReadFieldHeader(field));
            // A pool that already holds templates gets the new ones appended, and the reference is
            // reassigned only for a freshly built list.
            List<ProceduralDialogueTemplate> newDialogueTemplates = (dialogueTemplates == oldDialogueTemplates) ? null : dialogueTemplates;
            if (newDialogueTemplates == null) continue;
            obj.DialogueTemplates = newDialogueTemplates;
            continue;
          }
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialoguePool(), reader);
      reader.SkipField();
    }
    if (obj == null) ProtoReader.NoteObject(obj = new ProceduralDialoguePool(), reader);
    return obj;
  }

  private static void Write(AllDialogueData obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(AllDialogueData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllDialogueData), obj.GetType());
    // The top-level collection writes each pool as a field 1 sub-message, which in turn nests
    // conditions and templates through the writers above.
    if(obj.DialoguePools != null)
    {
      List<ProceduralDialoguePool>.Enumerator enumerator;
      for(enumerator = obj.DialoguePools.GetEnumerator(); enumerator.MoveNext();)
      {
        ProceduralDialoguePool pool = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(pool, writer);
        ProtoSerializer.Write(pool, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  private static AllDialogueData Read(AllDialogueData obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new AllDialogueData(), reader);
        List<ProceduralDialoguePool> dialoguePools = obj.DialoguePools;
        List<ProceduralDialoguePool> oldDialoguePools = dialoguePools;
        if (dialoguePools == null) dialoguePools = new List<ProceduralDialoguePool>();
        int field = reader.FieldNumber;
        // Each pool sub-message is read by the ProceduralDialoguePool reader, so nested templates
        // and conditions are decoded depth-first before the next pool.
        do
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ProceduralDialoguePool item = ProtoSerializer.Read((ProceduralDialoguePool)null, reader);
          ProtoReader.EndSubItem(token, reader);
          dialoguePools.Add(item);
        }
        while (reader.TryReadFieldHeader(field));
        List<ProceduralDialoguePool> newDialoguePools = (dialoguePools == oldDialoguePools) ? null : dialoguePools;
        if (newDialoguePools == null) continue;
        obj.DialoguePools = newDialoguePools;
        continue;
      }
      else
      {
        // Here the skip sits directly in the else branch, unlike the other readers; the outcome is
        // the same: the instance exists and the unknown field is skipped.
        if (obj == null) ProtoReader.NoteObject(obj = new AllDialogueData(), reader);
        reader.SkipField();
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new AllDialogueData(), reader);
    return obj;
  }

  private static void Write(DialoguePropertyList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(DialoguePropertyList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DialoguePropertyList), obj.GetType());
    if(obj.DialogueSets != null)
    {
      List<DialogueSet>.Enumerator enumerator;
      for (enumerator = obj.DialogueSets.GetEnumerator(); enumerator.MoveNext();)
      {
        DialogueSet dialogueSet = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(dialogueSet, writer);
        ProtoSerializer.Write(dialogueSet, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // A uid of 0 is not written and reads back as the default 0.
    int uid = obj.uid;
    if(uid != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(uid, writer);
    }
  }

  private static DialoguePropertyList Read(DialoguePropertyList obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new DialoguePropertyList(), reader);
        List<DialogueSet> dialogueSets = obj.DialogueSets;
        List<DialogueSet> oldDialogueSets = dialogueSets;
        if (dialogueSets == null) dialogueSets = new List<DialogueSet>();
        int field = reader.FieldNumber;
        do
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Every DialogueSet starts from a null target, so each element is read into a new
          // instance and its SetType starts at RandomPool.
          DialogueSet item = ProtoSerializer.Read((DialogueSet)null, reader);
          ProtoReader.EndSubItem(token, reader);
          dialogueSets.Add(item);
        }
        while (reader.TryReadFieldHeader(field));
        List<DialogueSet> newDialogueSets = (dialogueSets == oldDialogueSets) ? null : dialogueSets;
        if (newDialogueSets == null) continue;
        obj.DialogueSets = newDialogueSets;
        continue;
      } else
      {
        if (fieldNumber == 2)
        {
          if (obj == null) ProtoReader.NoteObject(obj = new DialoguePropertyList(), reader);
          // Repeated uid fields overwrite each other, so the last value read is kept.
          obj.uid = reader.ReadInt32();
          continue;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new DialoguePropertyList(), reader);
      reader.SkipField();
    }
    if (obj == null) ProtoReader.NoteObject(obj = new DialoguePropertyList(), reader);
    return obj;
  }

  private static void Write(PlayerDialogueData obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(PlayerDialogueData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDialogueData), obj.GetType());
    // Active dialogue entries are written as field 1 sub-messages in list order, and Read appends
    // them in the same order.
    if(obj.ActiveDialogue != null)
    {
      List<DialogueData>.Enumerator enumerator;
      for (enumerator = obj.ActiveDialogue.GetEnumerator(); enumerator.MoveNext();)
      {
        DialogueData dialogue = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(dialogue, writer);
        ProtoSerializer.Write(dialogue, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // A SelectedQuestId of 0 is omitted and reads back as 0.
    int selectedQuestId = obj.SelectedQuestId;
    if(selectedQuestId != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(selectedQuestId, writer);
    }
  }

  private static PlayerDialogueData Read(PlayerDialogueData obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new PlayerDialogueData(), reader);
        List<DialogueData> activeDialogue = obj.ActiveDialogue;
        List<DialogueData> oldActiveDialogue = activeDialogue;
        if (activeDialogue == null) activeDialogue = new List<DialogueData>();
        int field = reader.FieldNumber;
        do
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          DialogueData item = ProtoSerializer.Read((DialogueData)null, reader);
          ProtoReader.EndSubItem(token, reader);
          activeDialogue.Add(item);
        }
        while (reader.TryReadFieldHeader(field));
        List<DialogueData> newActiveDialogue = (activeDialogue == oldActiveDialogue) ? null : activeDialogue;
        if (newActiveDialogue == null) continue;
        obj.ActiveDialogue = newActiveDialogue;
        continue;
      } else
      {
        if (fieldNumber == 2)
        {
          if (obj == null) ProtoReader.NoteObject(obj = new PlayerDialogueData(), reader);
          // Like the other scalars, a repeated field 2 overwrites, so the last quest id wins.
          obj.SelectedQuestId = reader.ReadInt32();
          continue;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new PlayerDialogueData(), reader);
      reader.SkipField();
    }
    if (obj == null) ProtoReader.NoteObject(obj = new PlayerDialogueData(), reader);
    return obj;
  }

  private static void Write(ConditionsPropertyList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(ConditionsPropertyList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ConditionsPropertyList), obj.GetType());
    // The layout matches DialoguePropertyList, with conditions in field 1 and uid in field 2, but
    // the element type differs.
    if(obj.DialogueConditions != null)
    {
      List<DialogueCondition>.Enumerator enumerator;
      for (enumerator = obj.DialogueConditions.GetEnumerator(); enumerator.MoveNext();)
      {
        DialogueCondition condition = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(condition, writer);
        ProtoSerializer.Write(condition, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    int uid = obj.uid;
    if(uid != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(uid, writer);
    }
  }

  private static ConditionsPropertyList Read(ConditionsPropertyList obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new ConditionsPropertyList(), reader);
        List<DialogueCondition> dialogueConditions = obj.DialogueConditions;
        List<DialogueCondition> oldDialogueConditions = dialogueConditions;
        if (dialogueConditions == null) dialogueConditions = new List<DialogueCondition>();
        int field = reader.FieldNumber;
        do
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Each condition is decoded into a new instance and appended, following the same pattern
          // as the other repeated message fields.
          DialogueCondition item = ProtoSerializer.Read((DialogueCondition)null, reader);
          ProtoReader.EndSubItem(token, reader);
          dialogueConditions.Add(item);
        }
        while (reader.TryReadFieldHeader(field));
        List<DialogueCondition> newDialogueConditions = (dialogueConditions == oldDialogueConditions) ? null : dialogueConditions;
        if (newDialogueConditions == null) continue;
        obj.DialogueConditions = newDialogueConditions;
        continue;
      } else
      {
        if (fieldNumber == 2)
        {
          if (obj == null) ProtoReader.NoteObject(obj = new ConditionsPropertyList(), reader);
          obj.uid = reader.ReadInt32();
          continue;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new ConditionsPropertyList(), reader);
      reader.SkipField();
    }
    if (obj == null) ProtoReader.NoteObject(obj = new ConditionsPropertyList(), reader);
    return obj;
  }

  private static void Write(AccessoryTag obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(AccessoryTag)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AccessoryTag), obj.GetType());
    // The id is a plain Variant field and is omitted at 0; title follows as field 2 and is omitted
    // only when null.
    int id = obj.id;
    if (id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    }
    string title = obj.title;
    if(title != null)
    {
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(title, writer);
    }
  }

  private static AccessoryTag Read(AccessoryTag obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if(fieldNumber == 1)
      {
        if (obj == null) ProtoReader.NoteObject(obj = new AccessoryTag(), reader);
        // A repeated field 1 overwrites, so the last id wins.
        obj.id = reader.ReadInt32();
        continue;
      } else
      {
        if(fieldNumber == 2)
        {
          if (obj == null) ProtoReader.NoteObject(obj = new AccessoryTag(), reader);
          // A non-null string replaces title; a null result leaves any earlier title in place.
          string title = reader.ReadString();
          if (title == null) continue;
          obj.title = title;
          continue;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new AccessoryTag(), reader);
      reader.SkipField();
    }
    if (obj == null) ProtoReader.NoteObject(obj = new AccessoryTag(), reader);
    return obj;
  }

  private static void Write(ServerHandShakeData obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(ServerHandShakeData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ServerHandShakeData), obj.GetType());
    // Each dictionary entry becomes one field 1 sub-message, which is how a proto map is laid out
    // on the wire: a repeated entry message. Dictionary enumeration order is not specified, so two
    // equal maps may produce different bytes.
    Dictionary<string, string> handshake_items = obj.handshake_items;
    if(handshake_items != null)
    {
      Dictionary<string, string>.Enumerator enumerator;
      for (enumerator = handshake_items.GetEnumerator(); enumerator.MoveNext();)
      {
        KeyValuePair<string, string> current = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        // No object is passed for the entry frame, because each pair is a KeyValuePair value taken
        // from the enumerator.
        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
        ProtoSerializer.Write(current, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
}
