  public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Each field of CollectionCount is written as a varint only when it is non-zero. A zero writes
  /// nothing on the wire, and reading then leaves the field at zero anyway. For example, id 0 and
  /// count 7 emit only field 2: the tag byte 0x10, from (2 &lt;&lt; 3) | 0, followed by 0x07.
  /// </summary>
  private static void Write(global::CollectionCount value, global::ProtoBuf.ProtoWriter writer){
    // The runtime type must match exactly, so an instance of a derived type makes
    // ThrowUnexpectedSubtype raise an exception before anything is written. The brace at the end
    // of this line opens a plain block, not the body of the if, so the field writes run whenever
    // the check passes.
    if(value.GetType() != typeof(global::CollectionCount)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CollectionCount), value.GetType());{
      int id = value.id;
      if(id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
    }
    {
      int count = value.count;
      if(count != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
      }
    }
  }

  /// <summary>
  /// Merges fields from the reader into value, which may be null. The loop ends when
  /// ReadFieldHeader returns zero at the end of the current message or sub-item. Fields may arrive
  /// in any order, and a scalar field that appears twice is simply assigned again, so the last
  /// occurrence wins.
  /// </summary>
  private static global::CollectionCount Read(global::CollectionCount value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        // The instance is created on the first field that arrives and is registered with the
        // reader through NoteObject before any of its members are assigned.
        if(value == null) { value = new global::CollectionCount(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.id = reader.ReadInt32();
        break;
      }
      case 2: {
        if(value == null) { value = new global::CollectionCount(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.count = reader.ReadInt32();
        break;
      }
      default: {
        // Unknown field numbers are skipped, so data carrying extra fields can still be read. The
        // instance is still created here so that the result is non-null.
        if(value == null) { value = new global::CollectionCount(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        reader.SkipField();
        break;
      }
      }
    // A message with no fields at all, such as a zero-length sub-item, still yields a fresh
    // instance with default members rather than a null result.
    if(value == null) { value = new global::CollectionCount(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// The three lists are written as repeated length-delimited sub-messages, then version and
  /// max_uid as varints. Each list element gets its own field header, so three subsection diffs
  /// produce three field-1 records. A null list and an empty list both write nothing, and a fresh
  /// read leaves the list null in either case.
  /// </summary>
  private static void Write(global::MasterMapDiffData value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::MasterMapDiffData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MasterMapDiffData), value.GetType());{
      global::System.Collections.Generic.List<global::MapSubsectionDiffData> mapDiffData = value.map_diff_data;
      if(mapDiffData != null) {
        global::System.Collections.Generic.List<global::MapSubsectionDiffData>.Enumerator en = mapDiffData.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          // WireType.String marks a length-delimited record. StartSubItem and EndSubItem bracket
          // the nested Write so that the writer can record the byte length of the nested message,
          // and the two calls must stay paired around it.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
          Write(obj, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    {
      // Added subsections follow the same bracketed form under field 2, one record per element,
      // and go through the AddedSubsectionDiffData overload of Write below.
      global::System.Collections.Generic.List<global::AddedSubsectionDiffData> addedSubsections = value.added_subsections;
      if(addedSubsections != null) {
        global::System.Collections.Generic.List<global::AddedSubsectionDiffData>.Enumerator en = addedSubsections.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
          Write(obj, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    {
      // Each property list is written under field 3 in the same bracketed form, through its own
      // Write overload.
      global::System.Collections.Generic.List<global::GridItemPropertyList> properties = value.properties;
      if(properties != null) {
        global::System.Collections.Generic.List<global::GridItemPropertyList>.Enumerator en = properties.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
          Write(obj, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    {
      // version and max_uid are skipped when zero, so after a round trip a zero cannot be told
      // apart from a field that was never sent.
      int version = value.version;
      if(version != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
      }
    }
    {
      int maxUid = value.max_uid;
      if(maxUid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(maxUid, writer);
      }
    }
  }

  /// <summary>
  /// Reads a MasterMapDiffData by appending each repeated sub-message to its list and overwriting
  /// version and max_uid. When an existing instance is passed in, its lists are extended in place
  /// rather than replaced.
  /// </summary>
  private static global::MasterMapDiffData Read(global::MasterMapDiffData value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        // The existing list is kept in original so that a fresh list is assigned back only when
        // the object had none. When a list is already present, items are appended to it rather
        // than replacing it.
        global::System.Collections.Generic.List<global::MapSubsectionDiffData> list = value.map_diff_data, original = list;
        // The loop that follows reads the sub-message announced by the current header.
        // TryReadFieldHeader then consumes the next header only when it carries the same field
        // number, so a run of adjacent field-1 records is gathered in one pass. A field-1 record
        // that turns up later, after other fields, re-enters this case and appends to the same
        // list. Each item is read from null, so every item is a new object.
        if(list == null) { list = new global::System.Collections.Generic.List<global::MapSubsectionDiffData>(); }
        { int fieldNumber = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MapSubsectionDiffData item = Read((global::MapSubsectionDiffData)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber)); }
        global::System.Collections.Generic.List<global::MapSubsectionDiffData> newList = ReferenceEquals(original, list) ? null : list;
        if(newList != null) { value.map_diff_data = newList; }
        break;
      }
      case 2: {
        if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        global::System.Collections.Generic.List<global::AddedSubsectionDiffData> list = value.added_subsections, original = list;
        // For example, two adjacent field-2 records followed by a field-4 record add two items
        // here. The non-matching field-4 header is left for the outer loop, which then handles
        // version.
        if(list == null) { list = new global::System.Collections.Generic.List<global::AddedSubsectionDiffData>(); }
        { int fieldNumber = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::AddedSubsectionDiffData item = Read((global::AddedSubsectionDiffData)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber)); }
        global::System.Collections.Generic.List<global::AddedSubsectionDiffData> newList = ReferenceEquals(original, list) ? null : list;
        if(newList != null) { value.added_subsections = newList; }
        break;
      }
      case 3: {
        if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        global::System.Collections.Generic.List<global::GridItemPropertyList> list = value.properties, original = list;
        // Property lists are read the same way. The order of items in the list is the order of
        // their field-3 records in the stream.
        if(list == null) { list = new global::System.Collections.Generic.List<global::GridItemPropertyList>(); }
        { int fieldNumber = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::GridItemPropertyList item = Read((global::GridItemPropertyList)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber)); }
        global::System.Collections.Generic.List<global::GridItemPropertyList> newList = ReferenceEquals(original, list) ? null : list;
        if(newList != null) { value.properties = newList; }
        break;
      }
      case 4: {
        if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        // A later field-4 record overwrites version, so the last value read is kept.
        value.version = reader.ReadInt32();
        break;
      }
      case 5: {
        if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.max_uid = reader.ReadInt32();
        break;
      }
      default: {
        if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        // Skipping uses the wire type from the header just read, so unknown varints and unknown
        // length-delimited blocks are both passed over without being interpreted.
        reader.SkipField();
        break;
      }
      }
    // Guarantees a non-null MasterMapDiffData with null lists when the message is empty.
    if(value == null) { value = new global::MasterMapDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// Fields are emitted in field-number order: refuid, tile diffs as sub-messages, wallpaper_id,
  /// then terrain diffs as sub-messages. Read does not depend on this order.
  /// </summary>
  private static void Write(global::MapSubsectionDiffData value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::MapSubsectionDiffData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MapSubsectionDiffData), value.GetType());{
      int refuid = value.refuid;
      if(refuid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(refuid, writer);
      }
    }
    {
      global::System.Collections.Generic.List<global::MapTileDiff> mapTiles = value.map_tiles;
      if(mapTiles != null) {
        global::System.Collections.Generic.List<global::MapTileDiff>.Enumerator en = mapTiles.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          // Every MapTileDiff becomes its own field-2 record, written through the MapTileDiff
          // overload below.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
          Write(obj, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    {
      // A zero wallpaper_id is not written, so it reads back as zero.
      int wallpaperId = value.wallpaper_id;
      if(wallpaperId != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(wallpaperId, writer);
      }
    }
    {
      global::System.Collections.Generic.List<global::MapTileTerrainDiff> mapTerrainTiles = value.map_terrain_tiles;
      if(mapTerrainTiles != null) {
        global::System.Collections.Generic.List<global::MapTileTerrainDiff>.Enumerator en = mapTerrainTiles.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          // Terrain diffs use field 4, and each element carries its own length so that its packed
          // or unpacked terrain values stay inside its record.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
          Write(obj, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads refuid and wallpaper_id by assignment and appends tile and terrain diffs to their lists.
  /// Interleaved field-2 and field-4 records each return to their own case and keep appending.
  /// </summary>
  private static global::MapSubsectionDiffData Read(global::MapSubsectionDiffData value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        if(value == null) { value = new global::MapSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.refuid = reader.ReadInt32();
        break;
      }
      case 2: {
        if(value == null) { value = new global::MapSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        global::System.Collections.Generic.List<global::MapTileDiff> list = value.map_tiles, original = list;
        // Tile diffs are read from null, one new MapTileDiff per record, until the next header is
        // no longer field 2.
        if(list == null) { list = new global::System.Collections.Generic.List<global::MapTileDiff>(); }
        { int fieldNumber = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MapTileDiff item = Read((global::MapTileDiff)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber)); }
        global::System.Collections.Generic.List<global::MapTileDiff> newList = ReferenceEquals(original, list) ? null : list;
        if(newList != null) { value.map_tiles = newList; }
        break;
      }
      case 3: {
        if(value == null) { value = new global::MapSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.wallpaper_id = reader.ReadInt32();
        break;
      }
      case 4: {
        if(value == null) { value = new global::MapSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        global::System.Collections.Generic.List<global::MapTileTerrainDiff> list = value.map_terrain_tiles, original = list;
        // Terrain diffs are collected the same way under field 4. Each nested Read handles both
        // encodings of its terrain values.
        if(list == null) { list = new global::System.Collections.Generic.List<global::MapTileTerrainDiff>(); }
        { int fieldNumber = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MapTileTerrainDiff item = Read((global::MapTileTerrainDiff)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber)); }
        global::System.Collections.Generic.List<global::MapTileTerrainDiff> newList = ReferenceEquals(original, list) ? null : list;
        if(newList != null) { value.map_terrain_tiles = newList; }
        break;
      }
      default: {
        if(value == null) { value = new global::MapSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        reader.SkipField();
        break;
      }
      }
    if(value == null) { value = new global::MapSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// All six members are written as varints and skipped when zero. A tile with x 0, y 0 and assetid
  /// 5 therefore writes only field 3, and the reader restores x and y as zero. A negative int32
  /// such as x = -1 is sign-extended by standard protobuf varint encoding and takes ten bytes.
  /// </summary>
  private static void Write(global::MapTileDiff value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::MapTileDiff)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MapTileDiff), value.GetType());{
      int x = value.x;
      if(x != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      int y = value.y;
      if(y != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
      }
    }
    {
      int assetid = value.assetid;
      if(assetid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(assetid, writer);
      }
    }
    {
      int uid = value.uid;
      if(uid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
      }
    }
    {
      int variation = value.variation;
      if(variation != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(variation, writer);
      }
    }
    {
      // The byte rotation is widened to int for the comparison with zero and written through
      // WriteByte as a varint under field 6. A rotation of 0 is omitted.
      byte rotation = value.rotation;
      if(rotation != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteByte(rotation, writer);
      }
    }
  }

  /// <summary>
  /// Each of the six fields is a plain assignment, so repeated headers overwrite earlier values and
  /// absent ones keep whatever value held before, which is the default for a fresh instance.
  /// </summary>
  private static global::MapTileDiff Read(global::MapTileDiff value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.x = reader.ReadInt32();
        break;
      }
      case 2: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.y = reader.ReadInt32();
        break;
      }
      case 3: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.assetid = reader.ReadInt32();
        break;
      }
      case 4: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.uid = reader.ReadInt32();
        break;
      }
      case 5: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.variation = reader.ReadInt32();
        break;
      }
      case 6: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        // Field 6 fills rotation through ReadByte, the counterpart of WriteByte in Write.
        value.rotation = reader.ReadByte();
        break;
      }
      default: {
        if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        reader.SkipField();
        break;
      }
      }
    if(value == null) { value = new global::MapTileDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// Only refuid and assetid are written, each as a varint that is skipped when zero.
  /// </summary>
  private static void Write(global::AddedSubsectionDiffData value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::AddedSubsectionDiffData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AddedSubsectionDiffData), value.GetType());{
      int refuid = value.refuid;
      if(refuid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(refuid, writer);
      }
    }
    {
      int assetid = value.assetid;
      if(assetid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(assetid, writer);
      }
    }
  }

  /// <summary>
  /// An AddedSubsectionDiffData arriving with neither field set still comes back as a non-null
  /// instance with both members at zero.
  /// </summary>
  private static global::AddedSubsectionDiffData Read(global::AddedSubsectionDiffData value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        if(value == null) { value = new global::AddedSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.refuid = reader.ReadInt32();
        break;
      }
      case 2: {
        if(value == null) { value = new global::AddedSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.assetid = reader.ReadInt32();
        break;
      }
      default: {
        if(value == null) { value = new global::AddedSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        reader.SkipField();
        break;
      }
      }
    if(value == null) { value = new global::AddedSubsectionDiffData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// x and y follow the usual zero-skip rule, but terrainData is written unpacked with one field-3
  /// header per element, and elements are not filtered. For example, the list 4, 0, 9 produces
  /// three records, and the zero is kept so that positions in the list survive.
  /// </summary>
  private static void Write(global::MapTileTerrainDiff value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::MapTileTerrainDiff)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MapTileTerrainDiff), value.GetType());{
      int x = value.x;
      if(x != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      int y = value.y;
      if(y != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
      }
    }
    {
      global::System.Collections.Generic.List<int> terrainData = value.terrainData;
      if(terrainData != null) {
        global::System.Collections.Generic.List<int>.Enumerator en = terrainData.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(obj, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reads x and y by assignment and appends terrain values, accepting either encoding for field 3.
  /// </summary>
  private static global::MapTileTerrainDiff Read(global::MapTileTerrainDiff value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        if(value == null) { value = new global::MapTileTerrainDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.x = reader.ReadInt32();
        break;
      }
      case 2: {
        if(value == null) { value = new global::MapTileTerrainDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.y = reader.ReadInt32();
        break;
      }
      case 3: {
        if(value == null) { value = new global::MapTileTerrainDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        global::System.Collections.Generic.List<int> list = value.terrainData, original = list;
        if(list == null) { list = new global::System.Collections.Generic.List<int>(); }
        // A WireType.String header means a packed block of consecutive varints, read until
        // HasSubValue reports the end of that block. Any other wire type means unpacked records,
        // gathered while the next header is still field 3. Write only produces the unpacked form,
        // but both are accepted. For example, a packed block holding 4, 0 and 9 and three separate
        // records decode to the same list.
        if(reader.WireType == ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader); while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { list.Add(reader.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader); }else { int fieldNumber = reader.FieldNumber; do { list.Add(reader.ReadInt32()); } while(reader.TryReadFieldHeader(fieldNumber)); }
        global::System.Collections.Generic.List<int> newList = ReferenceEquals(original, list) ? null : list;
        if(newList != null) { value.terrainData = newList; }
        break;
      }
      default: {
        if(value == null) { value = new global::MapTileTerrainDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        reader.SkipField();
        break;
      }
      }
    if(value == null) { value = new global::MapTileTerrainDiff(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// id is skipped when zero. template is written whenever it is non-null, so an empty string is
  /// still sent as a zero-length field 2 and reads back as empty rather than null.
  /// </summary>
  private static void Write(global::TemplateData value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::TemplateData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::TemplateData), value.GetType());{
      int id = value.id;
      if(id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
    }
    {
      string template = value.template;
      if(template != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(template, writer);
      }
    }
  }

  private static global::TemplateData Read(global::TemplateData value, global::ProtoBuf.ProtoReader reader){
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
      switch(field){
      case 1: {
        if(value == null) { value = new global::TemplateData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        value.id = reader.ReadInt32();
        break;
      }
      case 2: {
        if(value == null) { value = new global::TemplateData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        // A later field-2 record replaces an earlier template, and the member is assigned only
        // when ReadString returns a non-null string.
        string template = reader.ReadString();
        if(template != null) { value.template = template; }
        break;
      }
      default: {
        if(value == null) { value = new global::TemplateData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
        reader.SkipField();
        break;
      }
      }
    if(value == null) { value = new global::TemplateData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
    return value;
  }
  /// <summary>
  /// Scalars are written when non-zero or true, conditions as length-delimited sub-messages under
  /// field 3, and construction_materials as unpacked varints under field 4. Every material value is
  /// written, including zeros, so the list keeps its length and order.
  /// </summary>
  private static void Write(global::BuildingAvailabilityData value, global::ProtoBuf.ProtoWriter writer){
    if(value.GetType() != typeof(global::BuildingAvailabilityData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BuildingAvailabilityData), value.GetType());{
      int assetId = value.asset_id;
      if(assetId != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(assetId, writer);
      }
    }
    {
      int cost = value.cost;
      if(cost != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cost, writer);
      }
    }
    {
      global::System.Collections.Generic.List<global::DialogueCondition> conditions = value.conditions;
      if(conditions != null) {
        global::System.Collections.Generic.List<global::DialogueCondition>.Enumerator en = conditions.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          // Each condition is nested through its own Write overload and bracketed by StartSubItem
          // and EndSubItem so that its length is recorded.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
          Write(obj, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    {
      global::System.Collections.Generic.List<int> constructionMaterials = value.construction_materials;
      if(constructionMaterials != null) {
        global::System.Collections.Generic.List<int>.Enumerator en = constructionMaterials.GetEnumerator();
        while (en.MoveNext()) {
          var obj = en.Current;
          // One field-4 header precedes every material value, so a list of n materials costs n tag
          // bytes in addition to the values themselves.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(obj, writer);
        }
      }
    }
    {
      int constructionTime = value.construction_time;
      if(constructionTime != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(constructionTime, writer);
      }
    }
    {
      // mission_only is written only when true, because false is its default and is restored by
      // leaving the field out.
      bool missionOnly = value.mission_only;
      if(missionOnly != default(bool)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(missionOnly, writer);
      }
    }
    {
      // A zero source is omitted like the other integer fields, so it reads back as zero.
      int source = value.source;
      if(source != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(source, writer);
      }
    }
  }
  }
