/*
 * Hand-written protobuf-net serialization for a type model: GetKeyImpl maps a CLR type to its
 * model key through the knownTypes table, and the Write and Read methods move objects to and from
 * protobuf streams. GameData is written by first trying each listed derived type and, on a match,
 * nesting that subtype's own fields in a length-delimited sub-item under a subtype-specific field
 * number, then writing the base ID. ConditionData carries two optional string fields, and its
 * reader builds the instance only when needed, registering it with the reader.
 */
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Static table from CLR type to integer model key; GetKeyImpl only reads it, so it must be
	/// filled before any key lookup.
	/// </summary>
	static readonly Dictionary<System.Type,int> knownTypes;
	/// <summary>
	/// Gives the model key of a type, or -1 when knownTypes does not list it.
	/// </summary>
	protected override int GetKeyImpl(System.Type key){
		int num;
		// Dictionary.TryGetValue throws ArgumentNullException on a null key, so a null type never
		// reaches the -1 result.
		if (knownTypes.TryGetValue(key, out num))
			return num;
		return -1;
	}
	/// <summary>
	/// Accepts only an exact ConditionData; a derived instance throws through the inherited
	/// ThrowUnexpectedSubtype instead of silently losing its extra members. A null field writes
	/// nothing, so a reader fed that output leaves the property untouched.
	/// </summary>
	private static void WriteConditionData(StarLord.Data.ConditionData s, ProtoWriter t){
			if(s.GetType() != typeof(StarLord.Data.ConditionData))
				ThrowUnexpectedSubtype(typeof(StarLord.Data.ConditionData), s.GetType());
		// Only null is skipped; an empty string is still written as a header followed by a
		// zero-length value.
		if (s.DescriptionScript != null)
		{
			// WireType.String is the length-delimited wire type, so the string goes out as its
			// byte length followed by the bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.DescriptionScript, t);
		}
		if (s.Script != null)
		{
			// Field numbers 1 and 2 here are scoped to the ConditionData sub-item, so they do not
			// clash with the base GameData field 1 written at the outer level.
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Script, t);
		}
	}

	/// <summary>
	/// Loops until ReadFieldHeader returns zero or less, which marks the end of the current message
	/// or sub-item. A non-null s is filled in place (merge); a null s is replaced by a new instance
	/// the first time any field arrives.
	/// </summary>
	private static StarLord.Data.ConditionData ReadConditionData(StarLord.Data.ConditionData s, ProtoReader t){
		int num;
		while ((num = t.ReadFieldHeader()) > 0) { 
			switch(num) {
			case 1: 
				// The instance is created on the first field and immediately passed to NoteObject
				// so the reader can register it before its members are read.
				if(s == null) {
					ProtoReader.NoteObject(s = new StarLord.Data.ConditionData(), t);
				}
				{
				string x = t.ReadString();
				// A null read result leaves any value already on s unchanged.
				if (x != null) s.DescriptionScript = x;
				}
				break;
			case 2: 
				if(s == null) {
					ProtoReader.NoteObject(s = new StarLord.Data.ConditionData(), t);
				}
				{
				string x = t.ReadString();
				if (x != null) s.Script = x;
				}
				break;
			// Unknown field numbers are consumed with SkipField so later fields stay aligned; the
			// object is still created so the caller gets a non-null result.
			default: 
				if(s == null) {
					ProtoReader.NoteObject(s = new StarLord.Data.ConditionData(), t);
				}
				t.SkipField();
				break;
			}
		}
		// A message with no fields at all still yields a fresh, registered, empty ConditionData
		// rather than null.
		if(s == null) ProtoReader.NoteObject(s = new StarLord.Data.ConditionData(), t);
		return s;
	}

	/// <summary>
	/// Subtype data is written first and the base ID after it. For example, a ConditionData with ID
	/// "a" and Script "x" goes out as field 100 wrapping field 2 "x", followed by outer field 1
	/// "a".
	/// </summary>
	private static void WriteGameData(SolvaRexData.GameData s, ProtoWriter t){
		// When a listed subtype was written, the exact-type check is skipped; otherwise the object
		// must be exactly GameData or ThrowUnexpectedSubtype is called.
		if (!WriteGameDataSubtype(s, t))
		{
		if(s.GetType() != typeof(SolvaRexData.GameData))
		ThrowUnexpectedSubtype(typeof(SolvaRexData.GameData), s.GetType());
		}
		// A null ID is omitted, so only non-null IDs appear as field 1 of the outer message.
		if (s.ID != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.ID, t);
		}
	}

	/// <summary>
	/// Tests the object against each listed derived type in turn and writes the first match as a
	/// nested sub-item. Field numbers run from 100 to 4100 in steps of 100. Because the first
	/// matching is test wins, a type deriving from an earlier-listed type would be written under
	/// the earlier number and by the earlier writer.
	/// </summary>
	private static bool WriteGameDataSubtype(SolvaRexData.GameData s, ProtoWriter t){
		SubItemToken Stoken;
		{
		// The as cast yields null for a non-match; the following is test decides the branch, and
		// on success actual holds the same reference.
		StarLord.Data.ConditionData actual = s as StarLord.Data.ConditionData;
		if (s is StarLord.Data.ConditionData)
		{
		ProtoWriter.WriteFieldHeader(100, WireType.String, t);
		// StartSubItem opens a length-delimited region; the returned token is what EndSubItem
		// needs to close that exact region, so the two calls must stay paired around the nested
		// write.
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteConditionData(actual, t);
		// Closing the sub-item finalises its length prefix; the base ID written afterwards by
		// WriteGameData then lands outside the nested region.
		ProtoWriter.EndSubItem(Stoken, t);
		// Returning true tells WriteGameData that the subtype is handled and the exact-type check
		// must not run.
		return true;
		}
		}
		{
		StarLord.Data.BehaviourData actual = s as StarLord.Data.BehaviourData;
		if (s is StarLord.Data.BehaviourData)
		{
		ProtoWriter.WriteFieldHeader(200, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteBehaviourData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.BossArmData actual = s as StarLord.Data.BossArmData;
		if (s is StarLord.Data.BossArmData)
		{
		ProtoWriter.WriteFieldHeader(300, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteBossArmData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.EventMap actual = s as StarLord.Data.EventMap;
		if (s is StarLord.Data.EventMap)
		{
		ProtoWriter.WriteFieldHeader(400, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteEventMap(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.GameTutorialFlowData actual = s as StarLord.Data.GameTutorialFlowData;
		if (s is StarLord.Data.GameTutorialFlowData)
		{
		ProtoWriter.WriteFieldHeader(500, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteGameTutorialFlowData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.TutorialFlowData actual = s as StarLord.Data.TutorialFlowData;
		if (s is StarLord.Data.TutorialFlowData)
		{
		ProtoWriter.WriteFieldHeader(600, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteTutorialFlowData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.TutorialData actual = s as StarLord.Data.TutorialData;
		if (s is StarLord.Data.TutorialData)
		{
		ProtoWriter.WriteFieldHeader(700, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteTutorialData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.MissionsData actual = s as StarLord.Data.MissionsData;
		if (s is StarLord.Data.MissionsData)
		{
		ProtoWriter.WriteFieldHeader(800, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteMissionsData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.UnitsPoolData actual = s as StarLord.Data.UnitsPoolData;
		if (s is StarLord.Data.UnitsPoolData)
		{
		ProtoWriter.WriteFieldHeader(900, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteUnitsPoolData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.WaveData actual = s as StarLord.Data.WaveData;
		if (s is StarLord.Data.WaveData)
		{
		ProtoWriter.WriteFieldHeader(1000, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteWaveData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.ShopCategoryData actual = s as StarLord.Data.ShopCategoryData;
		if (s is StarLord.Data.ShopCategoryData)
		{
		ProtoWriter.WriteFieldHeader(1100, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteShopCategoryData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.ShopItemData actual = s as StarLord.Data.ShopItemData;
		if (s is StarLord.Data.ShopItemData)
		{
		ProtoWriter.WriteFieldHeader(1200, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteShopItemData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.SkillData actual = s as StarLord.Data.SkillData;
		if (s is StarLord.Data.SkillData)
		{
		ProtoWriter.WriteFieldHeader(1300, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteSkillData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.LevelUpTableData actual = s as StarLord.Data.LevelUpTableData;
		if (s is StarLord.Data.LevelUpTableData)
		{
		ProtoWriter.WriteFieldHeader(1400, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteLevelUpTableData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.CollectionLineData actual = s as StarLord.Data.CollectionLineData;
		if (s is StarLord.Data.CollectionLineData)
		{
		ProtoWriter.WriteFieldHeader(1500, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteCollectionLineData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.CollectionGroupData actual = s as StarLord.Data.CollectionGroupData;
		if (s is StarLord.Data.CollectionGroupData)
		{
		ProtoWriter.WriteFieldHeader(1600, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteCollectionGroupData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.PlanetData actual = s as StarLord.Data.PlanetData;
		if (s is StarLord.Data.PlanetData)
		{
		ProtoWriter.WriteFieldHeader(1700, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WritePlanetData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.SkyBoxData actual = s as StarLord.Data.SkyBoxData;
		if (s is StarLord.Data.SkyBoxData)
		{
		ProtoWriter.WriteFieldHeader(1800, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteSkyBoxData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.FxData actual = s as StarLord.Data.FxData;
		if (s is StarLord.Data.FxData)
		{
		ProtoWriter.WriteFieldHeader(1900, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteFxData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.EnvironmentData actual = s as StarLord.Data.EnvironmentData;
		if (s is StarLord.Data.EnvironmentData)
		{
		ProtoWriter.WriteFieldHeader(2000, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteEnvironmentData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.GachaData actual = s as StarLord.Data.GachaData;
		if (s is StarLord.Data.GachaData)
		{
		ProtoWriter.WriteFieldHeader(2100, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteGachaData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.ProjectileData actual = s as StarLord.Data.ProjectileData;
		if (s is StarLord.Data.ProjectileData)
		{
		ProtoWriter.WriteFieldHeader(2200, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteProjectileData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.ScriptData actual = s as StarLord.Data.ScriptData;
		if (s is StarLord.Data.ScriptData)
		{
		ProtoWriter.WriteFieldHeader(2300, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteScriptData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.ElementData actual = s as StarLord.Data.ElementData;
		if (s is StarLord.Data.ElementData)
		{
		ProtoWriter.WriteFieldHeader(2400, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteElementData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.FireInterfaceData actual = s as StarLord.Data.FireInterfaceData;
		if (s is StarLord.Data.FireInterfaceData)
		{
		ProtoWriter.WriteFieldHeader(2500, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteFireInterfaceData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.PilotData actual = s as StarLord.Data.PilotData;
		if (s is StarLord.Data.PilotData)
		{
		ProtoWriter.WriteFieldHeader(2600, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WritePilotData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.DroneData actual = s as StarLord.Data.DroneData;
		if (s is StarLord.Data.DroneData)
		{
		ProtoWriter.WriteFieldHeader(2700, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteDroneData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.SpawnInterface actual = s as StarLord.Data.SpawnInterface;
		if (s is StarLord.Data.SpawnInterface)
		{
		ProtoWriter.WriteFieldHeader(2800, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteSpawnInterface(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.ShotTypeData actual = s as StarLord.Data.ShotTypeData;
		if (s is StarLord.Data.ShotTypeData)
		{
		ProtoWriter.WriteFieldHeader(2900, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteShotTypeData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.PlanetProgressionData actual = s as StarLord.Data.PlanetProgressionData;
		if (s is StarLord.Data.PlanetProgressionData)
		{
		ProtoWriter.WriteFieldHeader(3000, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WritePlanetProgressionData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.MissionPlanetData actual = s as StarLord.Data.MissionPlanetData;
		if (s is StarLord.Data.MissionPlanetData)
		{
		ProtoWriter.WriteFieldHeader(3100, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteMissionPlanetData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.MissionWaveData actual = s as StarLord.Data.MissionWaveData;
		if (s is StarLord.Data.MissionWaveData)
		{
		ProtoWriter.WriteFieldHeader(3200, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteMissionWaveData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.PilotBossData actual = s as StarLord.Data.PilotBossData;
		if (s is StarLord.Data.PilotBossData)
		{
		ProtoWriter.WriteFieldHeader(3300, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WritePilotBossData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.XpTableData actual = s as StarLord.Data.XpTableData;
		if (s is StarLord.Data.XpTableData)
		{
		ProtoWriter.WriteFieldHeader(3400, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteXpTableData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.EvoRecipeData actual = s as StarLord.Data.EvoRecipeData;
		if (s is StarLord.Data.EvoRecipeData)
		{
		ProtoWriter.WriteFieldHeader(3500, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteEvoRecipeData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.JobData actual = s as StarLord.Data.JobData;
		if (s is StarLord.Data.JobData)
		{
		ProtoWriter.WriteFieldHeader(3600, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteJobData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		// Types from the Framework.Data namespace share the same numbering sequence, so every
		// subtype number in this method must stay unique regardless of namespace.
		Framework.Data.SoundData actual = s as Framework.Data.SoundData;
		if (s is Framework.Data.SoundData)
		{
		ProtoWriter.WriteFieldHeader(3700, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteSoundData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		// Each closed generic type is a separate case: the is test matches only this exact type
		// argument, so another argument for the same generic type would fall through to later
		// tests.
		StarLord.Data.DropTableConditionsData<StarLord.Data.RangedRewardData> actual = s as StarLord.Data.DropTableConditionsData<StarLord.Data.RangedRewardData>;
		if (s is StarLord.Data.DropTableConditionsData<StarLord.Data.RangedRewardData>)
		{
		ProtoWriter.WriteFieldHeader(3800, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteDropTableConditionsData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		// Both DropTableData cases call a method named WriteDropTableData, with overload
		// resolution picking it by the static type of actual, but they keep distinct field
		// numbers, 3900 and 4000, so a reader can tell them apart.
		StarLord.Data.DropTableData<StarLord.Data.MissionContentGenerator> actual = s as StarLord.Data.DropTableData<StarLord.Data.MissionContentGenerator>;
		if (s is StarLord.Data.DropTableData<StarLord.Data.MissionContentGenerator>)
		{
		ProtoWriter.WriteFieldHeader(3900, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteDropTableData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		StarLord.Data.DropTableData<StarLord.Data.MissionWaveGenerator> actual = s as StarLord.Data.DropTableData<StarLord.Data.MissionWaveGenerator>;
		if (s is StarLord.Data.DropTableData<StarLord.Data.MissionWaveGenerator>)
		{
		ProtoWriter.WriteFieldHeader(4000, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteDropTableData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		{
		Framework.Data.LocalizedStringData actual = s as Framework.Data.LocalizedStringData;
		if (s is Framework.Data.LocalizedStringData)
		{
		ProtoWriter.WriteFieldHeader(4100, WireType.String, t);
		Stoken = ProtoWriter.StartSubItem(null, t);
		 WriteLocalizedStringData(actual, t);
		ProtoWriter.EndSubItem(Stoken, t);
		return true;
		}
		}
		// Reached only when no listed type matched; WriteGameData then requires the object to be
		// exactly GameData.
		return false;
	}
}
