/*
 * Encodes and decodes each nested contract as protobuf fields, through a static writer and reader
 * pair per type, called from the GameData record writers and from one another
 * (MissionWaveGenerator to DictItem to DrawConfig, for instance). Writers emit only non-default
 * values, so zero, false and null leave no bytes, and they wrap every nested object in a
 * length-prefixed sub-item opened by StartSubItem and closed by EndSubItem. Readers loop until
 * ReadFieldHeader returns zero or less, build the target lazily, register it with NoteObject, skip
 * unknown field numbers and always hand back a non-null instance. Singular nested fields are read
 * into the current value, so repeats merge, while list readers start each element from null and
 * append it. Each writer passes any runtime type it does not handle to ThrowUnexpectedSubtype.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolvaRexData;
using StarLord.Data;
using Framework.Data;

/// <summary>
/// Writers and readers of the plain contracts and the closed generics (WeightedItem, DictItem,
/// DrawConfig), by the same rules as the GameData records. WeightedItem<GachaDropData> and
/// WeightedItem<RangedRewardData> are roots: their subtype block goes first, under tag 100.
/// </summary>
public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Writes the body of the tag-100 block for the gacha root. Only ConditionScript, as field 1,
	/// lives here; Weight and Item are written by the root writer after this block closes. A
	/// further subclass is handed to ThrowUnexpectedSubtype instead of being written.
	/// </summary>
	private static void Write(WeightedConditionalItem<GachaDropData> s, ProtoWriter t){
		if (s.GetType() != typeof(WeightedConditionalItem<GachaDropData>))
			ThrowUnexpectedSubtype(typeof(WeightedConditionalItem<GachaDropData>), s.GetType());
		// A null script writes nothing and leaves a zero-length block. The reader still turns that
		// empty block into a WeightedConditionalItem, so the subtype survives the round trip.
		if (s.ConditionScript != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.ConditionScript, t);
		}
	}

	/// <summary>
	/// Receives either null or an object the root reader has already converted to this subtype, and
	/// fills field 1 into it. It creates the subtype here when nothing was passed, which is how an
	/// empty block still yields the right type.
	/// </summary>
	private static WeightedConditionalItem<GachaDropData> ReadWeightedConditionalItem(WeightedConditionalItem<GachaDropData> s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			// Creation waits for the first field header, and NoteObject registers the new instance
			// with the reader as soon as it exists.
			if (s == null) ProtoReader.NoteObject(s = new WeightedConditionalItem<GachaDropData>(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				// A null result leaves any script already on the object untouched rather than
				// clearing it.
				if (x != null) s.ConditionScript = x;
				}
				break;
			default:
				// Unknown field numbers are skipped, so bytes that carry extra fields still read.
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedConditionalItem<GachaDropData>(), t);
		return s;
	}

	/// <summary>
	/// Subtype block for the ranged-reward root. Each condition becomes its own field-1 sub-item,
	/// so a list of three conditions writes three field headers, each followed by a length and one
	/// ConditionCallData body.
	/// </summary>
	private static void Write(WeightedConditionsItem<RangedRewardData> s, ProtoWriter t){
		if (s.GetType() != typeof(WeightedConditionsItem<RangedRewardData>))
			ThrowUnexpectedSubtype(typeof(WeightedConditionsItem<RangedRewardData>), s.GetType());
		SubItemToken token;
		// A null list and an empty list produce the same bytes, which is none. On reading,
		// Conditions then stays as the constructor left it, because the reader only creates a list
		// when a first element arrives.
		if (s.Conditions != null) foreach (ConditionCallData item in s.Conditions) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteConditionCallData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Builds or fills the ranged subtype. Every field 1 appends one newly read ConditionCallData,
	/// so when the object passed in already holds conditions, the read ones are added after them.
	/// </summary>
	private static WeightedConditionsItem<RangedRewardData> ReadWeightedConditionsItem(WeightedConditionsItem<RangedRewardData> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WeightedConditionsItem<RangedRewardData>(), t);
			switch (num) {
			case 1:
				if (s.Conditions == null) s.Conditions = new List<ConditionCallData>();
				token = ProtoReader.StartSubItem(t);
				s.Conditions.Add(ReadConditionCallData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedConditionsItem<RangedRewardData>(), t);
		return s;
	}

	/// <summary>
	/// Writes a condition call as three fields: the TestAsFalse flag (1), the ConditionID string
	/// (2), and one StringData sub-item per argument (3), the last through WriteStringData.
	/// </summary>
	private static void WriteConditionCallData(ConditionCallData s, ProtoWriter t){
		if (s.GetType() != typeof(ConditionCallData))
			ThrowUnexpectedSubtype(typeof(ConditionCallData), s.GetType());
		SubItemToken token;
		// Only true is written. False is the default and costs no bytes, and on reading the flag
		// keeps the value the constructor gave it.
		if (s.TestAsFalse) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.TestAsFalse, t);
		}
		if (s.ConditionID != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.ConditionID, t);
		}
		if (s.Arguments != null) foreach (StringData item in s.Arguments) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteStringData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Shared by the ranged subtype's conditions list and by PlanetProgressionData.MissionType.
	/// Both callers pass null, so every call builds a separate ConditionCallData for its list slot.
	/// </summary>
	private static ConditionCallData ReadConditionCallData(ConditionCallData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ConditionCallData(), t);
			switch (num) {
			case 1:
				s.TestAsFalse = t.ReadBoolean();
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.ConditionID = x;
				}
				break;
			case 3:
				if (s.Arguments == null) s.Arguments = new List<StringData>();
				token = ProtoReader.StartSubItem(t);
				// Each argument is read from null and appended. Arguments keep their order because
				// the writer emits them in list order and the reader appends them in stream order.
				s.Arguments.Add(ReadStringData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ConditionCallData(), t);
		return s;
	}

	/// <summary>
	/// Writes GraphicData as two repeated sub-item fields: string members under 1 and color members
	/// under 2. All string members come before all color members in the output, though the reader
	/// also accepts them interleaved.
	/// </summary>
	private static void WriteGraphicData(GraphicData s, ProtoWriter t){
		if (s.GetType() != typeof(GraphicData))
			ThrowUnexpectedSubtype(typeof(GraphicData), s.GetType());
		SubItemToken token;
		if (s.Strings != null) foreach (GraphicData.StringMember item in s.Strings) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteStringMember(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Colors != null) foreach (GraphicData.ColorMember item in s.Colors) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteColorMember(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Fills the two member lists, creating each list on its first element. Reading the same bytes
	/// into an object that already has members appends to them.
	/// </summary>
	private static GraphicData ReadGraphicData(GraphicData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GraphicData(), t);
			switch (num) {
			case 1:
				if (s.Strings == null) s.Strings = new List<GraphicData.StringMember>();
				token = ProtoReader.StartSubItem(t);
				s.Strings.Add(ReadStringMember(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				if (s.Colors == null) s.Colors = new List<GraphicData.ColorMember>();
				token = ProtoReader.StartSubItem(t);
				s.Colors.Add(ReadColorMember(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GraphicData(), t);
		return s;
	}

	/// <summary>
	/// Controller and Move both go through the SimpleBehaviour writer. Only their field numbers, 1
	/// and 2, tell them apart on the wire.
	/// </summary>
	private static void WriteSimpleBehaviourData(SimpleBehaviourData s, ProtoWriter t){
		if (s.GetType() != typeof(SimpleBehaviourData))
			ThrowUnexpectedSubtype(typeof(SimpleBehaviourData), s.GetType());
		SubItemToken token;
		if (s.Controller != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Controller, t);
			WriteSimpleBehaviour(s.Controller, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Move != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Move, t);
			WriteSimpleBehaviour(s.Move, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Hands the current Controller or Move to the nested reader. A field repeated in the stream
	/// therefore merges into the same object instead of replacing it, and a first occurrence
	/// creates it.
	/// </summary>
	private static SimpleBehaviourData ReadSimpleBehaviourData(SimpleBehaviourData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SimpleBehaviourData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				s.Controller = ReadSimpleBehaviour(s.Controller, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Move = ReadSimpleBehaviour(s.Move, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SimpleBehaviourData(), t);
		return s;
	}

	/// <summary>
	/// Writes a class name and three floats. Each nonzero float costs one header byte and four
	/// value bytes as Fixed32. So Arg1 = 1.5 with Arg2 and Arg3 at 0 gives exactly those five bytes
	/// after the class name.
	/// </summary>
	private static void WriteSimpleBehaviour(SimpleBehaviour s, ProtoWriter t){
		if (s.GetType() != typeof(SimpleBehaviour))
			ThrowUnexpectedSubtype(typeof(SimpleBehaviour), s.GetType());
		if (s.Class != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Class, t);
		}
		// The test uses float equality. Negative zero compares equal to 0f and is dropped, while
		// NaN compares unequal and is written.
		if (s.Arg1 != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Arg1, t);
		}
		if (s.Arg2 != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Arg2, t);
		}
		if (s.Arg3 != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Arg3, t);
		}
	}

	/// <summary>
	/// Reads the class name and the three Fixed32 floats. Floats left out keep the value the object
	/// had before the call.
	/// </summary>
	private static SimpleBehaviour ReadSimpleBehaviour(SimpleBehaviour s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SimpleBehaviour(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Class = x;
				}
				break;
			case 2:
				s.Arg1 = t.ReadSingle();
				break;
			case 3:
				s.Arg2 = t.ReadSingle();
				break;
			case 4:
				s.Arg3 = t.ReadSingle();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SimpleBehaviour(), t);
		return s;
	}

	/// <summary>
	/// Writes four optional script strings under fields 1 to 4, and the PhylacteryData, when
	/// present, as a sub-item under 5.
	/// </summary>
	private static void WriteGameTutorialData(GameTutorialData s, ProtoWriter t){
		if (s.GetType() != typeof(GameTutorialData))
			ThrowUnexpectedSubtype(typeof(GameTutorialData), s.GetType());
		SubItemToken token;
		if (s.ConditionScript != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.ConditionScript, t);
		}
		if (s.OnOpenScript != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.OnOpenScript, t);
		}
		if (s.OnCloseScript != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.OnCloseScript, t);
		}
		if (s.LoadAssetsScript != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.LoadAssetsScript, t);
		}
		if (s.PhylacteryData != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.PhylacteryData, t);
			WritePhylacteryData(s.PhylacteryData, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the scripts back, and merges field 5 into the existing PhylacteryData when one is
	/// already set.
	/// </summary>
	private static GameTutorialData ReadGameTutorialData(GameTutorialData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GameTutorialData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.ConditionScript = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.OnOpenScript = x;
				}
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.OnCloseScript = x;
				}
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.LoadAssetsScript = x;
				}
				break;
			case 5:
				token = ProtoReader.StartSubItem(t);
				s.PhylacteryData = ReadPhylacteryData(s.PhylacteryData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GameTutorialData(), t);
		return s;
	}

	/// <summary>
	/// Writes the three text fields of a PhylacteryData as plain strings, leaving out the null
	/// ones.
	/// </summary>
	private static void WritePhylacteryData(PhylacteryData s, ProtoWriter t){
		if (s.GetType() != typeof(PhylacteryData))
			ThrowUnexpectedSubtype(typeof(PhylacteryData), s.GetType());
		if (s.CharacterPrefab != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.CharacterPrefab, t);
		}
		if (s.CharacterName != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.CharacterName, t);
		}
		if (s.Text != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.Text, t);
		}
	}

	/// <summary>
	/// Maps fields 1 to 3 back onto the three strings. Absent fields keep their prior values.
	/// </summary>
	private static PhylacteryData ReadPhylacteryData(PhylacteryData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new PhylacteryData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.CharacterPrefab = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.CharacterName = x;
				}
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.Text = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new PhylacteryData(), t);
		return s;
	}

	/// <summary>
	/// Writes the mission type: the WaveType string (1), WaveCount (2), one Range sub-item per
	/// entry (3), then Level (4). Integers are varints, so a count of 5 takes one byte, while a
	/// negative count is sign-extended and takes ten.
	/// </summary>
	private static void WriteMissionTypeData(MissionTypeData s, ProtoWriter t){
		if (s.GetType() != typeof(MissionTypeData))
			ThrowUnexpectedSubtype(typeof(MissionTypeData), s.GetType());
		SubItemToken token;
		if (s.WaveType != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.WaveType, t);
		}
		if (s.WaveCount != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.WaveCount, t);
		}
		if (s.Ranges != null) foreach (Range item in s.Ranges) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteRange(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Level != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Level, t);
		}
	}

	/// <summary>
	/// Each field 3 appends a freshly read Range. WaveCount and Level are overwritten by the last
	/// occurrence in the stream.
	/// </summary>
	private static MissionTypeData ReadMissionTypeData(MissionTypeData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionTypeData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.WaveType = x;
				}
				break;
			case 2:
				s.WaveCount = t.ReadInt32();
				break;
			case 3:
				if (s.Ranges == null) s.Ranges = new List<Range>();
				token = ProtoReader.StartSubItem(t);
				s.Ranges.Add(ReadRange(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				s.Level = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionTypeData(), t);
		return s;
	}

	/// <summary>
	/// Writes the two bounds as varints. A Range of 0 and 0 writes nothing, but its parent still
	/// emits a zero-length sub-item. ReadRange builds a new Range from that, so the property stays
	/// non-null after the round trip.
	/// </summary>
	private static void WriteRange(Range s, ProtoWriter t){
		if (s.GetType() != typeof(Range))
			ThrowUnexpectedSubtype(typeof(Range), s.GetType());
		if (s.A != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.A, t);
		}
		if (s.B != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.B, t);
		}
	}

	/// <summary>
	/// Fills A and B. An empty body reaches the final null check and returns a fresh Range with
	/// both bounds as constructed.
	/// </summary>
	private static Range ReadRange(Range s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new Range(), t);
			switch (num) {
			case 1:
				s.A = t.ReadInt32();
				break;
			case 2:
				s.B = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new Range(), t);
		return s;
	}

	/// <summary>
	/// WaveRange is the only field, written as a sub-item under 1.
	/// </summary>
	private static void WriteWaveList(WaveList s, ProtoWriter t){
		if (s.GetType() != typeof(WaveList))
			ThrowUnexpectedSubtype(typeof(WaveList), s.GetType());
		SubItemToken token;
		if (s.WaveRange != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.WaveRange, t);
			WriteRange(s.WaveRange, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Merges into an existing WaveRange when the object passed in already has one.
	/// </summary>
	private static WaveList ReadWaveList(WaveList s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WaveList(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				s.WaveRange = ReadRange(s.WaveRange, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WaveList(), t);
		return s;
	}

	/// <summary>
	/// SpawnType is written through its integer value, and the member whose value is 0 is left out.
	/// SpawnSpecific and Count follow as fields 2 and 3.
	/// </summary>
	private static void WriteUnitGroupDesc(UnitGroupDesc s, ProtoWriter t){
		if (s.GetType() != typeof(UnitGroupDesc))
			ThrowUnexpectedSubtype(typeof(UnitGroupDesc), s.GetType());
		if (s.SpawnType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.SpawnType, t);
		}
		if (s.SpawnSpecific != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.SpawnSpecific, t);
		}
		if (s.Count != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Count, t);
		}
	}

	private static UnitGroupDesc ReadUnitGroupDesc(UnitGroupDesc s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new UnitGroupDesc(), t);
			switch (num) {
			case 1:
				// The integer is cast straight to SpawnType. C# does not check the range, so a
				// number with no named member becomes an unnamed enum value.
				s.SpawnType = (SpawnType)t.ReadInt32();
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.SpawnSpecific = x;
				}
				break;
			case 3:
				s.Count = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new UnitGroupDesc(), t);
		return s;
	}

	/// <summary>
	/// Writes the Xp and Coins amounts as varint fields 1 and 2, each left out when zero.
	/// </summary>
	private static void WriteLevelUpStage(LevelUpStage s, ProtoWriter t){
		if (s.GetType() != typeof(LevelUpStage))
			ThrowUnexpectedSubtype(typeof(LevelUpStage), s.GetType());
		if (s.Xp != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Xp, t);
		}
		if (s.Coins != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Coins, t);
		}
	}

	/// <summary>
	/// Either field may be missing. A stage written with both values at zero reads back as a new
	/// LevelUpStage with the constructor's values.
	/// </summary>
	private static LevelUpStage ReadLevelUpStage(LevelUpStage s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new LevelUpStage(), t);
			switch (num) {
			case 1:
				s.Xp = t.ReadInt32();
				break;
			case 2:
				s.Coins = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new LevelUpStage(), t);
		return s;
	}

	/// <summary>
	/// Writes the decor settings. Decors repeats field 1 once per string, the three floats use
	/// Fixed32, Fog only appears when true, and FogColor is a Color4Data sub-item.
	/// </summary>
	private static void WriteDecorData(DecorData s, ProtoWriter t){
		if (s.GetType() != typeof(DecorData))
			ThrowUnexpectedSubtype(typeof(DecorData), s.GetType());
		SubItemToken token;
		if (s.Decors != null) foreach (string item in s.Decors) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.Fov != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Fov, t);
		}
		if (s.MinimumHorizonDistance != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MinimumHorizonDistance, t);
		}
		if (s.SkyBox != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.SkyBox, t);
		}
		if (s.Fog) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.Fog, t);
		}
		if (s.FogColor != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.FogColor, t);
			WriteColor4Data(s.FogColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Density != 0f) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Density, t);
		}
		if (s.TileSpeed != 0f) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.TileSpeed, t);
		}
	}

	/// <summary>
	/// Reads the settings back in any field order, and merges field 6 into an existing FogColor.
	/// </summary>
	private static DecorData ReadDecorData(DecorData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new DecorData(), t);
			switch (num) {
			case 1:
				if (s.Decors == null) s.Decors = new List<string>();
				// List entries are appended as read, with no null check, unlike the single-string
				// fields of this reader.
				s.Decors.Add(t.ReadString());
				break;
			case 2:
				s.Fov = t.ReadSingle();
				break;
			case 3:
				s.MinimumHorizonDistance = t.ReadSingle();
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.SkyBox = x;
				}
				break;
			case 5:
				s.Fog = t.ReadBoolean();
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.FogColor = ReadColor4Data(s.FogColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				s.Density = t.ReadSingle();
				break;
			case 8:
				s.TileSpeed = t.ReadSingle();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new DecorData(), t);
		return s;
	}

	/// <summary>
	/// Writes a reward as currency, quantity and an optional reference ID. For the sample coin
	/// reward of 500, Quantity needs a two-byte varint because 500 exceeds 127, while a quantity of
	/// 2 fits in one byte.
	/// </summary>
	private static void WriteRewardData(RewardData s, ProtoWriter t){
		if (s.GetType() != typeof(RewardData))
			ThrowUnexpectedSubtype(typeof(RewardData), s.GetType());
		// Whichever Currency member has the value 0 is never written. On reading, Type then keeps
		// whatever the constructor set.
		if (s.Type != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.Type, t);
		}
		if (s.Quantity != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Quantity, t);
		}
		if (s.RefID != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.RefID, t);
		}
	}

	/// <summary>
	/// Rebuilds the reward from fields 1 to 3. RefID stays as constructed when field 3 is missing.
	/// </summary>
	private static RewardData ReadRewardData(RewardData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new RewardData(), t);
			switch (num) {
			case 1:
				s.Type = (Currency)t.ReadInt32();
				break;
			case 2:
				s.Quantity = t.ReadInt32();
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.RefID = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new RewardData(), t);
		return s;
	}

	/// <summary>
	/// Uses the same currency-first layout as RewardData, but with a minimum and a maximum. Field 3
	/// means QuantityMax here, and RefID moves to 4, so the same field number carries different
	/// data in the two types.
	/// </summary>
	private static void WriteRangedRewardData(RangedRewardData s, ProtoWriter t){
		if (s.GetType() != typeof(RangedRewardData))
			ThrowUnexpectedSubtype(typeof(RangedRewardData), s.GetType());
		if (s.Type != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.Type, t);
		}
		if (s.QuantityMin != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.QuantityMin, t);
		}
		if (s.QuantityMax != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.QuantityMax, t);
		}
		if (s.RefID != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.RefID, t);
		}
	}

	/// <summary>
	/// Reads the four fields. A range written with min and max both at zero reads back with both
	/// left at their constructed values.
	/// </summary>
	private static RangedRewardData ReadRangedRewardData(RangedRewardData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new RangedRewardData(), t);
			switch (num) {
			case 1:
				s.Type = (Currency)t.ReadInt32();
				break;
			case 2:
				s.QuantityMin = t.ReadInt32();
				break;
			case 3:
				s.QuantityMax = t.ReadInt32();
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.RefID = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new RangedRewardData(), t);
		return s;
	}

	/// <summary>
	/// Writes a drop as a GachaContentData reference sub-item, through the shared
	/// WriteGameDataReference, plus a quantity.
	/// </summary>
	private static void WriteGachaDropData(GachaDropData s, ProtoWriter t){
		if (s.GetType() != typeof(GachaDropData))
			ThrowUnexpectedSubtype(typeof(GachaDropData), s.GetType());
		SubItemToken token;
		if (s.ContentData != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.ContentData, t);
			WriteGameDataReference(s.ContentData, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Quantity != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Quantity, t);
		}
	}

	private static GachaDropData ReadGachaDropData(GachaDropData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GachaDropData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				// The result is cast to the GachaContentData reference type. C# throws
				// InvalidCastException when the object read is of another type.
				s.ContentData = (GameDataReference<GachaContentData>)ReadGameDataReference(s.ContentData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				s.Quantity = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GachaDropData(), t);
		return s;
	}

	/// <summary>
	/// Writes the combat stats: the Visual string (1), the CenterOffset vector (2), the ElementData
	/// reference (3), five varint stats (4 to 8), and one EntityTypeData sub-item per entry (9).
	/// </summary>
	private static void WriteBattleStats(BattleStats s, ProtoWriter t){
		if (s.GetType() != typeof(BattleStats))
			ThrowUnexpectedSubtype(typeof(BattleStats), s.GetType());
		SubItemToken token;
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.CenterOffset != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CenterOffset, t);
			WriteVector3Data(s.CenterOffset, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.ElementData != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.ElementData, t);
			WriteGameDataReference(s.ElementData, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.RankMax != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.RankMax, t);
		}
		if (s.BaseAtk != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.BaseAtk, t);
		}
		if (s.AtkInc != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.AtkInc, t);
		}
		if (s.BaseHp != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.BaseHp, t);
		}
		if (s.HpInc != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.HpInc, t);
		}
		if (s.EntTypes != null) foreach (EntityTypeData item in s.EntTypes) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteEntityTypeData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Merges CenterOffset and ElementData into their existing values and appends entity types.
	/// Each stat integer is simply overwritten.
	/// </summary>
	private static BattleStats ReadBattleStats(BattleStats s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new BattleStats(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.CenterOffset = ReadVector3Data(s.CenterOffset, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.ElementData = (GameDataReference<ElementData>)ReadGameDataReference(s.ElementData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				s.RankMax = t.ReadInt32();
				break;
			case 5:
				s.BaseAtk = t.ReadInt32();
				break;
			case 6:
				s.AtkInc = t.ReadInt32();
				break;
			case 7:
				s.BaseHp = t.ReadInt32();
				break;
			case 8:
				s.HpInc = t.ReadInt32();
				break;
			case 9:
				if (s.EntTypes == null) s.EntTypes = new List<EntityTypeData>();
				token = ProtoReader.StartSubItem(t);
				s.EntTypes.Add(ReadEntityTypeData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new BattleStats(), t);
		return s;
	}

	/// <summary>
	/// Writes one enum field. An entry whose EntType is 0 writes an empty sub-item, yet the reader
	/// still appends a new EntityTypeData for it, so the list keeps its length: three entries in
	/// give three entries out.
	/// </summary>
	private static void WriteEntityTypeData(EntityTypeData s, ProtoWriter t){
		if (s.GetType() != typeof(EntityTypeData))
			ThrowUnexpectedSubtype(typeof(EntityTypeData), s.GetType());
		if (s.EntType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.EntType, t);
		}
	}

	private static EntityTypeData ReadEntityTypeData(EntityTypeData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new EntityTypeData(), t);
			switch (num) {
			case 1:
				s.EntType = (EntityType)t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new EntityTypeData(), t);
		return s;
	}

	/// <summary>
	/// ControllerData has no encoded fields. After the type check nothing is written, so a present
	/// ControllerData becomes an empty sub-item.
	/// </summary>
	private static void WriteControllerData(ControllerData s, ProtoWriter t){
		if (s.GetType() != typeof(ControllerData))
			ThrowUnexpectedSubtype(typeof(ControllerData), s.GetType());
	}

	/// <summary>
	/// Skips whatever fields arrive and returns an instance either way. A zero-length body creates
	/// it at the final null check.
	/// </summary>
	private static ControllerData ReadControllerData(ControllerData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ControllerData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new ControllerData(), t);
		return s;
	}

	/// <summary>
	/// Writes the fire point as a Vector3Data sub-item (1), a QuaternionData sub-item (2) and the
	/// UseMuzzle flag (3), the flag only when true.
	/// </summary>
	private static void WriteFireInterface(FireInterface s, ProtoWriter t){
		if (s.GetType() != typeof(FireInterface))
			ThrowUnexpectedSubtype(typeof(FireInterface), s.GetType());
		SubItemToken token;
		if (s.Vector != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Vector, t);
			WriteVector3Data(s.Vector, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Rotation != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Rotation, t);
			WriteQuaternionData(s.Rotation, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.UseMuzzle) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.UseMuzzle, t);
		}
	}

	/// <summary>
	/// Merges into existing Vector and Rotation objects rather than replacing them.
	/// </summary>
	private static FireInterface ReadFireInterface(FireInterface s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new FireInterface(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				s.Vector = ReadVector3Data(s.Vector, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Rotation = ReadQuaternionData(s.Rotation, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				s.UseMuzzle = t.ReadBoolean();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new FireInterface(), t);
		return s;
	}

	/// <summary>
	/// Like ControllerData, MoveData writes no fields of its own; the check against subclasses is
	/// all it does.
	/// </summary>
	private static void WriteMoveData(MoveData s, ProtoWriter t){
		if (s.GetType() != typeof(MoveData))
			ThrowUnexpectedSubtype(typeof(MoveData), s.GetType());
	}

	/// <summary>
	/// Consumes and discards every field, and returns a fresh MoveData when none was passed.
	/// </summary>
	private static MoveData ReadMoveData(MoveData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MoveData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new MoveData(), t);
		return s;
	}

	/// <summary>
	/// Writes a list of SpawnTypeClass sub-items (1), the ColorRef integer (2), and X and Z as
	/// Fixed32 floats (3 and 4).
	/// </summary>
	private static void WriteSpawnTypeData(SpawnTypeData s, ProtoWriter t){
		if (s.GetType() != typeof(SpawnTypeData))
			ThrowUnexpectedSubtype(typeof(SpawnTypeData), s.GetType());
		SubItemToken token;
		if (s.SpawnType != null) foreach (SpawnTypeClass item in s.SpawnType) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteSpawnTypeClass(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.ColorRef != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.ColorRef, t);
		}
		if (s.X != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.X, t);
		}
		if (s.Z != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Z, t);
		}
	}

	/// <summary>
	/// Appends each SpawnTypeClass read from null. The scalar fields take the last value seen.
	/// </summary>
	private static SpawnTypeData ReadSpawnTypeData(SpawnTypeData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SpawnTypeData(), t);
			switch (num) {
			case 1:
				if (s.SpawnType == null) s.SpawnType = new List<SpawnTypeClass>();
				token = ProtoReader.StartSubItem(t);
				s.SpawnType.Add(ReadSpawnTypeClass(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				s.ColorRef = t.ReadInt32();
				break;
			case 3:
				s.X = t.ReadSingle();
				break;
			case 4:
				s.Z = t.ReadSingle();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SpawnTypeData(), t);
		return s;
	}

	/// <summary>
	/// Writes the single SpawnType enum as an integer, leaving out the zero member.
	/// </summary>
	private static void WriteSpawnTypeClass(SpawnTypeClass s, ProtoWriter t){
		if (s.GetType() != typeof(SpawnTypeClass))
			ThrowUnexpectedSubtype(typeof(SpawnTypeClass), s.GetType());
		if (s.SpawnType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.SpawnType, t);
		}
	}

	/// <summary>
	/// Casts the integer to SpawnType without a range check, as the other SpawnType readers do.
	/// </summary>
	private static SpawnTypeClass ReadSpawnTypeClass(SpawnTypeClass s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SpawnTypeClass(), t);
			switch (num) {
			case 1:
				s.SpawnType = (SpawnType)t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SpawnTypeClass(), t);
		return s;
	}

	/// <summary>
	/// Writes the shot settings. FireInterface goes through WriteGameData, the writer for the
	/// GameData records, rather than a contract writer. The three curves at 8, 9 and 11 share
	/// WriteAnimationCurveData, with the CurveXScale float between them at 10.
	/// </summary>
	private static void WriteShotData(ShotData s, ProtoWriter t){
		if (s.GetType() != typeof(ShotData))
			ThrowUnexpectedSubtype(typeof(ShotData), s.GetType());
		SubItemToken token;
		if (s.FireInterface != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.FireInterface, t);
			WriteGameData(s.FireInterface, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.FireStyle != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.FireStyle, t);
		}
		if (s.Projectile != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Projectile, t);
			WriteGameDataReference(s.Projectile, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.DamageRatio != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.DamageRatio, t);
		}
		if (s.FireRate != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.FireRate, t);
		}
		if (s.SkillRefill != 0f) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.SkillRefill, t);
		}
		if (s.ControllerType != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.ControllerType, t);
			WriteSimpleBehaviourData(s.ControllerType, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.CurveXAxis != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CurveXAxis, t);
			WriteAnimationCurveData(s.CurveXAxis, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.CurveZAxis != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CurveZAxis, t);
			WriteAnimationCurveData(s.CurveZAxis, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.CurveXScale != 0f) {
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.CurveXScale, t);
		}
		if (s.CurveScale != null) {
			ProtoWriter.WriteFieldHeader(11, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CurveScale, t);
			WriteAnimationCurveData(s.CurveScale, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	private static ShotData ReadShotData(ShotData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ShotData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				// Read back through ReadGameData and cast to FireInterfaceData. The cast throws
				// InvalidCastException if the stream yields a different GameData type.
				s.FireInterface = (FireInterfaceData)ReadGameData(s.FireInterface, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				s.FireStyle = (FireStyle)t.ReadInt32();
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.Projectile = (GameDataReference<ProjectileData>)ReadGameDataReference(s.Projectile, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				s.DamageRatio = t.ReadSingle();
				break;
			case 5:
				s.FireRate = t.ReadSingle();
				break;
			case 6:
				s.SkillRefill = t.ReadSingle();
				break;
			case 7:
				token = ProtoReader.StartSubItem(t);
				s.ControllerType = ReadSimpleBehaviourData(s.ControllerType, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 8:
				token = ProtoReader.StartSubItem(t);
				// All three curves use the same reader, and only the field number picks the target
				// property.
				s.CurveXAxis = ReadAnimationCurveData(s.CurveXAxis, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 9:
				token = ProtoReader.StartSubItem(t);
				s.CurveZAxis = ReadAnimationCurveData(s.CurveZAxis, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 10:
				s.CurveXScale = t.ReadSingle();
				break;
			case 11:
				token = ProtoReader.StartSubItem(t);
				s.CurveScale = ReadAnimationCurveData(s.CurveScale, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ShotData(), t);
		return s;
	}

	/// <summary>
	/// Writes an animation curve as one KeyframeData sub-item per keyframe (1), followed by the
	/// LoopMode integer (2).
	/// </summary>
	private static void WriteAnimationCurveData(AnimationCurveData s, ProtoWriter t){
		if (s.GetType() != typeof(AnimationCurveData))
			ThrowUnexpectedSubtype(typeof(AnimationCurveData), s.GetType());
		SubItemToken token;
		if (s.Keyframes != null) foreach (KeyframeData item in s.Keyframes) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteKeyframeData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.LoopMode != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.LoopMode, t);
		}
	}

	/// <summary>
	/// Appends keyframes in stream order and overwrites LoopMode with the last value read.
	/// </summary>
	private static AnimationCurveData ReadAnimationCurveData(AnimationCurveData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new AnimationCurveData(), t);
			switch (num) {
			case 1:
				if (s.Keyframes == null) s.Keyframes = new List<KeyframeData>();
				token = ProtoReader.StartSubItem(t);
				s.Keyframes.Add(ReadKeyframeData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				s.LoopMode = (LoopMode)t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new AnimationCurveData(), t);
		return s;
	}

	/// <summary>
	/// Writes the four keyframe floats as Fixed32. A keyframe at time 0 and value 0 with flat
	/// tangents writes no fields, yet its empty sub-item still becomes one list entry on reading.
	/// </summary>
	private static void WriteKeyframeData(KeyframeData s, ProtoWriter t){
		if (s.GetType() != typeof(KeyframeData))
			ThrowUnexpectedSubtype(typeof(KeyframeData), s.GetType());
		if (s.InTangent != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.InTangent, t);
		}
		if (s.OutTangent != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.OutTangent, t);
		}
		if (s.Time != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Time, t);
		}
		if (s.Value != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Value, t);
		}
	}

	/// <summary>
	/// Fills the floats in any order. Absent ones keep their constructed values.
	/// </summary>
	private static KeyframeData ReadKeyframeData(KeyframeData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new KeyframeData(), t);
			switch (num) {
			case 1:
				s.InTangent = t.ReadSingle();
				break;
			case 2:
				s.OutTangent = t.ReadSingle();
				break;
			case 3:
				s.Time = t.ReadSingle();
				break;
			case 4:
				s.Value = t.ReadSingle();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new KeyframeData(), t);
		return s;
	}

	/// <summary>
	/// Writes the pool's SpawnType, then one DroneData reference sub-item per enemy under field 2.
	/// </summary>
	private static void WriteUnitPool(UnitPool s, ProtoWriter t){
		if (s.GetType() != typeof(UnitPool))
			ThrowUnexpectedSubtype(typeof(UnitPool), s.GetType());
		SubItemToken token;
		if (s.SpawnType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.SpawnType, t);
		}
		if (s.Enemy != null) foreach (GameDataReference<DroneData> item in s.Enemy) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteGameDataReference(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	private static UnitPool ReadUnitPool(UnitPool s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new UnitPool(), t);
			switch (num) {
			case 1:
				s.SpawnType = (SpawnType)t.ReadInt32();
				break;
			case 2:
				if (s.Enemy == null) s.Enemy = new List<GameDataReference<DroneData>>();
				token = ProtoReader.StartSubItem(t);
				// Each enemy reference is read from null and cast to the DroneData reference type
				// before it is appended.
				s.Enemy.Add((GameDataReference<DroneData>)ReadGameDataReference(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new UnitPool(), t);
		return s;
	}

	/// <summary>
	/// Writes the content generator's Level and Length as varints, and the WavesPool reference as a
	/// sub-item.
	/// </summary>
	private static void WriteMissionContentGenerator(MissionContentGenerator s, ProtoWriter t){
		if (s.GetType() != typeof(MissionContentGenerator))
			ThrowUnexpectedSubtype(typeof(MissionContentGenerator), s.GetType());
		SubItemToken token;
		if (s.Level != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Level, t);
		}
		if (s.Length != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Length, t);
		}
		if (s.WavesPool != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.WavesPool, t);
			WriteGameDataReference(s.WavesPool, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// The WavesPool reference merges into the existing one and is cast to the
	/// DropTableDataMissionWaveGenerator reference type.
	/// </summary>
	private static MissionContentGenerator ReadMissionContentGenerator(MissionContentGenerator s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionContentGenerator(), t);
			switch (num) {
			case 1:
				s.Level = t.ReadInt32();
				break;
			case 2:
				s.Length = t.ReadInt32();
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.WavesPool = (GameDataReference<DropTableDataMissionWaveGenerator>)ReadGameDataReference(s.WavesPool, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionContentGenerator(), t);
		return s;
	}

	/// <summary>
	/// Writes MaxEnemiesCount (1), one DictItem&lt;DrawConfig&lt;string&gt;&gt; sub-item per
	/// draw-pool entry (2), and one MissionWaveUnit sub-item per unit (3).
	/// </summary>
	private static void WriteMissionWaveGenerator(MissionWaveGenerator s, ProtoWriter t){
		if (s.GetType() != typeof(MissionWaveGenerator))
			ThrowUnexpectedSubtype(typeof(MissionWaveGenerator), s.GetType());
		SubItemToken token;
		if (s.MaxEnemiesCount != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.MaxEnemiesCount, t);
		}
		if (s.UnitsDrawPool != null) foreach (DictItem<DrawConfig<string>> item in s.UnitsDrawPool) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			// Overload resolution picks the DictItem<DrawConfig<string>> writer from the item's
			// static type.
			Write(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Units != null) foreach (MissionWaveGenerator.MissionWaveUnit item in s.Units) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteMissionWaveUnit(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Both lists grow by one element per occurrence of their field. Entries from separate
	/// occurrences are never merged, because each is read from null.
	/// </summary>
	private static MissionWaveGenerator ReadMissionWaveGenerator(MissionWaveGenerator s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionWaveGenerator(), t);
			switch (num) {
			case 1:
				s.MaxEnemiesCount = t.ReadInt32();
				break;
			case 2:
				if (s.UnitsDrawPool == null) s.UnitsDrawPool = new List<DictItem<DrawConfig<string>>>();
				token = ProtoReader.StartSubItem(t);
				s.UnitsDrawPool.Add(ReadDictItem(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				if (s.Units == null) s.Units = new List<MissionWaveGenerator.MissionWaveUnit>();
				token = ProtoReader.StartSubItem(t);
				s.Units.Add(ReadMissionWaveUnit(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionWaveGenerator(), t);
		return s;
	}

	/// <summary>
	/// V3Data writes nothing beyond the type check.
	/// </summary>
	private static void WriteV3Data(V3Data s, ProtoWriter t){
		if (s.GetType() != typeof(V3Data))
			ThrowUnexpectedSubtype(typeof(V3Data), s.GetType());
	}

	/// <summary>
	/// Skips all fields and returns an instance. Bytes from WriteV3Data are always empty, so the
	/// final null check is what creates it on the normal path.
	/// </summary>
	private static V3Data ReadV3Data(V3Data s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new V3Data(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new V3Data(), t);
		return s;
	}

	/// <summary>
	/// QData likewise has no encoded fields.
	/// </summary>
	private static void WriteQData(QData s, ProtoWriter t){
		if (s.GetType() != typeof(QData))
			ThrowUnexpectedSubtype(typeof(QData), s.GetType());
	}

	private static QData ReadQData(QData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new QData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new QData(), t);
		return s;
	}

	/// <summary>
	/// Writes the member's ID and its string Value as fields 1 and 2.
	/// </summary>
	private static void WriteStringMember(GraphicData.StringMember s, ProtoWriter t){
		if (s.GetType() != typeof(GraphicData.StringMember))
			ThrowUnexpectedSubtype(typeof(GraphicData.StringMember), s.GetType());
		if (s.ID != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.ID, t);
		}
		if (s.Value != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Value, t);
		}
	}

	/// <summary>
	/// Null strings from the reader leave ID or Value as they were.
	/// </summary>
	private static GraphicData.StringMember ReadStringMember(GraphicData.StringMember s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GraphicData.StringMember(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.ID = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Value = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GraphicData.StringMember(), t);
		return s;
	}

	/// <summary>
	/// Writes the member's ID string and its Color4Data value, the value as a sub-item.
	/// </summary>
	private static void WriteColorMember(GraphicData.ColorMember s, ProtoWriter t){
		if (s.GetType() != typeof(GraphicData.ColorMember))
			ThrowUnexpectedSubtype(typeof(GraphicData.ColorMember), s.GetType());
		SubItemToken token;
		if (s.ID != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.ID, t);
		}
		if (s.Value != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Value, t);
			WriteColor4Data(s.Value, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Merges field 2 into an existing Color4Data value.
	/// </summary>
	private static GraphicData.ColorMember ReadColorMember(GraphicData.ColorMember s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GraphicData.ColorMember(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.ID = x;
				}
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Value = ReadColor4Data(s.Value, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GraphicData.ColorMember(), t);
		return s;
	}

	/// <summary>
	/// Writes the mission entry's eleven fields in number order, using four shared routines.
	/// WriteGameDataReference handles Mission, UnitsPool, Planet and TutoFlow.
	/// WriteConditionCallData and WriteRewardData handle the two object lists, and WriteStringData
	/// handles WinConditions. GameMode, Elements and RecommandedPilot are plain strings, and
	/// DroneLevel is a varint.
	/// </summary>
	private static void WriteMissionType(PlanetProgressionData.MissionType s, ProtoWriter t){
		if (s.GetType() != typeof(PlanetProgressionData.MissionType))
			ThrowUnexpectedSubtype(typeof(PlanetProgressionData.MissionType), s.GetType());
		SubItemToken token;
		if (s.Mission != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Mission, t);
			WriteGameDataReference(s.Mission, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Conditions != null) foreach (ConditionCallData item in s.Conditions) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteConditionCallData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.GameMode != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.GameMode, t);
		}
		if (s.Rewards != null) foreach (RewardData item in s.Rewards) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteRewardData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.DroneLevel != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.DroneLevel, t);
		}
		if (s.UnitsPool != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.UnitsPool, t);
			WriteGameDataReference(s.UnitsPool, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Planet != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Planet, t);
			WriteGameDataReference(s.Planet, t);
			ProtoWriter.EndSubItem(token, t);
		}
		// Elements repeats field 8 once per string, without a sub-item wrapper.
		if (s.Elements != null) foreach (string item in s.Elements) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.WinConditions != null) foreach (StringData item in s.WinConditions) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteStringData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.TutoFlow != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.TutoFlow, t);
			WriteGameDataReference(s.TutoFlow, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.RecommandedPilot != null) {
			ProtoWriter.WriteFieldHeader(11, WireType.String, t);
			ProtoWriter.WriteString(s.RecommandedPilot, t);
		}
	}

	/// <summary>
	/// Each of the four reference fields is read into its current value and cast to its own
	/// reference type. The lists for Conditions, Rewards, Elements and WinConditions are created on
	/// their first element and appended to.
	/// </summary>
	private static PlanetProgressionData.MissionType ReadMissionType(PlanetProgressionData.MissionType s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new PlanetProgressionData.MissionType(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				s.Mission = (GameDataReference<MissionsData>)ReadGameDataReference(s.Mission, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				if (s.Conditions == null) s.Conditions = new List<ConditionCallData>();
				token = ProtoReader.StartSubItem(t);
				s.Conditions.Add(ReadConditionCallData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.GameMode = x;
				}
				break;
			case 4:
				if (s.Rewards == null) s.Rewards = new List<RewardData>();
				token = ProtoReader.StartSubItem(t);
				s.Rewards.Add(ReadRewardData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				s.DroneLevel = t.ReadInt32();
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.UnitsPool = (GameDataReference<UnitsPoolData>)ReadGameDataReference(s.UnitsPool, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				token = ProtoReader.StartSubItem(t);
				s.Planet = (GameDataReference<PlanetData>)ReadGameDataReference(s.Planet, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 8:
				if (s.Elements == null) s.Elements = new List<string>();
				s.Elements.Add(t.ReadString());
				break;
			case 9:
				if (s.WinConditions == null) s.WinConditions = new List<StringData>();
				token = ProtoReader.StartSubItem(t);
				s.WinConditions.Add(ReadStringData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 10:
				token = ProtoReader.StartSubItem(t);
				s.TutoFlow = (GameDataReference<GameTutorialFlowData>)ReadGameDataReference(s.TutoFlow, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 11:
				{
				string x = t.ReadString();
				if (x != null) s.RecommandedPilot = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new PlanetProgressionData.MissionType(), t);
		return s;
	}

	/// <summary>
	/// Writes GameMode and Mission as plain strings under 1 and 2. Here Mission is a string,
	/// whereas MissionType stores it as a reference under field 1 and puts GameMode under 3.
	/// </summary>
	private static void WriteMissionPlanetType(MissionPlanetData.MissionPlanetType s, ProtoWriter t){
		if (s.GetType() != typeof(MissionPlanetData.MissionPlanetType))
			ThrowUnexpectedSubtype(typeof(MissionPlanetData.MissionPlanetType), s.GetType());
		if (s.GameMode != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.GameMode, t);
		}
		if (s.Mission != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Mission, t);
		}
	}

	/// <summary>
	/// Reads the two strings. A missing field leaves its property as constructed.
	/// </summary>
	private static MissionPlanetData.MissionPlanetType ReadMissionPlanetType(MissionPlanetData.MissionPlanetType s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionPlanetData.MissionPlanetType(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.GameMode = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Mission = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionPlanetData.MissionPlanetType(), t);
		return s;
	}

	/// <summary>
	/// Writes the wave unit's key string, its ColorIndex varint and its SpawnDuration Fixed32
	/// float.
	/// </summary>
	private static void WriteMissionWaveUnit(MissionWaveGenerator.MissionWaveUnit s, ProtoWriter t){
		if (s.GetType() != typeof(MissionWaveGenerator.MissionWaveUnit))
			ThrowUnexpectedSubtype(typeof(MissionWaveGenerator.MissionWaveUnit), s.GetType());
		if (s.UnitKey != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.UnitKey, t);
		}
		if (s.ColorIndex != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.ColorIndex, t);
		}
		if (s.SpawnDuration != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.SpawnDuration, t);
		}
	}

	private static MissionWaveGenerator.MissionWaveUnit ReadMissionWaveUnit(MissionWaveGenerator.MissionWaveUnit s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionWaveGenerator.MissionWaveUnit(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.UnitKey = x;
				}
				break;
			case 2:
				s.ColorIndex = t.ReadInt32();
				break;
			case 3:
				s.SpawnDuration = t.ReadSingle();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionWaveGenerator.MissionWaveUnit(), t);
		return s;
	}

	/// <summary>
	/// Writes the enemy config's SpawnType integer and its Count, each left out when zero.
	/// </summary>
	private static void WriteEnemyConfig(MissionWaveData.EnemyConfig s, ProtoWriter t){
		if (s.GetType() != typeof(MissionWaveData.EnemyConfig))
			ThrowUnexpectedSubtype(typeof(MissionWaveData.EnemyConfig), s.GetType());
		if (s.SpawnType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.SpawnType, t);
		}
		if (s.Count != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Count, t);
		}
	}

	/// <summary>
	/// Reads SpawnType by an unchecked integer cast, as the other SpawnType readers do.
	/// </summary>
	private static MissionWaveData.EnemyConfig ReadEnemyConfig(MissionWaveData.EnemyConfig s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionWaveData.EnemyConfig(), t);
			switch (num) {
			case 1:
				s.SpawnType = (SpawnType)t.ReadInt32();
				break;
			case 2:
				s.Count = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionWaveData.EnemyConfig(), t);
		return s;
	}

	/// <summary>
	/// Weighted item that is not a root: Weight (1) as Fixed32 and the MissionTypeData item (2) as
	/// a sub-item. There is no subtype block, so any subclass goes to ThrowUnexpectedSubtype.
	/// </summary>
	private static void Write(WeightedItem<MissionTypeData> s, ProtoWriter t){
		if (s.GetType() != typeof(WeightedItem<MissionTypeData>))
			ThrowUnexpectedSubtype(typeof(WeightedItem<MissionTypeData>), s.GetType());
		SubItemToken token;
		// A zero weight is not written, so on reading it stays as whatever the WeightedItem
		// constructor set.
		if (s.Weight != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Weight, t);
		}
		if (s.Item != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Item, t);
			WriteMissionTypeData(s.Item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the weight and merges field 2 into an existing item.
	/// </summary>
	private static WeightedItem<MissionTypeData> ReadWeightedItem(WeightedItem<MissionTypeData> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionTypeData>(), t);
			switch (num) {
			case 1:
				s.Weight = t.ReadSingle();
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Item = ReadMissionTypeData(s.Item, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionTypeData>(), t);
		return s;
	}

	/// <summary>
	/// Root writer. An object of the conditional subtype first gets its own fields in a tag-100
	/// sub-item; the shared Weight and Item then go out as fields 1 and 2 of the same outer
	/// message. The is test also catches classes derived from the subtype, which the subtype writer
	/// then hands to ThrowUnexpectedSubtype.
	/// </summary>
	private static void Write(WeightedItem<GachaDropData> s, ProtoWriter t){
		SubItemToken token;
		if (s is WeightedConditionalItem<GachaDropData>) {
			// Putting tag 100 ahead of fields 1 and 2 lets the reader create the subtype before
			// any base field arrives, so output from this writer never needs the conversion path
			// on reading.
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((WeightedConditionalItem<GachaDropData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(WeightedItem<GachaDropData>))
			ThrowUnexpectedSubtype(typeof(WeightedItem<GachaDropData>), s.GetType());
		if (s.Weight != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Weight, t);
		}
		if (s.Item != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Item, t);
			WriteGachaDropData(s.Item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Root reader. The object is not created at the top of the loop, because its type depends on
	/// whether tag 100 appears. For writer output of tag 100, then weight, then item: tag 100
	/// arrives with s null, and the subtype reader creates a WeightedConditionalItem and sets the
	/// script. Fields 1 and 2 then fill that same object, which is returned. Bytes with no tag 100
	/// give a plain WeightedItem.
	/// </summary>
	private static WeightedItem<GachaDropData> ReadWeightedItem(WeightedItem<GachaDropData> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 100:
				// If base fields came first and built a plain WeightedItem, a new subtype instance
				// is registered, and ProtoReader.Merge merges the existing object into it before
				// the subtype fields are read.
				if (s != null && !(s is WeightedConditionalItem<GachaDropData>)) {
					WeightedConditionalItem<GachaDropData> subtype = new WeightedConditionalItem<GachaDropData>();
					ProtoReader.NoteObject(subtype, t);
					s = (WeightedItem<GachaDropData>)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				// The cast relies on s being null or already the subtype at this point, which the
				// conversion above arranges.
				s = ReadWeightedConditionalItem((WeightedConditionalItem<GachaDropData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1:
				// Base fields create a plain WeightedItem only when no object exists yet. After
				// tag 100 they land on the subtype.
				if (s == null) ProtoReader.NoteObject(s = new WeightedItem<GachaDropData>(), t);
				s.Weight = t.ReadSingle();
				break;
			case 2:
				if (s == null) ProtoReader.NoteObject(s = new WeightedItem<GachaDropData>(), t);
				token = ProtoReader.StartSubItem(t);
				s.Item = ReadGachaDropData(s.Item, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				// An unknown field still creates the plain base object before it is skipped.
				if (s == null) ProtoReader.NoteObject(s = new WeightedItem<GachaDropData>(), t);
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedItem<GachaDropData>(), t);
		return s;
	}

	/// <summary>
	/// Root writer for ranged rewards, built the same way as the gacha root but with the conditions
	/// subtype. Its tag-100 block holds only the Conditions list.
	/// </summary>
	private static void Write(WeightedItem<RangedRewardData> s, ProtoWriter t){
		SubItemToken token;
		if (s is WeightedConditionsItem<RangedRewardData>) {
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((WeightedConditionsItem<RangedRewardData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(WeightedItem<RangedRewardData>))
			ThrowUnexpectedSubtype(typeof(WeightedItem<RangedRewardData>), s.GetType());
		if (s.Weight != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Weight, t);
		}
		if (s.Item != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Item, t);
			WriteRangedRewardData(s.Item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Uses the same conversion scheme as the gacha root reader. An empty tag-100 block, such as
	/// one from a subtype with no conditions, still makes the result a WeightedConditionsItem, with
	/// Conditions left as constructed.
	/// </summary>
	private static WeightedItem<RangedRewardData> ReadWeightedItem(WeightedItem<RangedRewardData> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 100:
				if (s != null && !(s is WeightedConditionsItem<RangedRewardData>)) {
					WeightedConditionsItem<RangedRewardData> subtype = new WeightedConditionsItem<RangedRewardData>();
					ProtoReader.NoteObject(subtype, t);
					s = (WeightedItem<RangedRewardData>)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadWeightedConditionsItem((WeightedConditionsItem<RangedRewardData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1:
				if (s == null) ProtoReader.NoteObject(s = new WeightedItem<RangedRewardData>(), t);
				s.Weight = t.ReadSingle();
				break;
			case 2:
				if (s == null) ProtoReader.NoteObject(s = new WeightedItem<RangedRewardData>(), t);
				token = ProtoReader.StartSubItem(t);
				s.Item = ReadRangedRewardData(s.Item, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				if (s == null) ProtoReader.NoteObject(s = new WeightedItem<RangedRewardData>(), t);
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedItem<RangedRewardData>(), t);
		return s;
	}

	/// <summary>
	/// Plain weighted item around a MissionPlanetType. Like the other weighted items that are not
	/// roots, it has no subtype block.
	/// </summary>
	private static void Write(WeightedItem<MissionPlanetData.MissionPlanetType> s, ProtoWriter t){
		if (s.GetType() != typeof(WeightedItem<MissionPlanetData.MissionPlanetType>))
			ThrowUnexpectedSubtype(typeof(WeightedItem<MissionPlanetData.MissionPlanetType>), s.GetType());
		SubItemToken token;
		if (s.Weight != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Weight, t);
		}
		if (s.Item != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Item, t);
			WriteMissionPlanetType(s.Item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the weight and merges field 2 into the current item.
	/// </summary>
	private static WeightedItem<MissionPlanetData.MissionPlanetType> ReadWeightedItem(WeightedItem<MissionPlanetData.MissionPlanetType> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionPlanetData.MissionPlanetType>(), t);
			switch (num) {
			case 1:
				s.Weight = t.ReadSingle();
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Item = ReadMissionPlanetType(s.Item, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionPlanetData.MissionPlanetType>(), t);
		return s;
	}

	/// <summary>
	/// Weighted wrapper for a MissionContentGenerator, encoded as Weight (1) and the generator
	/// sub-item (2).
	/// </summary>
	private static void Write(WeightedItem<MissionContentGenerator> s, ProtoWriter t){
		if (s.GetType() != typeof(WeightedItem<MissionContentGenerator>))
			ThrowUnexpectedSubtype(typeof(WeightedItem<MissionContentGenerator>), s.GetType());
		SubItemToken token;
		if (s.Weight != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Weight, t);
		}
		if (s.Item != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Item, t);
			WriteMissionContentGenerator(s.Item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Field 2 merges into an existing generator, so a repeated item field fills one object.
	/// </summary>
	private static WeightedItem<MissionContentGenerator> ReadWeightedItem(WeightedItem<MissionContentGenerator> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionContentGenerator>(), t);
			switch (num) {
			case 1:
				s.Weight = t.ReadSingle();
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Item = ReadMissionContentGenerator(s.Item, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionContentGenerator>(), t);
		return s;
	}

	/// <summary>
	/// Writes a key and value entry: the string Key under 1 and the DrawConfig&lt;string&gt; Value
	/// as a sub-item under 2. Entries travel as a repeated list, so duplicate keys are written as
	/// separate entries and read back as separate list items.
	/// </summary>
	private static void Write(DictItem<DrawConfig<string>> s, ProtoWriter t){
		if (s.GetType() != typeof(DictItem<DrawConfig<string>>))
			ThrowUnexpectedSubtype(typeof(DictItem<DrawConfig<string>>), s.GetType());
		SubItemToken token;
		if (s.Key != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Key, t);
		}
		if (s.Value != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Value, t);
			// Resolves to the DrawConfig<string> writer by the value's static type.
			Write(s.Value, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads one entry, and merges field 2 into an existing Value.
	/// </summary>
	private static DictItem<DrawConfig<string>> ReadDictItem(DictItem<DrawConfig<string>> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new DictItem<DrawConfig<string>>(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Key = x;
				}
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Value = ReadDrawConfig(s.Value, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new DictItem<DrawConfig<string>>(), t);
		return s;
	}

	/// <summary>
	/// Weighted wrapper for a MissionWaveGenerator, whose body in turn nests DictItem and
	/// DrawConfig entries.
	/// </summary>
	private static void Write(WeightedItem<MissionWaveGenerator> s, ProtoWriter t){
		if (s.GetType() != typeof(WeightedItem<MissionWaveGenerator>))
			ThrowUnexpectedSubtype(typeof(WeightedItem<MissionWaveGenerator>), s.GetType());
		SubItemToken token;
		if (s.Weight != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Weight, t);
		}
		if (s.Item != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Item, t);
			WriteMissionWaveGenerator(s.Item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the weight and merges field 2 into the current generator.
	/// </summary>
	private static WeightedItem<MissionWaveGenerator> ReadWeightedItem(WeightedItem<MissionWaveGenerator> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionWaveGenerator>(), t);
			switch (num) {
			case 1:
				s.Weight = t.ReadSingle();
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Item = ReadMissionWaveGenerator(s.Item, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WeightedItem<MissionWaveGenerator>(), t);
		return s;
	}

	/// <summary>
	/// Writes a draw config as its DrawCount varint and one field-2 string per item. An item list
	/// of three names gives three field-2 entries, with no sub-item wrapper.
	/// </summary>
	private static void Write(DrawConfig<string> s, ProtoWriter t){
		if (s.GetType() != typeof(DrawConfig<string>))
			ThrowUnexpectedSubtype(typeof(DrawConfig<string>), s.GetType());
		if (s.DrawCount != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.DrawCount, t);
		}
		if (s.Items != null) foreach (string item in s.Items) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
	}

	/// <summary>
	/// Appends each field-2 string to Items, creating the list on the first one. DrawCount takes
	/// the last value seen.
	/// </summary>
	private static DrawConfig<string> ReadDrawConfig(DrawConfig<string> s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new DrawConfig<string>(), t);
			switch (num) {
			case 1:
				s.DrawCount = t.ReadInt32();
				break;
			case 2:
				if (s.Items == null) s.Items = new List<string>();
				// Items are added as read, with no null filter.
				s.Items.Add(t.ReadString());
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new DrawConfig<string>(), t);
		return s;
	}
}
