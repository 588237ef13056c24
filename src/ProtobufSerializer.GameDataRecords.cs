/*
 * Converts each record type to and from protobuf wire fields through protobuf-net's low-level
 * ProtoWriter and ProtoReader, with one writer and one reader per type. The plain writers first
 * refuse any runtime type other than the exact declared one. They then emit a header and value for
 * each member that is not null, zero, 0f or false, and wrap sub-messages and list elements in
 * StartSubItem/EndSubItem so each gets a length prefix. The readers loop on ReadFieldHeader until
 * it returns 0, create and register their object on the first header, dispatch on the tag and skip
 * tags they do not list. The three drop-table types carry one subtype through a tag-100 envelope
 * written before the base fields, and their readers use it to switch the object over to that
 * subtype.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolvaRexData;
using StarLord.Data;
using Framework.Data;

/// <summary>
/// Writers and readers of the GameData records, keys 0 to 43. Each handles the record's own
/// members only, in ascending tag order with default values left out; WriteGameData and
/// ReadGameData add the record's subtype tag and the shared ID. A sub-message goes through the
/// writer and reader of its type's key, so a reference or a record keeps its subtype tag.
/// </summary>
public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Writes the two single behaviours as tags 1 and 2 and then each extra move as its own tag-3
	/// field, in list order. Three AdditionalMoves therefore produce three separate tag-3
	/// sub-messages after tags 1 and 2. A null Controller, Move or list writes nothing for that
	/// member.
	/// </summary>
	private static void WriteBehaviourData(BehaviourData s, ProtoWriter t){
		// Only an exact BehaviourData is accepted. The body writes BehaviourData's own members
		// alone, so a derived instance would go out without its extra members;
		// ThrowUnexpectedSubtype stops that instead. The same guard opens the other plain writers
		// here.
		if (s.GetType() != typeof(BehaviourData))
			ThrowUnexpectedSubtype(typeof(BehaviourData), s.GetType());
		// One token variable serves every sub-message in turn. Each StartSubItem must be closed by
		// its own EndSubItem before the next one starts, because EndSubItem is where that field's
		// length is settled.
		SubItemToken token;
		if (s.Controller != null) {
			// WireType.String marks a length-delimited field. For tag 1 the header byte is (1 <<
			// 3) | 2 = 0x0A, and the length settled by EndSubItem follows it.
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
		// List elements are not packed: each element gets its own header, and the reader appends
		// one element per header. An empty list writes no field at all, so on reading it is
		// indistinguishable from a null list and the member keeps whatever the new object starts
		// with.
		if (s.AdditionalMoves != null) foreach (SimpleBehaviour item in s.AdditionalMoves) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteSimpleBehaviour(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which happens at the end of the enclosing
	/// sub-item. s is either an object to read into or null. The caller must store the returned
	/// object, because it may be a new one.
	/// </summary>
	private static BehaviourData ReadBehaviourData(BehaviourData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			// The object is made on the first header rather than before the loop. NoteObject
			// registers it with the reader before any of its fields are read, so reference
			// tracking knows it while nested data is being read.
			if (s == null) ProtoReader.NoteObject(s = new BehaviourData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				// The current Controller is passed as the target, following the same pattern as
				// these readers use with their s argument. A second tag-1 field is therefore read
				// into the object already there rather than into a fresh one.
				s.Controller = ReadSimpleBehaviour(s.Controller, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.Move = ReadSimpleBehaviour(s.Move, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				// The list is created only when its first element arrives. Each tag-3 field
				// appends one element read into a fresh object, because null is passed as the
				// target, so elements never merge with each other.
				if (s.AdditionalMoves == null) s.AdditionalMoves = new List<SimpleBehaviour>();
				token = ProtoReader.StartSubItem(t);
				s.AdditionalMoves.Add(ReadSimpleBehaviour(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			// Tags this reader does not handle are skipped rather than rejected, so extra fields
			// in the stream do not stop the read.
			default:
				t.SkipField();
				break;
			}
		}
		// An empty sub-message has no headers, so the loop body never runs. This line still
		// produces and registers a default object, which means this reader returns a non-null
		// object even for zero-length input.
		if (s == null) ProtoReader.NoteObject(s = new BehaviourData(), t);
		return s;
	}

	/// <summary>
	/// Strings go out as length-delimited fields, floats as 4-byte Fixed32 and EntTypes as one
	/// sub-message per element under tag 7. For example, an HPRatio of 1.5 writes the header 0x1D
	/// ((3 &lt;&lt; 3) | 5) and then the four little-endian bytes of 1.5f. An HPRatio of 0f writes
	/// nothing.
	/// </summary>
	private static void WriteBossArmData(BossArmData s, ProtoWriter t){
		if (s.GetType() != typeof(BossArmData))
			ThrowUnexpectedSubtype(typeof(BossArmData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		// The test is a float equality, so -0f also counts as zero and is left out, while NaN
		// compares unequal and is written. A left-out float reads back as whatever the new object
		// holds: 0 unless the constructor sets some other value.
		if (s.HPRatio != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.HPRatio, t);
		}
		if (s.PowRatio != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.PowRatio, t);
		}
		if (s.RunScript != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			ProtoWriter.WriteString(s.RunScript, t);
		}
		if (s.RespawnTimer != 0f) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.RespawnTimer, t);
		}
		if (s.EntTypes != null) foreach (EntityTypeData item in s.EntTypes) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteEntityTypeData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Mirrors WriteBossArmData tag for tag. Tags may arrive in any order; a repeated scalar tag
	/// overwrites the earlier value, and a repeated tag 7 appends another entity type.
	/// </summary>
	private static BossArmData ReadBossArmData(BossArmData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new BossArmData(), t);
			switch (num) {
			case 1:
				{
				// Each string case sits in its own block so the local x can be declared again in
				// the next case. A null result leaves the member's current value in place rather
				// than clearing it.
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 3:
				// ReadSingle matches the Fixed32 encoding the writer uses for tag 3. If tag 3
				// appears twice, the later value replaces the earlier one.
				s.HPRatio = t.ReadSingle();
				break;
			case 4:
				s.PowRatio = t.ReadSingle();
				break;
			case 5:
				{
				string x = t.ReadString();
				if (x != null) s.RunScript = x;
				}
				break;
			case 6:
				s.RespawnTimer = t.ReadSingle();
				break;
			case 7:
				// EntTypes follows the lazy-list pattern: the list is created on the first tag-7
				// field only, and each entity type is read into a new object that is appended.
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
		if (s == null) ProtoReader.NoteObject(s = new BossArmData(), t);
		return s;
	}

	/// <summary>
	/// Tags here start at 3. Nothing in this writer emits tags 1 or 2, and the reader sends them to
	/// SkipField if they appear. Conditions and Rewards are repeated sub-messages, the two ranges
	/// are single sub-messages, and PilotID is a plain string.
	/// </summary>
	private static void WriteEventMap(EventMap s, ProtoWriter t){
		if (s.GetType() != typeof(EventMap))
			ThrowUnexpectedSubtype(typeof(EventMap), s.GetType());
		SubItemToken token;
		if (s.Conditions != null) foreach (ConditionCallData item in s.Conditions) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteConditionCallData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Rewards != null) foreach (RewardData item in s.Rewards) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteRewardData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		// PlanetRange and LevelRange share WriteRange; only their tags, 5 and 6, tell them apart
		// in the stream.
		if (s.PlanetRange != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.PlanetRange, t);
			WriteRange(s.PlanetRange, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.LevelRange != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.LevelRange, t);
			WriteRange(s.LevelRange, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.PilotID != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			ProtoWriter.WriteString(s.PilotID, t);
		}
	}

	/// <summary>
	/// Reads the fields that WriteEventMap emits. Tags 1 and 2 fall through to the default case and
	/// are skipped.
	/// </summary>
	private static EventMap ReadEventMap(EventMap s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new EventMap(), t);
			switch (num) {
			case 3:
				if (s.Conditions == null) s.Conditions = new List<ConditionCallData>();
				token = ProtoReader.StartSubItem(t);
				s.Conditions.Add(ReadConditionCallData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				if (s.Rewards == null) s.Rewards = new List<RewardData>();
				token = ProtoReader.StartSubItem(t);
				s.Rewards.Add(ReadRewardData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				token = ProtoReader.StartSubItem(t);
				// Both ranges go through ReadRange, so only the case number decides which member
				// receives a range. Changing tags 5 and 6 in the writer without changing them here
				// would swap the two ranges on reading.
				s.PlanetRange = ReadRange(s.PlanetRange, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.LevelRange = ReadRange(s.LevelRange, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				{
				string x = t.ReadString();
				if (x != null) s.PilotID = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new EventMap(), t);
		return s;
	}

	/// <summary>
	/// Each tutorial step is written straight through WriteGameTutorialData as a tag-1 sub-message,
	/// with no GameData envelope, followed by the StandardPilot string at tag 2.
	/// </summary>
	private static void WriteGameTutorialFlowData(GameTutorialFlowData s, ProtoWriter t){
		if (s.GetType() != typeof(GameTutorialFlowData))
			ThrowUnexpectedSubtype(typeof(GameTutorialFlowData), s.GetType());
		SubItemToken token;
		if (s.TutorialFlow != null) foreach (GameTutorialData item in s.TutorialFlow) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteGameTutorialData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.StandardPilot != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.StandardPilot, t);
		}
	}

	private static GameTutorialFlowData ReadGameTutorialFlowData(GameTutorialFlowData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GameTutorialFlowData(), t);
			switch (num) {
			case 1:
				// The steps keep their stream order because each tag-1 field appends to the end of
				// the list.
				if (s.TutorialFlow == null) s.TutorialFlow = new List<GameTutorialData>();
				token = ProtoReader.StartSubItem(t);
				s.TutorialFlow.Add(ReadGameTutorialData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.StandardPilot = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GameTutorialFlowData(), t);
		return s;
	}

	/// <summary>
	/// Unlike GameTutorialFlowData, each TutorialFlow element goes through WriteGameData rather
	/// than WriteTutorialData. The element is therefore encoded as a full GameData record and has
	/// to be read back through ReadGameData.
	/// </summary>
	private static void WriteTutorialFlowData(TutorialFlowData s, ProtoWriter t){
		if (s.GetType() != typeof(TutorialFlowData))
			ThrowUnexpectedSubtype(typeof(TutorialFlowData), s.GetType());
		SubItemToken token;
		if (s.TutorialFlow != null) foreach (TutorialData item in s.TutorialFlow) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			// WriteGameData accepts the element as a record. The matching read at case 1 below
			// casts the result back to TutorialData, so this tag must only ever hold TutorialData
			// records.
			WriteGameData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.ConditionScript != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.ConditionScript, t);
		}
		if (s.StandardPhylacteryData != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.StandardPhylacteryData, t);
			WritePhylacteryData(s.StandardPhylacteryData, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads what WriteTutorialFlowData emits. Tag 1 holds GameData records, tag 2 holds a script
	/// string and tag 3 holds one PhylacteryData read into the existing member.
	/// </summary>
	private static TutorialFlowData ReadTutorialFlowData(TutorialFlowData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new TutorialFlowData(), t);
			switch (num) {
			case 1:
				if (s.TutorialFlow == null) s.TutorialFlow = new List<TutorialData>();
				token = ProtoReader.StartSubItem(t);
				// ReadGameData's result is cast to TutorialData. The cast throws
				// InvalidCastException if the stream holds another GameData subtype at this tag,
				// so a record of the wrong type ends the read with an exception instead of being
				// stored.
				s.TutorialFlow.Add((TutorialData)ReadGameData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.ConditionScript = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				// The existing StandardPhylacteryData is passed in, so a second tag-3 field is
				// read into the same object rather than into a replacement.
				s.StandardPhylacteryData = ReadPhylacteryData(s.StandardPhylacteryData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new TutorialFlowData(), t);
		return s;
	}

	/// <summary>
	/// Writes the two script strings at tags 1 and 2 and the PhylacteryData sub-message at tag 3;
	/// the open and close scripts are independent, so either may be absent.
	/// </summary>
	private static void WriteTutorialData(TutorialData s, ProtoWriter t){
		if (s.GetType() != typeof(TutorialData))
			ThrowUnexpectedSubtype(typeof(TutorialData), s.GetType());
		SubItemToken token;
		if (s.OnOpenScript != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.OnOpenScript, t);
		}
		if (s.OnCloseScript != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.OnCloseScript, t);
		}
		if (s.PhylacteryData != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.PhylacteryData, t);
			WritePhylacteryData(s.PhylacteryData, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the three members written by WriteTutorialData. Null strings keep the current value,
	/// and the PhylacteryData is read into the existing member.
	/// </summary>
	private static TutorialData ReadTutorialData(TutorialData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new TutorialData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.OnOpenScript = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.OnCloseScript = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.PhylacteryData = ReadPhylacteryData(s.PhylacteryData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new TutorialData(), t);
		return s;
	}

	/// <summary>
	/// Each weighted entry goes through the Write overload picked by its static type,
	/// WeightedItem&lt;MissionTypeData&gt;. Overload resolution at compile time, not the runtime
	/// type of the entry, decides which writer runs.
	/// </summary>
	private static void WriteMissionsData(MissionsData s, ProtoWriter t){
		if (s.GetType() != typeof(MissionsData))
			ThrowUnexpectedSubtype(typeof(MissionsData), s.GetType());
		SubItemToken token;
		if (s.MissionTypeList != null) foreach (WeightedItem<MissionTypeData> item in s.MissionTypeList) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			Write(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	private static MissionsData ReadMissionsData(MissionsData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionsData(), t);
			switch (num) {
			case 1:
				if (s.MissionTypeList == null) s.MissionTypeList = new List<WeightedItem<MissionTypeData>>();
				token = ProtoReader.StartSubItem(t);
				// Casting null to WeightedItem<MissionTypeData> gives the argument a type, so the
				// compiler picks the ReadWeightedItem overload for that item type. The null value
				// itself means the item is read into a new object.
				s.MissionTypeList.Add(ReadWeightedItem((WeightedItem<MissionTypeData>)null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionsData(), t);
		return s;
	}

	/// <summary>
	/// UnitsPoolData holds only references: each DroneData reference is written as its own tag-1
	/// sub-message through WriteGameDataReference.
	/// </summary>
	private static void WriteUnitsPoolData(UnitsPoolData s, ProtoWriter t){
		if (s.GetType() != typeof(UnitsPoolData))
			ThrowUnexpectedSubtype(typeof(UnitsPoolData), s.GetType());
		SubItemToken token;
		if (s.UnitsRef != null) foreach (GameDataReference<DroneData> item in s.UnitsRef) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteGameDataReference(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	private static UnitsPoolData ReadUnitsPoolData(UnitsPoolData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new UnitsPoolData(), t);
			switch (num) {
			case 1:
				if (s.UnitsRef == null) s.UnitsRef = new List<GameDataReference<DroneData>>();
				token = ProtoReader.StartSubItem(t);
				// ReadGameDataReference returns a value that has to be cast to the element type. A
				// reference of another kind at this tag makes the cast throw.
				s.UnitsRef.Add((GameDataReference<DroneData>)ReadGameDataReference(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new UnitsPoolData(), t);
		return s;
	}

	/// <summary>
	/// WaveData mixes all three wire types: references and lists length-delimited, integers as
	/// varints, and SpawnInterval as Fixed32. For example, Difficulty 3 writes 0x20 ((4 &lt;&lt; 3)
	/// | 0) and then 0x03, whereas a negative Difficulty is written as a ten-byte sign-extended
	/// varint.
	/// </summary>
	private static void WriteWaveData(WaveData s, ProtoWriter t){
		if (s.GetType() != typeof(WaveData))
			ThrowUnexpectedSubtype(typeof(WaveData), s.GetType());
		SubItemToken token;
		if (s.SpawnInterface != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.SpawnInterface, t);
			WriteGameDataReference(s.SpawnInterface, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.UnitGroups != null) foreach (UnitGroupDesc item in s.UnitGroups) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteUnitGroupDesc(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		// Level type strings are written unpacked, one tag-3 field per string, in list order.
		if (s.LevelTypes != null) foreach (string item in s.LevelTypes) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.Difficulty != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Difficulty, t);
		}
		if (s.ColorCount != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.ColorCount, t);
		}
		if (s.SpawnInterval != 0f) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.SpawnInterval, t);
		}
	}

	private static WaveData ReadWaveData(WaveData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new WaveData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				// SpawnInterface is read into the existing reference and cast to
				// GameDataReference<SpawnInterface>; a reference of another kind makes the cast
				// throw.
				s.SpawnInterface = (GameDataReference<SpawnInterface>)ReadGameDataReference(s.SpawnInterface, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				if (s.UnitGroups == null) s.UnitGroups = new List<UnitGroupDesc>();
				token = ProtoReader.StartSubItem(t);
				s.UnitGroups.Add(ReadUnitGroupDesc(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				if (s.LevelTypes == null) s.LevelTypes = new List<string>();
				// List strings are added exactly as read, without the null guard used for single
				// string members.
				s.LevelTypes.Add(t.ReadString());
				break;
			case 4:
				// Difficulty and ColorCount are read as varints to match the Variant headers the
				// writer uses; a later duplicate tag overwrites the earlier value.
				s.Difficulty = t.ReadInt32();
				break;
			case 5:
				s.ColorCount = t.ReadInt32();
				break;
			case 6:
				s.SpawnInterval = t.ReadSingle();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new WaveData(), t);
		return s;
	}

	/// <summary>
	/// Writes the category name and description as tags 1 and 2, omitting either when it is null.
	/// </summary>
	private static void WriteShopCategoryData(ShopCategoryData s, ProtoWriter t){
		if (s.GetType() != typeof(ShopCategoryData))
			ThrowUnexpectedSubtype(typeof(ShopCategoryData), s.GetType());
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Description != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Description, t);
		}
	}

	/// <summary>
	/// Reads only tags 1 and 2; with no sub-messages here, no SubItemToken is needed.
	/// </summary>
	private static ShopCategoryData ReadShopCategoryData(ShopCategoryData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ShopCategoryData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Description = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ShopCategoryData(), t);
		return s;
	}

	/// <summary>
	/// ShopItemData combines a category reference (tag 1), display fields (tags 2 to 5), a single
	/// price (tag 6) and any number of items (tag 7). Price and Items both use WriteRewardData, and
	/// only the tag separates the price from the goods.
	/// </summary>
	private static void WriteShopItemData(ShopItemData s, ProtoWriter t){
		if (s.GetType() != typeof(ShopItemData))
			ThrowUnexpectedSubtype(typeof(ShopItemData), s.GetType());
		SubItemToken token;
		if (s.Category != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Category, t);
			WriteGameDataReference(s.Category, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		// A DisplayPriority of 0 is not written, so on reading a zero priority cannot be told
		// apart from one never set; both leave the object's own starting value.
		if (s.DisplayPriority != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.DisplayPriority, t);
		}
		// DisplayConditionScript is not a string here: it is a ConditionCallData sub-message
		// written through WriteConditionCallData.
		if (s.DisplayConditionScript != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.DisplayConditionScript, t);
			WriteConditionCallData(s.DisplayConditionScript, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.Price != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Price, t);
			WriteRewardData(s.Price, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Items != null) foreach (RewardData item in s.Items) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteRewardData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the seven ShopItemData tags. The single sub-messages are read into their current
	/// members, and each tag-7 RewardData is appended to Items as a new object.
	/// </summary>
	private static ShopItemData ReadShopItemData(ShopItemData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ShopItemData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				// The category reference is read into the current Category and cast to
				// GameDataReference<ShopCategoryData>; the cast throws if another kind of
				// reference was stored.
				s.Category = (GameDataReference<ShopCategoryData>)ReadGameDataReference(s.Category, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 3:
				s.DisplayPriority = t.ReadInt32();
				break;
			case 4:
				token = ProtoReader.StartSubItem(t);
				s.DisplayConditionScript = ReadConditionCallData(s.DisplayConditionScript, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				// The price at tag 6 and the items at tag 7 go through the same ReadRewardData, so
				// the tag alone decides which member receives a reward.
				s.Price = ReadRewardData(s.Price, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				if (s.Items == null) s.Items = new List<RewardData>();
				token = ProtoReader.StartSubItem(t);
				s.Items.Add(ReadRewardData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ShopItemData(), t);
		return s;
	}

	/// <summary>
	/// SkillData consists of five optional strings at tags 1 to 5: name, description, icon, script
	/// and default values script.
	/// </summary>
	private static void WriteSkillData(SkillData s, ProtoWriter t){
		if (s.GetType() != typeof(SkillData))
			ThrowUnexpectedSubtype(typeof(SkillData), s.GetType());
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Description != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Description, t);
		}
		if (s.SkillIcon != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.SkillIcon, t);
		}
		if (s.SkillScript != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.SkillScript, t);
		}
		if (s.DefaultValuesScript != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			ProtoWriter.WriteString(s.DefaultValuesScript, t);
		}
	}

	/// <summary>
	/// Reads the five SkillData strings; each one that comes back null leaves the member unchanged.
	/// </summary>
	private static SkillData ReadSkillData(SkillData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SkillData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Description = x;
				}
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.SkillIcon = x;
				}
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.SkillScript = x;
				}
				break;
			case 5:
				{
				string x = t.ReadString();
				if (x != null) s.DefaultValuesScript = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SkillData(), t);
		return s;
	}

	/// <summary>
	/// A level-up table is a list of stages, each written as its own tag-1 sub-message, so the
	/// stage order in the stream is the list order.
	/// </summary>
	private static void WriteLevelUpTableData(LevelUpTableData s, ProtoWriter t){
		if (s.GetType() != typeof(LevelUpTableData))
			ThrowUnexpectedSubtype(typeof(LevelUpTableData), s.GetType());
		SubItemToken token;
		if (s.Table != null) foreach (LevelUpStage item in s.Table) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteLevelUpStage(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Stages are appended in the order they arrive, which keeps the table order the writer
	/// produced.
	/// </summary>
	private static LevelUpTableData ReadLevelUpTableData(LevelUpTableData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new LevelUpTableData(), t);
			switch (num) {
			case 1:
				if (s.Table == null) s.Table = new List<LevelUpStage>();
				token = ProtoReader.StartSubItem(t);
				s.Table.Add(ReadLevelUpStage(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new LevelUpTableData(), t);
		return s;
	}

	/// <summary>
	/// Writes the line's index, name and reward. An Index of 0 is left out like any zero, so the
	/// first line of a collection, if indexed from 0, carries no index field.
	/// </summary>
	private static void WriteCollectionLineData(CollectionLineData s, ProtoWriter t){
		if (s.GetType() != typeof(CollectionLineData))
			ThrowUnexpectedSubtype(typeof(CollectionLineData), s.GetType());
		SubItemToken token;
		if (s.Index != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Index, t);
		}
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Reward != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Reward, t);
			WriteRewardData(s.Reward, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the three CollectionLineData members. The reward at tag 3 is read into the existing
	/// Reward object.
	/// </summary>
	private static CollectionLineData ReadCollectionLineData(CollectionLineData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new CollectionLineData(), t);
			switch (num) {
			case 1:
				s.Index = t.ReadInt32();
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.Reward = ReadRewardData(s.Reward, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new CollectionLineData(), t);
		return s;
	}

	/// <summary>
	/// Name and visual go out as strings, each colour as its own tag-3 sub-message, and each line
	/// as a tag-4 field. Lines go through WriteGameData rather than WriteCollectionLineData, so
	/// each line is stored as a full GameData record.
	/// </summary>
	private static void WriteCollectionGroupData(CollectionGroupData s, ProtoWriter t){
		if (s.GetType() != typeof(CollectionGroupData))
			ThrowUnexpectedSubtype(typeof(CollectionGroupData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.Colors != null) foreach (Color4Data item in s.Colors) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteColor4Data(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Lines != null) foreach (CollectionLineData item in s.Lines) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteGameData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads what WriteCollectionGroupData emits. Colours are appended as new Color4Data objects,
	/// and lines come back through ReadGameData.
	/// </summary>
	private static CollectionGroupData ReadCollectionGroupData(CollectionGroupData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new CollectionGroupData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 3:
				if (s.Colors == null) s.Colors = new List<Color4Data>();
				token = ProtoReader.StartSubItem(t);
				s.Colors.Add(ReadColor4Data(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				if (s.Lines == null) s.Lines = new List<CollectionLineData>();
				token = ProtoReader.StartSubItem(t);
				// The record read at tag 4 is cast to CollectionLineData; any other GameData
				// subtype stored there makes the cast throw.
				s.Lines.Add((CollectionLineData)ReadGameData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new CollectionGroupData(), t);
		return s;
	}

	/// <summary>
	/// PlanetData is the widest writer here, with tags 1 to 47 in ascending order. Tags from 16 up
	/// need a two-byte header. For example, tag 16 as a varint field gives (16 &lt;&lt; 3) | 0 =
	/// 128, written as 0x80 0x01. The eleven colours at tags 4 to 14 all share WriteColor3Data, and
	/// only their tags keep them apart.
	/// </summary>
	private static void WritePlanetData(PlanetData s, ProtoWriter t){
		if (s.GetType() != typeof(PlanetData))
			ThrowUnexpectedSubtype(typeof(PlanetData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.PlanetObject != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.PlanetObject, t);
		}
		if (s.Speed != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Speed, t);
		}
		// The nine numbered colours at tags 4 to 12 follow the pattern of row number times three
		// plus column: Color2_3 is tag 7 + 2 = 9, and Color3_1 is tag 10.
		if (s.Color1_1 != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color1_1, t);
			WriteColor3Data(s.Color1_1, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color1_2 != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color1_2, t);
			WriteColor3Data(s.Color1_2, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color1_3 != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color1_3, t);
			WriteColor3Data(s.Color1_3, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color2_1 != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color2_1, t);
			WriteColor3Data(s.Color2_1, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color2_2 != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color2_2, t);
			WriteColor3Data(s.Color2_2, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color2_3 != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color2_3, t);
			WriteColor3Data(s.Color2_3, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color3_1 != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color3_1, t);
			WriteColor3Data(s.Color3_1, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color3_2 != null) {
			ProtoWriter.WriteFieldHeader(11, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color3_2, t);
			WriteColor3Data(s.Color3_2, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Color3_3 != null) {
			ProtoWriter.WriteFieldHeader(12, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Color3_3, t);
			WriteColor3Data(s.Color3_3, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.FogColor != null) {
			ProtoWriter.WriteFieldHeader(13, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.FogColor, t);
			WriteColor3Data(s.FogColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.AmbiantColor != null) {
			ProtoWriter.WriteFieldHeader(14, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.AmbiantColor, t);
			WriteColor3Data(s.AmbiantColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Skybox != null) {
			ProtoWriter.WriteFieldHeader(15, WireType.String, t);
			ProtoWriter.WriteString(s.Skybox, t);
		}
		// FogNear and FogFar are integers sent as varints, while MapFogNear and MapFogFar at tags
		// 41 and 42 are floats sent as Fixed32. Changing a member's type means changing the wire
		// type here and the Read call in ReadPlanetData together.
		if (s.FogNear != 0) {
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.FogNear, t);
		}
		if (s.FogFar != 0) {
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.FogFar, t);
		}
		if (s.WaterMaterial != null) {
			ProtoWriter.WriteFieldHeader(18, WireType.String, t);
			ProtoWriter.WriteString(s.WaterMaterial, t);
		}
		// Environments, Sequence and AdditionalGameObject are string lists written unpacked, one
		// header per element, and the reader appends in the same order.
		if (s.Environments != null) foreach (string item in s.Environments) {
			ProtoWriter.WriteFieldHeader(19, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.Sequence != null) foreach (string item in s.Sequence) {
			ProtoWriter.WriteFieldHeader(20, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.CurveBend != null) {
			ProtoWriter.WriteFieldHeader(21, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CurveBend, t);
			WriteVector3Data(s.CurveBend, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.CurveBias != null) {
			ProtoWriter.WriteFieldHeader(22, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CurveBias, t);
			WriteVector3Data(s.CurveBias, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MinSize != 0f) {
			ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MinSize, t);
		}
		if (s.MaxSize != 0f) {
			ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MaxSize, t);
		}
		if (s.AdditionalGameObject != null) foreach (string item in s.AdditionalGameObject) {
			ProtoWriter.WriteFieldHeader(25, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		// Each probability gets its own tag-26 header, 0xD0 0x01 ((26 << 3) | 0 = 208), rather
		// than one packed block; the reader appends one int per header. A zero inside the list is
		// still written, because the zero test applies only to single members.
		if (s.AdditionalProbabilities != null) foreach (int item in s.AdditionalProbabilities) {
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, t);
			ProtoWriter.WriteInt32(item, t);
		}
		if (s.AmbiantIntensity != 0f) {
			ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.AmbiantIntensity, t);
		}
		if (s.LightColor != null) {
			ProtoWriter.WriteFieldHeader(28, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.LightColor, t);
			WriteColor3Data(s.LightColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.LightOrientation != null) {
			ProtoWriter.WriteFieldHeader(29, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.LightOrientation, t);
			WriteVector3Data(s.LightOrientation, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.LightIntensity != 0f) {
			ProtoWriter.WriteFieldHeader(30, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.LightIntensity, t);
		}
		if (s.CameraOrientation != null) {
			ProtoWriter.WriteFieldHeader(31, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CameraOrientation, t);
			WriteVector3Data(s.CameraOrientation, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.CameraPosition != null) {
			ProtoWriter.WriteFieldHeader(32, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CameraPosition, t);
			WriteVector3Data(s.CameraPosition, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.CameraFOV != 0f) {
			ProtoWriter.WriteFieldHeader(33, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.CameraFOV, t);
		}
		if (s.SkyObject != null) {
			ProtoWriter.WriteFieldHeader(34, WireType.String, t);
			ProtoWriter.WriteString(s.SkyObject, t);
		}
		if (s.MapObject != null) {
			ProtoWriter.WriteFieldHeader(35, WireType.String, t);
			ProtoWriter.WriteString(s.MapObject, t);
		}
		// A bool is written only when true, as varint 1 under header 0xA0 0x02 ((36 << 3) | 0 =
		// 288); a false value writes nothing.
		if (s.UseCustomLighting) {
			ProtoWriter.WriteFieldHeader(36, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.UseCustomLighting, t);
		}
		if (s.CustomLightDirection != null) {
			ProtoWriter.WriteFieldHeader(37, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.CustomLightDirection, t);
			WriteVector3Data(s.CustomLightDirection, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MapAmbiantColor != null) {
			ProtoWriter.WriteFieldHeader(38, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.MapAmbiantColor, t);
			WriteColor3Data(s.MapAmbiantColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MapAmbiantIntensity != 0f) {
			ProtoWriter.WriteFieldHeader(39, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MapAmbiantIntensity, t);
		}
		if (s.MapFogColor != null) {
			ProtoWriter.WriteFieldHeader(40, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.MapFogColor, t);
			WriteColor3Data(s.MapFogColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MapFogNear != 0f) {
			ProtoWriter.WriteFieldHeader(41, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MapFogNear, t);
		}
		if (s.MapFogFar != 0f) {
			ProtoWriter.WriteFieldHeader(42, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MapFogFar, t);
		}
		if (s.MapLightColor != null) {
			ProtoWriter.WriteFieldHeader(43, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.MapLightColor, t);
			WriteColor3Data(s.MapLightColor, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MapLightIntensity != 0f) {
			ProtoWriter.WriteFieldHeader(44, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.MapLightIntensity, t);
		}
		if (s.MapLightDirection != null) {
			ProtoWriter.WriteFieldHeader(45, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.MapLightDirection, t);
			WriteVector3Data(s.MapLightDirection, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MapSkyBox != null) {
			ProtoWriter.WriteFieldHeader(46, WireType.String, t);
			ProtoWriter.WriteString(s.MapSkyBox, t);
		}
		// GraphicData closes the record at tag 47, whose header is 0xFA 0x02 ((47 << 3) | 2 =
		// 378).
		if (s.GraphicData != null) {
			ProtoWriter.WriteFieldHeader(47, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.GraphicData, t);
			WriteGraphicData(s.GraphicData, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Each case mirrors the writer's tag and wire type. Single colour and vector sub-messages are
	/// read into their current members, list tags append, and unknown tags, including any above 47,
	/// are skipped.
	/// </summary>
	private static PlanetData ReadPlanetData(PlanetData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			// The object is created and registered on the first header of any kind, so a
			// PlanetData holding only an unknown tag still comes back as a new registered object.
			if (s == null) ProtoReader.NoteObject(s = new PlanetData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.PlanetObject = x;
				}
				break;
			case 3:
				s.Speed = t.ReadInt32();
				break;
			case 4:
				token = ProtoReader.StartSubItem(t);
				s.Color1_1 = ReadColor3Data(s.Color1_1, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				token = ProtoReader.StartSubItem(t);
				s.Color1_2 = ReadColor3Data(s.Color1_2, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.Color1_3 = ReadColor3Data(s.Color1_3, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				token = ProtoReader.StartSubItem(t);
				s.Color2_1 = ReadColor3Data(s.Color2_1, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 8:
				token = ProtoReader.StartSubItem(t);
				s.Color2_2 = ReadColor3Data(s.Color2_2, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 9:
				token = ProtoReader.StartSubItem(t);
				s.Color2_3 = ReadColor3Data(s.Color2_3, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 10:
				token = ProtoReader.StartSubItem(t);
				s.Color3_1 = ReadColor3Data(s.Color3_1, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 11:
				token = ProtoReader.StartSubItem(t);
				s.Color3_2 = ReadColor3Data(s.Color3_2, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 12:
				token = ProtoReader.StartSubItem(t);
				s.Color3_3 = ReadColor3Data(s.Color3_3, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 13:
				token = ProtoReader.StartSubItem(t);
				s.FogColor = ReadColor3Data(s.FogColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 14:
				token = ProtoReader.StartSubItem(t);
				s.AmbiantColor = ReadColor3Data(s.AmbiantColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 15:
				{
				string x = t.ReadString();
				if (x != null) s.Skybox = x;
				}
				break;
			case 16:
				s.FogNear = t.ReadInt32();
				break;
			case 17:
				s.FogFar = t.ReadInt32();
				break;
			case 18:
				{
				string x = t.ReadString();
				if (x != null) s.WaterMaterial = x;
				}
				break;
			case 19:
				if (s.Environments == null) s.Environments = new List<string>();
				// The list member is created on the first string only; a record with no tag-19
				// fields keeps whatever Environments the new object starts with.
				s.Environments.Add(t.ReadString());
				break;
			case 20:
				if (s.Sequence == null) s.Sequence = new List<string>();
				s.Sequence.Add(t.ReadString());
				break;
			case 21:
				token = ProtoReader.StartSubItem(t);
				s.CurveBend = ReadVector3Data(s.CurveBend, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 22:
				token = ProtoReader.StartSubItem(t);
				s.CurveBias = ReadVector3Data(s.CurveBias, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 23:
				s.MinSize = t.ReadSingle();
				break;
			case 24:
				s.MaxSize = t.ReadSingle();
				break;
			case 25:
				if (s.AdditionalGameObject == null) s.AdditionalGameObject = new List<string>();
				s.AdditionalGameObject.Add(t.ReadString());
				break;
			case 26:
				if (s.AdditionalProbabilities == null) s.AdditionalProbabilities = new List<int>();
				// Probabilities are read one varint per tag-26 field, matching the unpacked form
				// WriteInt32 used in the writer.
				s.AdditionalProbabilities.Add(t.ReadInt32());
				break;
			case 27:
				s.AmbiantIntensity = t.ReadSingle();
				break;
			case 28:
				token = ProtoReader.StartSubItem(t);
				s.LightColor = ReadColor3Data(s.LightColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 29:
				token = ProtoReader.StartSubItem(t);
				s.LightOrientation = ReadVector3Data(s.LightOrientation, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 30:
				s.LightIntensity = t.ReadSingle();
				break;
			case 31:
				token = ProtoReader.StartSubItem(t);
				s.CameraOrientation = ReadVector3Data(s.CameraOrientation, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 32:
				token = ProtoReader.StartSubItem(t);
				s.CameraPosition = ReadVector3Data(s.CameraPosition, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 33:
				s.CameraFOV = t.ReadSingle();
				break;
			case 34:
				{
				string x = t.ReadString();
				if (x != null) s.SkyObject = x;
				}
				break;
			case 35:
				{
				string x = t.ReadString();
				if (x != null) s.MapObject = x;
				}
				break;
			case 36:
				// Any varint read as a bool sets UseCustomLighting; since the writer only emits
				// true, a record without tag 36 keeps the object's starting value.
				s.UseCustomLighting = t.ReadBoolean();
				break;
			case 37:
				token = ProtoReader.StartSubItem(t);
				s.CustomLightDirection = ReadVector3Data(s.CustomLightDirection, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 38:
				token = ProtoReader.StartSubItem(t);
				s.MapAmbiantColor = ReadColor3Data(s.MapAmbiantColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 39:
				s.MapAmbiantIntensity = t.ReadSingle();
				break;
			case 40:
				token = ProtoReader.StartSubItem(t);
				s.MapFogColor = ReadColor3Data(s.MapFogColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 41:
				s.MapFogNear = t.ReadSingle();
				break;
			case 42:
				s.MapFogFar = t.ReadSingle();
				break;
			case 43:
				token = ProtoReader.StartSubItem(t);
				s.MapLightColor = ReadColor3Data(s.MapLightColor, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 44:
				s.MapLightIntensity = t.ReadSingle();
				break;
			case 45:
				token = ProtoReader.StartSubItem(t);
				s.MapLightDirection = ReadVector3Data(s.MapLightDirection, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 46:
				{
				string x = t.ReadString();
				if (x != null) s.MapSkyBox = x;
				}
				break;
			case 47:
				token = ProtoReader.StartSubItem(t);
				// GraphicData is read into the current member, so a repeated tag 47 is read into
				// the same object.
				s.GraphicData = ReadGraphicData(s.GraphicData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new PlanetData(), t);
		return s;
	}

	/// <summary>
	/// Writes the skybox material string at tag 1 and nothing else.
	/// </summary>
	private static void WriteSkyBoxData(SkyBoxData s, ProtoWriter t){
		if (s.GetType() != typeof(SkyBoxData))
			ThrowUnexpectedSubtype(typeof(SkyBoxData), s.GetType());
		if (s.Material != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Material, t);
		}
	}

	/// <summary>
	/// Reads the material at tag 1 and skips anything else.
	/// </summary>
	private static SkyBoxData ReadSkyBoxData(SkyBoxData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SkyBoxData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Material = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SkyBoxData(), t);
		return s;
	}

	/// <summary>
	/// Writes the effect's visual, two flags, lifetime and counter. A false flag, a 0f lifetime and
	/// a 0 counter are all left out.
	/// </summary>
	private static void WriteFxData(FxData s, ProtoWriter t){
		if (s.GetType() != typeof(FxData))
			ThrowUnexpectedSubtype(typeof(FxData), s.GetType());
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		// MustNotBeColored and CanBeSlowMo are written only when true; on reading, their absence
		// leaves the new object's starting value.
		if (s.MustNotBeColored) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.MustNotBeColored, t);
		}
		if (s.LifeTime != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.LifeTime, t);
		}
		if (s.Counter != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Counter, t);
		}
		if (s.CanBeSlowMo) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.CanBeSlowMo, t);
		}
	}

	/// <summary>
	/// Reads the five FxData tags; tags 2 and 5 are read as bools and tag 4 as a varint int.
	/// </summary>
	private static FxData ReadFxData(FxData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new FxData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 2:
				s.MustNotBeColored = t.ReadBoolean();
				break;
			case 3:
				s.LifeTime = t.ReadSingle();
				break;
			case 4:
				s.Counter = t.ReadInt32();
				break;
			case 5:
				s.CanBeSlowMo = t.ReadBoolean();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new FxData(), t);
		return s;
	}

	/// <summary>
	/// Writes name and planet as strings and the decor description as one DecorData sub-message at
	/// tag 3.
	/// </summary>
	private static void WriteEnvironmentData(EnvironmentData s, ProtoWriter t){
		if (s.GetType() != typeof(EnvironmentData))
			ThrowUnexpectedSubtype(typeof(EnvironmentData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Planet != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Planet, t);
		}
		if (s.DecorDesc != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.DecorDesc, t);
			WriteDecorData(s.DecorDesc, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads EnvironmentData. The DecorData at tag 3 is read into the current DecorDesc.
	/// </summary>
	private static EnvironmentData ReadEnvironmentData(EnvironmentData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new EnvironmentData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Planet = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.DecorDesc = ReadDecorData(s.DecorDesc, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new EnvironmentData(), t);
		return s;
	}

	/// <summary>
	/// GachaData writes strings at tags 1, 2 and 4, the single price at tag 3, and one tag-5
	/// sub-message per drop-table entry.
	/// </summary>
	private static void WriteGachaData(GachaData s, ProtoWriter t){
		if (s.GetType() != typeof(GachaData))
			ThrowUnexpectedSubtype(typeof(GachaData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.Price != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Price, t);
			WriteRewardData(s.Price, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.ConditionScript != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.ConditionScript, t);
		}
		if (s.DropTable != null) foreach (WeightedConditionalItem<GachaDropData> item in s.DropTable) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			// Each entry has the static type WeightedConditionalItem<GachaDropData> and is cast up
			// to WeightedItem<GachaDropData>, so the Write overload for that base type is the one
			// the compiler picks.
			Write((WeightedItem<GachaDropData>)item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the GachaData tags. Tag 5 entries come back through the
	/// WeightedItem&lt;GachaDropData&gt; reader and are cast down again.
	/// </summary>
	private static GachaData ReadGachaData(GachaData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GachaData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.Price = ReadRewardData(s.Price, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.ConditionScript = x;
				}
				break;
			case 5:
				if (s.DropTable == null) s.DropTable = new List<WeightedConditionalItem<GachaDropData>>();
				token = ProtoReader.StartSubItem(t);
				// The cast to WeightedConditionalItem<GachaDropData> throws if the reader returns
				// a plain WeightedItem<GachaDropData> or another subtype, so tag 5 must hold
				// conditional items.
				s.DropTable.Add((WeightedConditionalItem<GachaDropData>)ReadWeightedItem((WeightedItem<GachaDropData>)null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new GachaData(), t);
		return s;
	}

	/// <summary>
	/// GachaContentData has no members of its own to write. Only the exact-type check runs, and the
	/// caller's envelope stays empty.
	/// </summary>
	private static void WriteGachaContentData(GachaContentData s, ProtoWriter t){
		if (s.GetType() != typeof(GachaContentData))
			ThrowUnexpectedSubtype(typeof(GachaContentData), s.GetType());
	}

	/// <summary>
	/// Every field is skipped, but the first header still creates and registers the object. A
	/// zero-length body falls through to the line after the loop, which creates it there instead.
	/// </summary>
	private static GachaContentData ReadGachaContentData(GachaContentData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new GachaContentData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new GachaContentData(), t);
		return s;
	}

	/// <summary>
	/// Writes the base DropTableConditionsData&lt;RangedRewardData&gt; members, preceded by a
	/// tag-100 envelope when the object is a GachaContentData. Any other derived type is rejected.
	/// Items then go out as tag-1 entries for both cases.
	/// </summary>
	private static void WriteDropTableConditionsData(DropTableConditionsData<RangedRewardData> s, ProtoWriter t){
		SubItemToken token;
		// The subtype envelope is written first and holds the subtype's own, here empty, fields;
		// the base Items follow at tag 1 in the same outer message. Putting tag 100 first lets the
		// reader switch to the subtype before any item is added.
		if (s is GachaContentData) {
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			// The envelope wraps the same object s that is already being written, not a new nested
			// object, so null is passed as the instance instead of s.
			token = ProtoWriter.StartSubItem(null, t);
			WriteGachaContentData((GachaContentData)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(DropTableConditionsData<RangedRewardData>))
			ThrowUnexpectedSubtype(typeof(DropTableConditionsData<RangedRewardData>), s.GetType());
		if (s.Items != null) foreach (WeightedConditionsItem<RangedRewardData> item in s.Items) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			// Each item is cast to WeightedItem<RangedRewardData> so that the overload for the
			// base weighted type writes it.
			Write((WeightedItem<RangedRewardData>)item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Gives this type a Write overload, the same name the weighted-item writes use, which forwards
	/// unchanged to WriteDropTableConditionsData.
	/// </summary>
	private static void Write(DropTableConditionsData<RangedRewardData> s, ProtoWriter t){
		WriteDropTableConditionsData(s, t);
	}

	/// <summary>
	/// Reads a drop table that may turn out to be a GachaContentData. The returned object can be a
	/// different instance from the s passed in, so callers must use the return value.
	/// </summary>
	private static DropTableConditionsData<RangedRewardData> ReadDropTableConditionsData(DropTableConditionsData<RangedRewardData> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			// Unlike the plain readers, this one does not create an object at the top of the loop.
			// A base object made too early would have to be converted as soon as tag 100 arrived.
			switch (num) {
			case 100:
				// If a base object already exists, whether passed in or made by an earlier tag 1,
				// a GachaContentData is created, registered and filled by Merge with what s holds,
				// and s becomes it. For example, the order tag 1, tag 1, tag 100 builds a base
				// with two items, and Merge then carries both items into the new GachaContentData.
				if (s != null && !(s is GachaContentData)) {
					GachaContentData subtype = new GachaContentData();
					ProtoReader.NoteObject(subtype, t);
					s = (DropTableConditionsData<RangedRewardData>)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				// When s is null the cast yields null, and ReadGachaContentData creates the
				// subtype itself. When s is already a GachaContentData it is read into directly.
				s = ReadGachaContentData((GachaContentData)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1:
				// A tag-1 field with no object yet creates the base type, so a stream without tag
				// 100 yields a plain DropTableConditionsData<RangedRewardData>.
				if (s == null) ProtoReader.NoteObject(s = new DropTableConditionsData<RangedRewardData>(), t);
				if (s.Items == null) s.Items = new List<WeightedConditionsItem<RangedRewardData>>();
				token = ProtoReader.StartSubItem(t);
				// Items are read through the WeightedItem<RangedRewardData> overload and cast to
				// WeightedConditionsItem<RangedRewardData>; an entry of any other type makes the
				// cast throw.
				s.Items.Add((WeightedConditionsItem<RangedRewardData>)ReadWeightedItem((WeightedItem<RangedRewardData>)null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				// Unknown tags also create the base object before skipping, so the object type is
				// fixed to the base as soon as anything other than tag 100 is seen; a later tag
				// 100 then goes through the Merge path.
				if (s == null) ProtoReader.NoteObject(s = new DropTableConditionsData<RangedRewardData>(), t);
				t.SkipField();
				break;
			}
		}
		// With no fields at all, the result is an empty base table, never the subtype.
		if (s == null) ProtoReader.NoteObject(s = new DropTableConditionsData<RangedRewardData>(), t);
		return s;
	}

	/// <summary>
	/// Writes the projectile's visual, duration, minimum count, two particle names, the sound
	/// reference and the muzzle visual as tags 1 to 7.
	/// </summary>
	private static void WriteProjectileData(ProjectileData s, ProtoWriter t){
		if (s.GetType() != typeof(ProjectileData))
			ThrowUnexpectedSubtype(typeof(ProjectileData), s.GetType());
		SubItemToken token;
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.Duration != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.Duration, t);
		}
		if (s.MinimumNumber != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.MinimumNumber, t);
		}
		if (s.StandardHitParticles != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.StandardHitParticles, t);
		}
		if (s.EffectiveHitParticles != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			ProtoWriter.WriteString(s.EffectiveHitParticles, t);
		}
		if (s.SFX != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.SFX, t);
			WriteGameDataReference(s.SFX, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MuzzleVisual != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			ProtoWriter.WriteString(s.MuzzleVisual, t);
		}
	}

	/// <summary>
	/// Reads ProjectileData. The sound reference at tag 6 is read into the current SFX and cast to
	/// GameDataReference&lt;SoundData&gt;.
	/// </summary>
	private static ProjectileData ReadProjectileData(ProjectileData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ProjectileData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 2:
				s.Duration = t.ReadSingle();
				break;
			case 3:
				s.MinimumNumber = t.ReadInt32();
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.StandardHitParticles = x;
				}
				break;
			case 5:
				{
				string x = t.ReadString();
				if (x != null) s.EffectiveHitParticles = x;
				}
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.SFX = (GameDataReference<SoundData>)ReadGameDataReference(s.SFX, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				{
				string x = t.ReadString();
				if (x != null) s.MuzzleVisual = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ProjectileData(), t);
		return s;
	}

	/// <summary>
	/// Writes the script text at tag 1 only.
	/// </summary>
	private static void WriteScriptData(ScriptData s, ProtoWriter t){
		if (s.GetType() != typeof(ScriptData))
			ThrowUnexpectedSubtype(typeof(ScriptData), s.GetType());
		if (s.Script != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Script, t);
		}
	}

	/// <summary>
	/// Reads tag 1 into Script and skips anything else.
	/// </summary>
	private static ScriptData ReadScriptData(ScriptData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ScriptData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Script = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ScriptData(), t);
		return s;
	}

	/// <summary>
	/// ElementData holds strings, two references, three floats, two colours and two string lists at
	/// tags 1 to 14. Zero ratios and the zero offset are left out, and the two colour sub-messages
	/// share WriteColor3Data.
	/// </summary>
	private static void WriteElementData(ElementData s, ProtoWriter t){
		if (s.GetType() != typeof(ElementData))
			ThrowUnexpectedSubtype(typeof(ElementData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.VisualDecal != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.VisualDecal, t);
		}
		if (s.Resistance != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Resistance, t);
			WriteGameDataReference(s.Resistance, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.DefaultPilotLevelUpTable != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.DefaultPilotLevelUpTable, t);
			WriteGameDataReference(s.DefaultPilotLevelUpTable, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Symbol != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			ProtoWriter.WriteString(s.Symbol, t);
		}
		if (s.EffectiveRatio != 0f) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.EffectiveRatio, t);
		}
		if (s.ResistRatio != 0f) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.ResistRatio, t);
		}
		if (s.Weakness != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, t);
			ProtoWriter.WriteString(s.Weakness, t);
		}
		if (s.TextureOffset != 0f) {
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.TextureOffset, t);
		}
		if (s.ColorInt != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.ColorInt, t);
			WriteColor3Data(s.ColorInt, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.ColorExt != null) {
			ProtoWriter.WriteFieldHeader(11, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.ColorExt, t);
			WriteColor3Data(s.ColorExt, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.UIColors != null) foreach (string item in s.UIColors) {
			ProtoWriter.WriteFieldHeader(12, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.UIFontColors != null) foreach (string item in s.UIFontColors) {
			ProtoWriter.WriteFieldHeader(13, WireType.String, t);
			ProtoWriter.WriteString(item, t);
		}
		if (s.StandardPortraitContainer != null) {
			ProtoWriter.WriteFieldHeader(14, WireType.String, t);
			ProtoWriter.WriteString(s.StandardPortraitContainer, t);
		}
	}

	/// <summary>
	/// Reads ElementData. The references at tags 3 and 4 are read into their current members and
	/// cast to their own reference types, and the string lists at tags 12 and 13 are appended to.
	/// </summary>
	private static ElementData ReadElementData(ElementData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ElementData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.VisualDecal = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				// Resistance is a reference to another ElementData record, read as a reference
				// sub-message rather than as a nested ElementData.
				s.Resistance = (GameDataReference<ElementData>)ReadGameDataReference(s.Resistance, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				token = ProtoReader.StartSubItem(t);
				s.DefaultPilotLevelUpTable = (GameDataReference<LevelUpTableData>)ReadGameDataReference(s.DefaultPilotLevelUpTable, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				{
				string x = t.ReadString();
				if (x != null) s.Symbol = x;
				}
				break;
			case 6:
				s.EffectiveRatio = t.ReadSingle();
				break;
			case 7:
				s.ResistRatio = t.ReadSingle();
				break;
			case 8:
				{
				string x = t.ReadString();
				if (x != null) s.Weakness = x;
				}
				break;
			case 9:
				s.TextureOffset = t.ReadSingle();
				break;
			case 10:
				token = ProtoReader.StartSubItem(t);
				s.ColorInt = ReadColor3Data(s.ColorInt, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 11:
				token = ProtoReader.StartSubItem(t);
				s.ColorExt = ReadColor3Data(s.ColorExt, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 12:
				if (s.UIColors == null) s.UIColors = new List<string>();
				s.UIColors.Add(t.ReadString());
				break;
			case 13:
				if (s.UIFontColors == null) s.UIFontColors = new List<string>();
				s.UIFontColors.Add(t.ReadString());
				break;
			case 14:
				{
				string x = t.ReadString();
				if (x != null) s.StandardPortraitContainer = x;
				}
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ElementData(), t);
		return s;
	}

	/// <summary>
	/// Writes each FireInterface as its own tag-1 sub-message, in list order.
	/// </summary>
	private static void WriteFireInterfaceData(FireInterfaceData s, ProtoWriter t){
		if (s.GetType() != typeof(FireInterfaceData))
			ThrowUnexpectedSubtype(typeof(FireInterfaceData), s.GetType());
		SubItemToken token;
		if (s.FireInterface != null) foreach (FireInterface item in s.FireInterface) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteFireInterface(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Appends one new FireInterface per tag-1 field; the list is created on the first one.
	/// </summary>
	private static FireInterfaceData ReadFireInterfaceData(FireInterfaceData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new FireInterfaceData(), t);
			switch (num) {
			case 1:
				if (s.FireInterface == null) s.FireInterface = new List<FireInterface>();
				token = ProtoReader.StartSubItem(t);
				s.FireInterface.Add(ReadFireInterface(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new FireInterfaceData(), t);
		return s;
	}

	/// <summary>
	/// PilotData uses tags 1 to 27, but tags 8 and 12 are never written, and the reader skips them
	/// if present. Enums go out as their int values through WriteInt32, so an enum member at 0 is
	/// left out like any zero int.
	/// </summary>
	private static void WritePilotData(PilotData s, ProtoWriter t){
		if (s.GetType() != typeof(PilotData))
			ThrowUnexpectedSubtype(typeof(PilotData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Description != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Description, t);
		}
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.BattleStats != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.BattleStats, t);
			WriteBattleStats(s.BattleStats, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.LevelUpTable != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.LevelUpTable, t);
			WriteGameDataReference(s.LevelUpTable, t);
			ProtoWriter.EndSubItem(token, t);
		}
		// Each shot type is a separate reference sub-message under tag 6, so several shot types
		// keep their order.
		if (s.ShotType != null) foreach (GameDataReference<ShotTypeData> item in s.ShotType) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteGameDataReference(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.BehaviourData != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.BehaviourData, t);
			WriteGameDataReference(s.BehaviourData, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.SkillName != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, t);
			ProtoWriter.WriteString(s.SkillName, t);
		}
		if (s.SkillDescription != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, t);
			ProtoWriter.WriteString(s.SkillDescription, t);
		}
		if (s.SkillIcon != null) {
			ProtoWriter.WriteFieldHeader(11, WireType.String, t);
			ProtoWriter.WriteString(s.SkillIcon, t);
		}
		if (s.Size != 0) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, t);
			// The cast to int sends the enum's numeric value. Renumbering SizeCategory members
			// would change what existing data decodes to.
			ProtoWriter.WriteInt32((int)s.Size, t);
		}
		if (s.CollectionIndex != 0) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.CollectionIndex, t);
		}
		if (s.CollectionLine != null) {
			ProtoWriter.WriteFieldHeader(15, WireType.String, t);
			ProtoWriter.WriteString(s.CollectionLine, t);
		}
		if (s.BossIntroPunchLine != null) {
			ProtoWriter.WriteFieldHeader(16, WireType.String, t);
			ProtoWriter.WriteString(s.BossIntroPunchLine, t);
		}
		if (s.UnlockPunchLine != null) {
			ProtoWriter.WriteFieldHeader(17, WireType.String, t);
			ProtoWriter.WriteString(s.UnlockPunchLine, t);
		}
		if (s.SkillScript != null) {
			ProtoWriter.WriteFieldHeader(18, WireType.String, t);
			ProtoWriter.WriteString(s.SkillScript, t);
		}
		if (s.Skill != null) {
			ProtoWriter.WriteFieldHeader(19, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Skill, t);
			WriteGameDataReference(s.Skill, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.PlanetUnlock != 0) {
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.PlanetUnlock, t);
		}
		if (s.PartsRequirement != 0) {
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.PartsRequirement, t);
		}
		if (s.VoiceType != 0) {
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.VoiceType, t);
		}
		if (s.CloneVisual != null) {
			ProtoWriter.WriteFieldHeader(23, WireType.String, t);
			ProtoWriter.WriteString(s.CloneVisual, t);
		}
		if (s.BodyVisual != null) {
			ProtoWriter.WriteFieldHeader(24, WireType.String, t);
			ProtoWriter.WriteString(s.BodyVisual, t);
		}
		if (s.PilotPrice != null) {
			ProtoWriter.WriteFieldHeader(25, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.PilotPrice, t);
			WriteRewardData(s.PilotPrice, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.AvailableConditions != null) foreach (ConditionCallData item in s.AvailableConditions) {
			ProtoWriter.WriteFieldHeader(26, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteConditionCallData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.IsNotInGame) {
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, t);
			ProtoWriter.WriteBoolean(s.IsNotInGame, t);
		}
	}

	/// <summary>
	/// Reads PilotData. References are read into their current members and cast, lists append new
	/// elements, and the two enum tags are cast back from int.
	/// </summary>
	private static PilotData ReadPilotData(PilotData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new PilotData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Description = x;
				}
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 4:
				token = ProtoReader.StartSubItem(t);
				s.BattleStats = ReadBattleStats(s.BattleStats, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				token = ProtoReader.StartSubItem(t);
				s.LevelUpTable = (GameDataReference<LevelUpTableData>)ReadGameDataReference(s.LevelUpTable, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 6:
				if (s.ShotType == null) s.ShotType = new List<GameDataReference<ShotTypeData>>();
				token = ProtoReader.StartSubItem(t);
				s.ShotType.Add((GameDataReference<ShotTypeData>)ReadGameDataReference(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				token = ProtoReader.StartSubItem(t);
				s.BehaviourData = (GameDataReference<BehaviourData>)ReadGameDataReference(s.BehaviourData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 9:
				{
				string x = t.ReadString();
				if (x != null) s.SkillName = x;
				}
				break;
			case 10:
				{
				string x = t.ReadString();
				if (x != null) s.SkillDescription = x;
				}
				break;
			case 11:
				{
				string x = t.ReadString();
				if (x != null) s.SkillIcon = x;
				}
				break;
			case 13:
				// The int is cast straight to SizeCategory with no range check, so a number
				// outside the enum's named values is kept as an unnamed enum value.
				s.Size = (SizeCategory)t.ReadInt32();
				break;
			case 14:
				s.CollectionIndex = t.ReadInt32();
				break;
			case 15:
				{
				string x = t.ReadString();
				if (x != null) s.CollectionLine = x;
				}
				break;
			case 16:
				{
				string x = t.ReadString();
				if (x != null) s.BossIntroPunchLine = x;
				}
				break;
			case 17:
				{
				string x = t.ReadString();
				if (x != null) s.UnlockPunchLine = x;
				}
				break;
			case 18:
				{
				string x = t.ReadString();
				if (x != null) s.SkillScript = x;
				}
				break;
			case 19:
				token = ProtoReader.StartSubItem(t);
				s.Skill = (GameDataReference<SkillData>)ReadGameDataReference(s.Skill, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 20:
				s.PlanetUnlock = t.ReadInt32();
				break;
			case 21:
				s.PartsRequirement = t.ReadInt32();
				break;
			case 22:
				// VoiceType follows the same int-to-enum cast as Size, with no check that the
				// number names a member.
				s.VoiceType = (VoiceType)t.ReadInt32();
				break;
			case 23:
				{
				string x = t.ReadString();
				if (x != null) s.CloneVisual = x;
				}
				break;
			case 24:
				{
				string x = t.ReadString();
				if (x != null) s.BodyVisual = x;
				}
				break;
			case 25:
				token = ProtoReader.StartSubItem(t);
				s.PilotPrice = ReadRewardData(s.PilotPrice, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 26:
				if (s.AvailableConditions == null) s.AvailableConditions = new List<ConditionCallData>();
				token = ProtoReader.StartSubItem(t);
				s.AvailableConditions.Add(ReadConditionCallData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 27:
				s.IsNotInGame = t.ReadBoolean();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new PilotData(), t);
		return s;
	}

	/// <summary>
	/// Writes DroneData's strings, stats, references, numbers and spawn type as tags 1 to 12. A
	/// SpawnType whose int value is 0 is left out, so on reading it comes back as the new object's
	/// starting value.
	/// </summary>
	private static void WriteDroneData(DroneData s, ProtoWriter t){
		if (s.GetType() != typeof(DroneData))
			ThrowUnexpectedSubtype(typeof(DroneData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.Visual != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Visual, t);
		}
		if (s.BattleStats != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.BattleStats, t);
			WriteBattleStats(s.BattleStats, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Value != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Value, t);
		}
		if (s.ShotType != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.ShotType, t);
			WriteGameDataReference(s.ShotType, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.BehaviourData != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.BehaviourData, t);
			WriteGameDataReference(s.BehaviourData, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.RunScript != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			ProtoWriter.WriteString(s.RunScript, t);
		}
		if (s.RespawnTimer != 0f) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.RespawnTimer, t);
		}
		if (s.NumberToPreload != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.NumberToPreload, t);
		}
		if (s.ScaleValue != 0f) {
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, t);
			ProtoWriter.WriteSingle(s.ScaleValue, t);
		}
		if (s.SpawnType != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, t);
			ProtoWriter.WriteInt32((int)s.SpawnType, t);
		}
		if (s.GalaxyMin != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.GalaxyMin, t);
		}
	}

	/// <summary>
	/// Reads DroneData. The shot type and behaviour at tags 5 and 6 are references cast to their
	/// own reference types; SpawnType is cast from int without a range check.
	/// </summary>
	private static DroneData ReadDroneData(DroneData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new DroneData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.Visual = x;
				}
				break;
			case 3:
				token = ProtoReader.StartSubItem(t);
				s.BattleStats = ReadBattleStats(s.BattleStats, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				s.Value = t.ReadInt32();
				break;
			case 5:
				token = ProtoReader.StartSubItem(t);
				s.ShotType = (GameDataReference<ShotTypeData>)ReadGameDataReference(s.ShotType, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.BehaviourData = (GameDataReference<BehaviourData>)ReadGameDataReference(s.BehaviourData, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				{
				string x = t.ReadString();
				if (x != null) s.RunScript = x;
				}
				break;
			case 8:
				s.RespawnTimer = t.ReadSingle();
				break;
			case 9:
				s.NumberToPreload = t.ReadInt32();
				break;
			case 10:
				s.ScaleValue = t.ReadSingle();
				break;
			case 11:
				s.SpawnType = (SpawnType)t.ReadInt32();
				break;
			case 12:
				s.GalaxyMin = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new DroneData(), t);
		return s;
	}

	/// <summary>
	/// Writes each spawn point as a tag-1 sub-message and then MaxUnitSpawned as a varint; a zero
	/// maximum is left out.
	/// </summary>
	private static void WriteSpawnInterface(SpawnInterface s, ProtoWriter t){
		if (s.GetType() != typeof(SpawnInterface))
			ThrowUnexpectedSubtype(typeof(SpawnInterface), s.GetType());
		SubItemToken token;
		if (s.SpawnPoint != null) foreach (SpawnTypeData item in s.SpawnPoint) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteSpawnTypeData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.MaxUnitSpawned != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.MaxUnitSpawned, t);
		}
	}

	/// <summary>
	/// Appends spawn points in stream order and reads the maximum as a varint.
	/// </summary>
	private static SpawnInterface ReadSpawnInterface(SpawnInterface s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SpawnInterface(), t);
			switch (num) {
			case 1:
				if (s.SpawnPoint == null) s.SpawnPoint = new List<SpawnTypeData>();
				token = ProtoReader.StartSubItem(t);
				s.SpawnPoint.Add(ReadSpawnTypeData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				s.MaxUnitSpawned = t.ReadInt32();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new SpawnInterface(), t);
		return s;
	}

	/// <summary>
	/// Writes the level as a varint, omitted when 0, and then each ShotData as its own tag-2
	/// sub-message.
	/// </summary>
	private static void WriteShotTypeData(ShotTypeData s, ProtoWriter t){
		if (s.GetType() != typeof(ShotTypeData))
			ThrowUnexpectedSubtype(typeof(ShotTypeData), s.GetType());
		SubItemToken token;
		if (s.Level != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.Level, t);
		}
		if (s.Shot != null) foreach (ShotData item in s.Shot) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteShotData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the level and appends one new ShotData per tag-2 field.
	/// </summary>
	private static ShotTypeData ReadShotTypeData(ShotTypeData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ShotTypeData(), t);
			switch (num) {
			case 1:
				s.Level = t.ReadInt32();
				break;
			case 2:
				if (s.Shot == null) s.Shot = new List<ShotData>();
				token = ProtoReader.StartSubItem(t);
				s.Shot.Add(ReadShotData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new ShotTypeData(), t);
		return s;
	}

	/// <summary>
	/// Writes the progression's name, skybox reference, conditions, price, unlocked pilots,
	/// missions and planet visual reference. Conditions, unlocked pilots and missions are repeated,
	/// one field per element.
	/// </summary>
	private static void WritePlanetProgressionData(PlanetProgressionData s, ProtoWriter t){
		if (s.GetType() != typeof(PlanetProgressionData))
			ThrowUnexpectedSubtype(typeof(PlanetProgressionData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.SkyBox != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.SkyBox, t);
			WriteGameDataReference(s.SkyBox, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Conditions != null) foreach (ConditionCallData item in s.Conditions) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteConditionCallData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Price != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Price, t);
			WriteRewardData(s.Price, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.UnlockedPilots != null) foreach (GameDataReference<PilotData> item in s.UnlockedPilots) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteGameDataReference(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		// Missions uses the nested PlanetProgressionData.MissionType, written through
		// WriteMissionType.
		if (s.Missions != null) foreach (PlanetProgressionData.MissionType item in s.Missions) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteMissionType(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.PlanetVisual != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.PlanetVisual, t);
			WriteGameDataReference(s.PlanetVisual, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads PlanetProgressionData. The single references are read into their current members,
	/// while the three lists append new elements.
	/// </summary>
	private static PlanetProgressionData ReadPlanetProgressionData(PlanetProgressionData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new PlanetProgressionData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				token = ProtoReader.StartSubItem(t);
				s.SkyBox = (GameDataReference<SkyBoxData>)ReadGameDataReference(s.SkyBox, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 3:
				if (s.Conditions == null) s.Conditions = new List<ConditionCallData>();
				token = ProtoReader.StartSubItem(t);
				s.Conditions.Add(ReadConditionCallData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				token = ProtoReader.StartSubItem(t);
				s.Price = ReadRewardData(s.Price, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 5:
				if (s.UnlockedPilots == null) s.UnlockedPilots = new List<GameDataReference<PilotData>>();
				token = ProtoReader.StartSubItem(t);
				s.UnlockedPilots.Add((GameDataReference<PilotData>)ReadGameDataReference(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 6:
				if (s.Missions == null) s.Missions = new List<PlanetProgressionData.MissionType>();
				token = ProtoReader.StartSubItem(t);
				s.Missions.Add(ReadMissionType(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 7:
				token = ProtoReader.StartSubItem(t);
				s.PlanetVisual = (GameDataReference<PlanetData>)ReadGameDataReference(s.PlanetVisual, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new PlanetProgressionData(), t);
		return s;
	}

	/// <summary>
	/// Writes the name, the replay count (left out when 0), one tag-3 reward per element and one
	/// tag-4 weighted mission per element.
	/// </summary>
	private static void WriteMissionPlanetData(MissionPlanetData s, ProtoWriter t){
		if (s.GetType() != typeof(MissionPlanetData))
			ThrowUnexpectedSubtype(typeof(MissionPlanetData), s.GetType());
		SubItemToken token;
		if (s.Name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Name, t);
		}
		if (s.ReplayableCount != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, t);
			ProtoWriter.WriteInt32(s.ReplayableCount, t);
		}
		if (s.Rewards != null) foreach (RewardData item in s.Rewards) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteRewardData(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.Missions != null) foreach (WeightedItem<MissionPlanetData.MissionPlanetType> item in s.Missions) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			// The Write overload is chosen from the static type
			// WeightedItem<MissionPlanetData.MissionPlanetType>.
			Write(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads MissionPlanetData. Weighted missions are read through the overload picked by the cast
	/// null argument and appended.
	/// </summary>
	private static MissionPlanetData ReadMissionPlanetData(MissionPlanetData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionPlanetData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.Name = x;
				}
				break;
			case 2:
				s.ReplayableCount = t.ReadInt32();
				break;
			case 3:
				if (s.Rewards == null) s.Rewards = new List<RewardData>();
				token = ProtoReader.StartSubItem(t);
				s.Rewards.Add(ReadRewardData(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			case 4:
				if (s.Missions == null) s.Missions = new List<WeightedItem<MissionPlanetData.MissionPlanetType>>();
				token = ProtoReader.StartSubItem(t);
				s.Missions.Add(ReadWeightedItem((WeightedItem<MissionPlanetData.MissionPlanetType>)null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionPlanetData(), t);
		return s;
	}

	/// <summary>
	/// This subtype adds no members, so after the exact-type check nothing is written inside its
	/// tag-100 envelope.
	/// </summary>
	private static void WriteDropTableDataMissionContentGenerator(DropTableDataMissionContentGenerator s, ProtoWriter t){
		if (s.GetType() != typeof(DropTableDataMissionContentGenerator))
			ThrowUnexpectedSubtype(typeof(DropTableDataMissionContentGenerator), s.GetType());
	}

	/// <summary>
	/// Skips every field inside the envelope. It creates the subtype on the first header, or after
	/// the loop when the envelope is empty, which is the usual case.
	/// </summary>
	private static DropTableDataMissionContentGenerator ReadDropTableDataMissionContentGenerator(DropTableDataMissionContentGenerator s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new DropTableDataMissionContentGenerator(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new DropTableDataMissionContentGenerator(), t);
		return s;
	}

	/// <summary>
	/// Follows the same scheme as WriteDropTableConditionsData. The
	/// DropTableDataMissionContentGenerator subtype is announced by an empty tag-100 envelope
	/// written first, any other derived type is rejected, and each item then goes out at tag 1.
	/// </summary>
	private static void WriteDropTableData(DropTableData<MissionContentGenerator> s, ProtoWriter t){
		SubItemToken token;
		if (s is DropTableDataMissionContentGenerator) {
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			// As with the gacha envelope, null is passed instead of s, because the envelope wraps
			// the object already being written.
			token = ProtoWriter.StartSubItem(null, t);
			WriteDropTableDataMissionContentGenerator((DropTableDataMissionContentGenerator)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(DropTableData<MissionContentGenerator>))
			ThrowUnexpectedSubtype(typeof(DropTableData<MissionContentGenerator>), s.GetType());
		if (s.Items != null) foreach (WeightedItem<MissionContentGenerator> item in s.Items) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			Write(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Forwards to WriteDropTableData so this table type also has a Write overload.
	/// </summary>
	private static void Write(DropTableData<MissionContentGenerator> s, ProtoWriter t){
		WriteDropTableData(s, t);
	}

	/// <summary>
	/// Reads a mission-content drop table. Tag 100 switches the object to
	/// DropTableDataMissionContentGenerator, converting an existing base object with Merge.
	/// </summary>
	private static DropTableData<MissionContentGenerator> ReadDropTableData(DropTableData<MissionContentGenerator> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 100:
				// A base object built by an earlier tag 1 or passed in by the caller is copied
				// into a new registered subtype object, so items read before tag 100 are kept.
				if (s != null && !(s is DropTableDataMissionContentGenerator)) {
					DropTableDataMissionContentGenerator subtype = new DropTableDataMissionContentGenerator();
					ProtoReader.NoteObject(subtype, t);
					s = (DropTableData<MissionContentGenerator>)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadDropTableDataMissionContentGenerator((DropTableDataMissionContentGenerator)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1:
				// Items are read into fresh WeightedItem<MissionContentGenerator> objects and
				// appended, with no cast needed because the list holds that exact type.
				if (s == null) ProtoReader.NoteObject(s = new DropTableData<MissionContentGenerator>(), t);
				if (s.Items == null) s.Items = new List<WeightedItem<MissionContentGenerator>>();
				token = ProtoReader.StartSubItem(t);
				s.Items.Add(ReadWeightedItem((WeightedItem<MissionContentGenerator>)null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				// Unknown tags fix the object as the base type before skipping, so the subtype can
				// only be reached afterwards through the Merge path.
				if (s == null) ProtoReader.NoteObject(s = new DropTableData<MissionContentGenerator>(), t);
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new DropTableData<MissionContentGenerator>(), t);
		return s;
	}

	/// <summary>
	/// The wave-generator subtype has no members of its own; only the exact-type check runs.
	/// </summary>
	private static void WriteDropTableDataMissionWaveGenerator(DropTableDataMissionWaveGenerator s, ProtoWriter t){
		if (s.GetType() != typeof(DropTableDataMissionWaveGenerator))
			ThrowUnexpectedSubtype(typeof(DropTableDataMissionWaveGenerator), s.GetType());
	}

	/// <summary>
	/// Skips all fields inside the envelope and creates the subtype on the first header or after
	/// the loop.
	/// </summary>
	private static DropTableDataMissionWaveGenerator ReadDropTableDataMissionWaveGenerator(DropTableDataMissionWaveGenerator s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new DropTableDataMissionWaveGenerator(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new DropTableDataMissionWaveGenerator(), t);
		return s;
	}

	/// <summary>
	/// Same envelope scheme as the content-generator table: an empty tag-100 sub-message marks
	/// DropTableDataMissionWaveGenerator, and the base Items follow at tag 1.
	/// </summary>
	private static void WriteDropTableData(DropTableData<MissionWaveGenerator> s, ProtoWriter t){
		SubItemToken token;
		if (s is DropTableDataMissionWaveGenerator) {
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteDropTableDataMissionWaveGenerator((DropTableDataMissionWaveGenerator)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(DropTableData<MissionWaveGenerator>))
			ThrowUnexpectedSubtype(typeof(DropTableData<MissionWaveGenerator>), s.GetType());
		if (s.Items != null) foreach (WeightedItem<MissionWaveGenerator> item in s.Items) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			Write(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Forwards to WriteDropTableData, giving the wave table a Write overload.
	/// </summary>
	private static void Write(DropTableData<MissionWaveGenerator> s, ProtoWriter t){
		WriteDropTableData(s, t);
	}

	/// <summary>
	/// Reads a wave drop table. The returned object may be a new subtype instance, replacing the s
	/// passed in.
	/// </summary>
	private static DropTableData<MissionWaveGenerator> ReadDropTableData(DropTableData<MissionWaveGenerator> s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 100:
				// An existing base object is merged into a new registered
				// DropTableDataMissionWaveGenerator before the envelope body is read, so items
				// read earlier survive the switch.
				if (s != null && !(s is DropTableDataMissionWaveGenerator)) {
					DropTableDataMissionWaveGenerator subtype = new DropTableDataMissionWaveGenerator();
					ProtoReader.NoteObject(subtype, t);
					s = (DropTableData<MissionWaveGenerator>)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadDropTableDataMissionWaveGenerator((DropTableDataMissionWaveGenerator)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1:
				// Tag 1 before any tag 100 creates the base type; the items are appended as new
				// weighted objects.
				if (s == null) ProtoReader.NoteObject(s = new DropTableData<MissionWaveGenerator>(), t);
				if (s.Items == null) s.Items = new List<WeightedItem<MissionWaveGenerator>>();
				token = ProtoReader.StartSubItem(t);
				s.Items.Add(ReadWeightedItem((WeightedItem<MissionWaveGenerator>)null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				if (s == null) ProtoReader.NoteObject(s = new DropTableData<MissionWaveGenerator>(), t);
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new DropTableData<MissionWaveGenerator>(), t);
		return s;
	}

	/// <summary>
	/// Writes the spawn interface reference at tag 1 and each enemy configuration as its own tag-2
	/// sub-message.
	/// </summary>
	private static void WriteMissionWaveData(MissionWaveData s, ProtoWriter t){
		if (s.GetType() != typeof(MissionWaveData))
			ThrowUnexpectedSubtype(typeof(MissionWaveData), s.GetType());
		SubItemToken token;
		if (s.SpawnInterface != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.SpawnInterface, t);
			WriteGameDataReference(s.SpawnInterface, t);
			ProtoWriter.EndSubItem(token, t);
		}
		if (s.EnemiesConfig != null) foreach (MissionWaveData.EnemyConfig item in s.EnemiesConfig) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(item, t);
			WriteEnemyConfig(item, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads the reference into the current SpawnInterface and appends one new EnemyConfig per
	/// tag-2 field.
	/// </summary>
	private static MissionWaveData ReadMissionWaveData(MissionWaveData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new MissionWaveData(), t);
			switch (num) {
			case 1:
				token = ProtoReader.StartSubItem(t);
				s.SpawnInterface = (GameDataReference<SpawnInterface>)ReadGameDataReference(s.SpawnInterface, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 2:
				if (s.EnemiesConfig == null) s.EnemiesConfig = new List<MissionWaveData.EnemyConfig>();
				token = ProtoReader.StartSubItem(t);
				s.EnemiesConfig.Add(ReadEnemyConfig(null, t));
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new MissionWaveData(), t);
		return s;
	}

	/// <summary>
	/// Writes five ID and visual strings at tags 1 to 5 and the pilot reference at tag 6; the arm
	/// and body IDs are plain strings, not reference sub-messages.
	/// </summary>
	private static void WritePilotBossData(PilotBossData s, ProtoWriter t){
		if (s.GetType() != typeof(PilotBossData))
			ThrowUnexpectedSubtype(typeof(PilotBossData), s.GetType());
		SubItemToken token;
		if (s.DroneID != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.DroneID, t);
		}
		if (s.BodyID != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.BodyID, t);
		}
		if (s.RightArmID != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, t);
			ProtoWriter.WriteString(s.RightArmID, t);
		}
		if (s.LeftArmID != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, t);
			ProtoWriter.WriteString(s.LeftArmID, t);
		}
		if (s.PilotVisual != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, t);
			ProtoWriter.WriteString(s.PilotVisual, t);
		}
		if (s.PilotRef != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.PilotRef, t);
			WriteGameDataReference(s.PilotRef, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// Reads PilotBossData. The pilot reference is read into the current PilotRef and cast to
	/// GameDataReference&lt;PilotData&gt;.
	/// </summary>
	private static PilotBossData ReadPilotBossData(PilotBossData s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			if (s == null) ProtoReader.NoteObject(s = new PilotBossData(), t);
			switch (num) {
			case 1:
				{
				string x = t.ReadString();
				if (x != null) s.DroneID = x;
				}
				break;
			case 2:
				{
				string x = t.ReadString();
				if (x != null) s.BodyID = x;
				}
				break;
			case 3:
				{
				string x = t.ReadString();
				if (x != null) s.RightArmID = x;
				}
				break;
			case 4:
				{
				string x = t.ReadString();
				if (x != null) s.LeftArmID = x;
				}
				break;
			case 5:
				{
				string x = t.ReadString();
				if (x != null) s.PilotVisual = x;
				}
				break;
			case 6:
				token = ProtoReader.StartSubItem(t);
				s.PilotRef = (GameDataReference<PilotData>)ReadGameDataReference(s.PilotRef, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		if (s == null) ProtoReader.NoteObject(s = new PilotBossData(), t);
		return s;
	}

	/// <summary>
	/// XpTableData has no members to write; only the exact-type check runs.
	/// </summary>
	private static void WriteXpTableData(XpTableData s, ProtoWriter t){
		if (s.GetType() != typeof(XpTableData))
			ThrowUnexpectedSubtype(typeof(XpTableData), s.GetType());
	}

	/// <summary>
	/// Skips every field and returns a new registered XpTableData, or the one passed in.
	/// </summary>
	private static XpTableData ReadXpTableData(XpTableData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new XpTableData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new XpTableData(), t);
		return s;
	}

	/// <summary>
	/// EvoRecipeData writes no members; only the type check runs.
	/// </summary>
	private static void WriteEvoRecipeData(EvoRecipeData s, ProtoWriter t){
		if (s.GetType() != typeof(EvoRecipeData))
			ThrowUnexpectedSubtype(typeof(EvoRecipeData), s.GetType());
	}

	/// <summary>
	/// Skips all fields and creates the object on the first header, or after the loop when there
	/// are none.
	/// </summary>
	private static EvoRecipeData ReadEvoRecipeData(EvoRecipeData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new EvoRecipeData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new EvoRecipeData(), t);
		return s;
	}

	/// <summary>
	/// JobData writes no members beyond passing the exact-type check.
	/// </summary>
	private static void WriteJobData(JobData s, ProtoWriter t){
		if (s.GetType() != typeof(JobData))
			ThrowUnexpectedSubtype(typeof(JobData), s.GetType());
	}

	/// <summary>
	/// Skips all fields and returns the passed-in or newly registered JobData.
	/// </summary>
	private static JobData ReadJobData(JobData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new JobData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new JobData(), t);
		return s;
	}

	/// <summary>
	/// SoundData writes no members; only the exact-type check runs.
	/// </summary>
	private static void WriteSoundData(SoundData s, ProtoWriter t){
		if (s.GetType() != typeof(SoundData))
			ThrowUnexpectedSubtype(typeof(SoundData), s.GetType());
	}

	/// <summary>
	/// Skips every field; references to SoundData elsewhere, such as ProjectileData's SFX, resolve
	/// to the object this reader returns.
	/// </summary>
	private static SoundData ReadSoundData(SoundData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SoundData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new SoundData(), t);
		return s;
	}

	/// <summary>
	/// LocalizedStringData writes no members; only the exact-type check runs.
	/// </summary>
	private static void WriteLocalizedStringData(LocalizedStringData s, ProtoWriter t){
		if (s.GetType() != typeof(LocalizedStringData))
			ThrowUnexpectedSubtype(typeof(LocalizedStringData), s.GetType());
	}

	/// <summary>
	/// Skips all fields and returns the passed-in object or a new registered LocalizedStringData.
	/// </summary>
	private static LocalizedStringData ReadLocalizedStringData(LocalizedStringData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new LocalizedStringData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new LocalizedStringData(), t);
		return s;
	}
}
