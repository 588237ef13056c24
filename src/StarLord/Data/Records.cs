/*
 * Declares the protobuf-net serializable records that describe game content, such as conditions,
 * behaviours, tutorials, waves, shop items, planets, rewards and gacha drop tables. Most of them
 * derive from GameData, and they nest one another either directly, through lists, or indirectly
 * through GameDataReference and weighted wrapper types. Only GraphicData, RewardData and
 * RangedRewardData carry logic: GraphicData looks up an entry by ID and logs an error when it
 * finds none, and the two reward types turn their values into display text according to their
 * Currency. The ProtoMember numbers, not the order of the properties, decide the wire layout, so
 * renumbering a member makes stored data load into the wrong property.
 */
using System.Collections.Generic;
using SolvaRexData;
using Framework.Data;
using Framework.Core;
using ProtoBuf;

namespace StarLord.Data
{
	/// <summary>
	/// A string key paired with a value of any type T. Tags 1 and 2 identify the two members
	/// whatever T the class is closed over.
	/// </summary>
	[ProtoContract]
	public class DictItem<T>
	{
		[ProtoMember(1)]
		public string Key { get; set; }

		[ProtoMember(2)]
		public T Value { get; set; }
	}

	/// <summary>
	/// Holds two script strings as content data. Nothing in this file evaluates them.
	/// </summary>
	[ProtoContract]
	public class ConditionData : GameData
	{
		[ProtoMember(1)]
		public string DescriptionScript { get; set; }

		[ProtoMember(2)]
		public string Script { get; set; }
	}

	/// <summary>
	/// Refers to a condition by its ID string instead of embedding it, and carries a list of
	/// argument values and a TestAsFalse flag. EventMap keeps a list of these and ShopItemData
	/// keeps one.
	/// </summary>
	[ProtoContract]
	public class ConditionCallData
	{
		[ProtoMember(1)]
		public bool TestAsFalse { get; set; }

		[ProtoMember(2)]
		public string ConditionID { get; set; }

		[ProtoMember(3)]
		public List<StringData> Arguments { get; set; }
	}

	/// <summary>
	/// Two independent lists of ID/value pairs, one of strings and one of colours, each with its
	/// own lookup method. PlanetData embeds one of these at tag 47.
	/// </summary>
	[ProtoContract]
	public class GraphicData
	{
		[ProtoContract]
		public class StringMember
		{
			[ProtoMember(1)]
			public string ID { get; set; }

			[ProtoMember(2)]
			public string Value { get; set; }
		}

		[ProtoContract]
		public class ColorMember
		{
			[ProtoMember(1)]
			public string ID { get; set; }

			[ProtoMember(2)]
			public Color4Data Value { get; set; }
		}

		[ProtoMember(1)]
		public List<StringMember> Strings { get; set; }

		[ProtoMember(2)]
		public List<ColorMember> Colors { get; set; }

		/// <summary>
		/// Scans Strings in list order and returns the Value of the first member whose ID matches,
		/// using ordinal, case-sensitive string equality. When IDs repeat, the first entry wins:
		/// with [{ID "a", Value "x"}, {ID "a", Value "y"}], GetString("a") returns "x".
		/// </summary>
		public string GetString(string id)
		{
			// With this guard, a record that has no Strings list reaches the error path below
			// instead of throwing a NullReferenceException in the foreach.
			if (Strings != null)
			{
				foreach (StringMember member in Strings)
				{
					if (member.ID == id)
						return member.Value;
				}
			}
			// Reached both when the list is null and when no ID matches. The method logs the error
			// and returns null rather than throwing, so callers must be ready for a null result.
			Log.Error("Could not find string with ID '{0}'", id);
			return null;
		}

		/// <summary>
		/// Works the same way as GetString but over Colors. The null return shows that Color4Data
		/// is a reference type, so a missing ID yields null after the error is logged.
		/// </summary>
		public Color4Data GetColor(string id)
		{
			if (Colors != null)
			{
				foreach (ColorMember member in Colors)
				{
					if (member.ID == id)
						return member.Value;
				}
			}
			Log.Error("Could not find color with ID '{0}'", id);
			return null;
		}
	}

	/// <summary>
	/// Has the same Controller and Move pair as SimpleBehaviourData, and adds a list of further
	/// SimpleBehaviour entries at tag 3.
	/// </summary>
	[ProtoContract]
	public class BehaviourData : GameData
	{
		[ProtoMember(1)]
		public SimpleBehaviour Controller { get; set; }

		[ProtoMember(2)]
		public SimpleBehaviour Move { get; set; }

		[ProtoMember(3)]
		public List<SimpleBehaviour> AdditionalMoves { get; set; }
	}

	[ProtoContract]
	public class SimpleBehaviourData
	{
		[ProtoMember(1)]
		public SimpleBehaviour Controller { get; set; }

		[ProtoMember(2)]
		public SimpleBehaviour Move { get; set; }
	}

	/// <summary>
	/// A behaviour given as a class-name string plus three float arguments, stored at tags 2 to 4.
	/// This file gives the arguments no meaning.
	/// </summary>
	[ProtoContract]
	public class SimpleBehaviour
	{
		[ProtoMember(1)]
		public string Class { get; set; }

		[ProtoMember(2)]
		public float Arg1 { get; set; }

		[ProtoMember(3)]
		public float Arg2 { get; set; }

		[ProtoMember(4)]
		public float Arg3 { get; set; }
	}

	/// <summary>
	/// Boss arm content. Two float ratios, a script string, a respawn timer and a list of entity
	/// types are stored next to the name and visual.
	/// </summary>
	[ProtoContract]
	public class BossArmData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string Visual { get; set; }

		[ProtoMember(3)]
		public float HPRatio { get; set; }

		[ProtoMember(4)]
		public float PowRatio { get; set; }

		[ProtoMember(5)]
		public string RunScript { get; set; }

		[ProtoMember(6)]
		public float RespawnTimer { get; set; }

		[ProtoMember(7)]
		public List<EntityTypeData> EntTypes { get; set; }
	}

	/// <summary>
	/// Member tags start at 3 here. protobuf-net only requires tags to be unique within a class,
	/// not contiguous or starting at 1.
	/// </summary>
	[ProtoContract]
	public class EventMap : GameData
	{

		[ProtoMember(3)]
		public List<ConditionCallData> Conditions { get; set; }

		[ProtoMember(4)]
		public List<RewardData> Rewards { get; set; }

		/// <summary>
		/// Both bounds use the Range record defined below, each as a separate nested message.
		/// </summary>
		[ProtoMember(5)]
		public Range PlanetRange { get; set; }

		[ProtoMember(6)]
		public Range LevelRange { get; set; }

		[ProtoMember(7)]
		public string PilotID { get; set; }
	}

	/// <summary>
	/// Not a GameData itself. It exists only as an element of GameTutorialFlowData.TutorialFlow and
	/// pairs four script strings with one PhylacteryData.
	/// </summary>
	[ProtoContract]
	public class GameTutorialData
	{
		[ProtoMember(1)]
		public string ConditionScript { get; set; }

		[ProtoMember(2)]
		public string OnOpenScript { get; set; }

		[ProtoMember(3)]
		public string OnCloseScript { get; set; }

		[ProtoMember(4)]
		public string LoadAssetsScript { get; set; }

		[ProtoMember(5)]
		public PhylacteryData PhylacteryData { get; set; }
	}

	/// <summary>
	/// An ordered list of tutorial steps, plus a pilot string stored at tag 2.
	/// </summary>
	[ProtoContract]
	public class GameTutorialFlowData : GameData
	{
		[ProtoMember(1)]
		public List<GameTutorialData> TutorialFlow { get; set; }

		[ProtoMember(2)]
		public string StandardPilot { get; set; }
	}

	/// <summary>
	/// Unlike GameTutorialFlowData, both the flow and its steps are GameData. The flow adds a
	/// condition script and a standard PhylacteryData at the flow level.
	/// </summary>
	[ProtoContract]
	public class TutorialFlowData : GameData
	{
		[ProtoMember(1)]
		public List<TutorialData> TutorialFlow { get; set; }

		[ProtoMember(2)]
		public string ConditionScript { get; set; }

		[ProtoMember(3)]
		public PhylacteryData StandardPhylacteryData { get; set; }
	}

	[ProtoContract]
	public class TutorialData : GameData
	{
		[ProtoMember(1)]
		public string OnOpenScript { get; set; }

		[ProtoMember(2)]
		public string OnCloseScript { get; set; }

		[ProtoMember(3)]
		public PhylacteryData PhylacteryData { get; set; }
	}

	/// <summary>
	/// A character prefab, a character name and a text. It is shared by GameTutorialData,
	/// TutorialData and TutorialFlowData.
	/// </summary>
	[ProtoContract]
	public class PhylacteryData
	{
		[ProtoMember(1)]
		public string CharacterPrefab { get; set; }

		[ProtoMember(2)]
		public string CharacterName { get; set; }

		[ProtoMember(3)]
		public string Text { get; set; }
	}

	/// <summary>
	/// Each mission type is wrapped in WeightedItem, so the list entries carry whatever weighting
	/// that wrapper adds.
	/// </summary>
	[ProtoContract]
	public class MissionsData : GameData
	{
		[ProtoMember(1)]
		public List<WeightedItem<MissionTypeData>> MissionTypeList { get; set; }
	}

	/// <summary>
	/// A wave type string and count, a list of Range values, and an int level.
	/// </summary>
	[ProtoContract]
	public class MissionTypeData
    {
		[ProtoMember(1)]
		public string WaveType { get; set; }

		[ProtoMember(2)]
		public int WaveCount { get; set; }

		[ProtoMember(3)]
		public List<Range> Ranges { get; set; }

		[ProtoMember(4)]
		public int Level { get; set; }
	}

	[ProtoContract]
	public class UnitsPoolData : GameData
	{
		[ProtoMember(1)]
		public List<GameDataReference<DroneData>> UnitsRef { get; set; }
	}

	/// <summary>
	/// Refers to its spawn interface by reference and lists its unit groups inline. It also holds
	/// level-type strings and numeric tuning values.
	/// </summary>
	[ProtoContract]
	public class WaveData : GameData
	{
		[ProtoMember(1)]
		public GameDataReference<SpawnInterface> SpawnInterface { get; set; }

		[ProtoMember(2)]
		public List<UnitGroupDesc> UnitGroups { get; set; }

		[ProtoMember(3)]
		public List<string> LevelTypes { get; set; }

		[ProtoMember(4)]
		public int Difficulty { get; set; }

		[ProtoMember(5)]
		public int ColorCount { get; set; }

		[ProtoMember(6)]
		public float SpawnInterval { get; set; }
	}

	/// <summary>
	/// A pair of ints at tags 1 and 2. Nothing here enforces any ordering between A and B.
	/// </summary>
	[ProtoContract]
	public class Range
	{
		[ProtoMember(1)]
		public int A { get; set; }

		[ProtoMember(2)]
		public int B { get; set; }
	}

	[ProtoContract]
	public class WaveList
	{
		[ProtoMember(1)]
		public Range WaveRange { get; set; }
	}

	/// <summary>
	/// A spawn type enum, a specific-spawn string and a count for one group in a wave.
	/// </summary>
	[ProtoContract]
	public class UnitGroupDesc
	{
		[ProtoMember(1)]
		public SpawnType SpawnType { get; set; }
		[ProtoMember(2)]
		public string SpawnSpecific { get; set; }
		[ProtoMember(3)]
		public int Count { get; set; }

	}

	[ProtoContract]
	public class ShopCategoryData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string Description { get; set; }
	}

	/// <summary>
	/// The category is held as a reference to a ShopCategoryData rather than a copy. Price is a
	/// single RewardData, while Items lists every reward the item grants.
	/// </summary>
	[ProtoContract]
	public class ShopItemData : GameData
	{
		[ProtoMember(1)]
		public GameDataReference<ShopCategoryData> Category { get; set; }

		[ProtoMember(2)]
		public string Name { get; set; }

		[ProtoMember(3)]
		public int DisplayPriority { get; set; }

		[ProtoMember(4)]
		public ConditionCallData DisplayConditionScript { get; set; }

		[ProtoMember(5)]
		public string Visual { get; set; }

		[ProtoMember(6)]
		public RewardData Price { get; set; }

		[ProtoMember(7)]
		public List<RewardData> Items { get; set; }
	}

	[ProtoContract]
	public class SkillData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string Description { get; set; }

		[ProtoMember(3)]
		public string SkillIcon { get; set; }

		[ProtoMember(4)]
		public string SkillScript { get; set; }

		[ProtoMember(5)]
		public string DefaultValuesScript { get; set; }
	}

	/// <summary>
	/// One row of a level-up table, made of an XP int and a coins int.
	/// </summary>
	[ProtoContract]
	public class LevelUpStage
	{
		[ProtoMember(1)]
		public int Xp { get; set; }

		[ProtoMember(2)]
		public int Coins { get; set; }
	}

	/// <summary>
	/// The stages are kept in list order. Nothing here attaches a level number to a row other than
	/// its position.
	/// </summary>
	[ProtoContract]
	public class LevelUpTableData : GameData
	{
		[ProtoMember(1)]
		public List<LevelUpStage> Table { get; set; }
	}

	[ProtoContract]
	public class CollectionLineData : GameData
	{
		[ProtoMember(1)]
		public int Index { get; set; }

		[ProtoMember(2)]
		public string Name { get; set; }

		[ProtoMember(3)]
		public RewardData Reward { get; set; }
	}

	/// <summary>
	/// Bundles colours and a list of CollectionLineData. Each line carries its own int Index and
	/// reward.
	/// </summary>
	[ProtoContract]
	public class CollectionGroupData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string Visual { get; set; }

		[ProtoMember(3)]
		public List<Color4Data> Colors { get; set; }

		[ProtoMember(4)]
		public List<CollectionLineData> Lines { get; set; }
	}

	/// <summary>
	/// Tag numbers do not follow the declaration order. For example, MinSize and MaxSize are
	/// declared third and fourth but use tags 23 and 24. Only the tags matter on the wire.
	/// </summary>
	[ProtoContract]
	public class PlanetData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string PlanetObject { get; set; }

		/// <summary>
		/// Tag 23 is used even though the member is declared early. Any new member needs a tag that
		/// is not yet taken, which currently means 48 or above.
		/// </summary>
		[ProtoMember(23)]
		public float MinSize { get; set; }

		[ProtoMember(24)]
		public float MaxSize { get; set; }

		[ProtoMember(3)]
		public int Speed { get; set; }

		[ProtoMember(4)]
		public Color3Data Color1_1 { get; set; }

		[ProtoMember(5)]
		public Color3Data Color1_2 { get; set; }

		[ProtoMember(6)]
		public Color3Data Color1_3 { get; set; }

		[ProtoMember(7)]
		public Color3Data Color2_1 { get; set; }

		[ProtoMember(8)]
		public Color3Data Color2_2 { get; set; }

		[ProtoMember(9)]
		public Color3Data Color2_3 { get; set; }

		[ProtoMember(10)]
		public Color3Data Color3_1 { get; set; }

		[ProtoMember(11)]
		public Color3Data Color3_2 { get; set; }

		[ProtoMember(12)]
		public Color3Data Color3_3 { get; set; }

		[ProtoMember(13)]
		public Color3Data FogColor { get; set; }

		[ProtoMember(14)]
		public Color3Data AmbiantColor { get; set; }

		[ProtoMember(15)]
		public string Skybox { get; set; }

		[ProtoMember(16)]
		public int FogNear { get; set; }

		[ProtoMember(17)]
		public int FogFar { get; set; }

		[ProtoMember(18)]
		public string WaterMaterial { get; set; }

		[ProtoMember(19)]
		public List<string> Environments { get; set; }

		[ProtoMember(20)]
		public List<string> Sequence { get; set; }

		[ProtoMember(21)]
		public Vector3Data CurveBend { get; set; }

		[ProtoMember(22)]
		public Vector3Data CurveBias { get; set; }

		/// <summary>
		/// These are two separate lists at tags 25 and 26. Nothing in this class ties their lengths
		/// or indices together.
		/// </summary>
		[ProtoMember(25)]
		public List<string> AdditionalGameObject { get; set; }

		[ProtoMember(26)]
		public List<int> AdditionalProbabilities { get; set; }

		[ProtoMember(27)]
		public float AmbiantIntensity { get; set; }

		[ProtoMember(28)]
		public Color3Data LightColor { get; set; }

		[ProtoMember(29)]
		public Vector3Data LightOrientation { get; set; }

		[ProtoMember(30)]
		public float LightIntensity { get; set; }

		[ProtoMember(31)]
		public Vector3Data CameraOrientation { get; set; }

		[ProtoMember(32)]
		public Vector3Data CameraPosition { get; set; }

		[ProtoMember(33)]
		public float CameraFOV { get; set; }

		[ProtoMember(34)]
		public string SkyObject { get; set; }

		[ProtoMember(35)]
		public string MapObject { get; set; }

		[ProtoMember(36)]
		public bool UseCustomLighting { get; set; }

		[ProtoMember(37)]
		public Vector3Data CustomLightDirection { get; set; }

		[ProtoMember(38)]
		public Color3Data MapAmbiantColor { get; set; }

		[ProtoMember(39)]
		public float MapAmbiantIntensity { get; set; }

		[ProtoMember(40)]
		public Color3Data MapFogColor { get; set; }

		[ProtoMember(41)]
		public float MapFogNear { get; set; }

		[ProtoMember(42)]
		public float MapFogFar { get; set; }

		[ProtoMember(43)]
		public Color3Data MapLightColor { get; set; }

		[ProtoMember(44)]
		public float MapLightIntensity { get; set; }

		[ProtoMember(45)]
		public Vector3Data MapLightDirection { get; set; }

		[ProtoMember(46)]
		public string MapSkyBox { get; set; }

		/// <summary>
		/// The nested GraphicData whose GetString and GetColor provide ID-based lookups of extra
		/// strings and colours.
		/// </summary>
		[ProtoMember(47)]
		public GraphicData GraphicData { get; set; }
	}

	[ProtoContract]
	public class SkyBoxData : GameData
	{
		[ProtoMember(1)]
		public string Material { get; set; }
	}

	[ProtoContract]
	public class FxData : GameData
	{
		[ProtoMember(1)]
		public string Visual { get; set; }

		[ProtoMember(2)]
		public bool MustNotBeColored { get; set; }

		[ProtoMember(3)]
		public float LifeTime { get; set; }

		[ProtoMember(4)]
		public int Counter { get; set; }

		[ProtoMember(5)]
		public bool CanBeSlowMo { get; set; }
	}

	[ProtoContract]
	public class EnvironmentData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string Planet { get; set; }

		[ProtoMember(3)]
		public DecorData DecorDesc { get; set; }
	}

	[ProtoContract]
	public class DecorData
	{
		[ProtoMember(1)]
		public List<string> Decors { get; set; }

		[ProtoMember(2)]
		public float Fov { get; set; }

		[ProtoMember(3)]
		public float MinimumHorizonDistance { get; set; }

		[ProtoMember(4)]
		public string SkyBox { get; set; }

		[ProtoMember(5)]
		public bool Fog { get; set; }

		[ProtoMember(6)]
		public Color4Data FogColor { get; set; }

		[ProtoMember(7)]
		public float Density { get; set; }

		[ProtoMember(8)]
		public float TileSpeed { get; set; }
	}


	/// <summary>
	/// A single reward or cost given as a currency, a quantity and an optional reference ID. Shop
	/// prices, gacha prices, event rewards and collection rewards all use it.
	/// </summary>
	[ProtoContract]
	public class RewardData
    {
		/// <summary>
		/// Declaring the three-argument constructor removes C#'s implicit parameterless one, so
		/// this empty constructor keeps one available for protobuf-net and for object-initializer
		/// use.
		/// </summary>
		public RewardData()
        {

		}

		/// <summary>
		/// refID defaults to null. ToString only reads it for Currency.DataReference.
		/// </summary>
		public RewardData(Currency type, int quantity, string refID = null)
        {
			Type = type;
			Quantity = quantity;
			RefID = refID;
		}

		[ProtoMember(1)]
		public Currency Type { get; set; }

		[ProtoMember(2)]
		public int Quantity { get; set; }

		[ProtoMember(3)]
		public string RefID { get; set; }

		/// <summary>
		/// Builds the text from the quantity and a label chosen by Type. Coins with a quantity of 5
		/// gives "5x Coins", and FakeDollar shows as "Dollar". For DataReference the RefID is the
		/// label, so a quantity of 2 with RefID "r" gives "2x r", and a null RefID concatenates as
		/// empty, giving "2x ". Any other Currency value returns the fixed fallback text without
		/// the quantity.
		/// </summary>
		public override string ToString()
        {
			switch(Type)
            {
				case Currency.Coins: return Quantity.ToString() + "x Coins";
				case Currency.Gems: return Quantity.ToString() + "x Gems";
				case Currency.Energy: return Quantity.ToString() + "x Energy";
				case Currency.FakeDollar: return Quantity.ToString() + "x Dollar";
				case Currency.DataReference: return Quantity.ToString() + "x " + RefID;
				default: return "Unhandled type display";
            }
        }
	}

	/// <summary>
	/// Like RewardData, but it has a quantity range instead of a single quantity and no
	/// constructors. GachaContentData is built on this type.
	/// </summary>
	[ProtoContract]
	public class RangedRewardData
    {
		[ProtoMember(1)]
		public Currency Type { get; set; }

		[ProtoMember(2)]
		public int QuantityMin { get; set; }

		[ProtoMember(3)]
		public int QuantityMax { get; set; }

		[ProtoMember(4)]
		public string RefID { get; set; }

		/// <summary>
		/// Chooses a label first and then formats the bounds in front of it. QuantityMin 1,
		/// QuantityMax 3 with Gems gives "[1, 3] x Gems". An unhandled Currency returns early
		/// without the bounds. DataReference with a null RefID formats as "[1, 3] x ".
		/// </summary>
		public override string ToString()
		{
			string type;
			switch (Type)
			{
				case Currency.Coins: type = "Coins"; break;
				case Currency.Gems: type = "Gems"; break;
				case Currency.Energy: type = "Energy"; break;
				case Currency.FakeDollar: type = "Dollar"; break;
				case Currency.DataReference: type = RefID; break;
				default: return "Unhandled type display";
			}

			return string.Format("[{0}, {1}] x {2}", QuantityMin, QuantityMax, type);
		}
	}

	/// <summary>
	/// A gacha with a price and a condition script. Each DropTable entry wraps a GachaDropData in
	/// WeightedConditionalItem, and each drop in turn points to a GachaContentData by reference,
	/// together with a quantity.
	/// </summary>
	[ProtoContract]
	public class GachaData : GameData
	{
		[ProtoMember(1)]
		public string Name { get; set; }

		[ProtoMember(2)]
		public string Visual { get; set; }

		[ProtoMember(3)]
		public RewardData Price { get; set; }

		[ProtoMember(4)]
		public string ConditionScript { get; set; }

		[ProtoMember(5)]
		public List<WeightedConditionalItem<GachaDropData>> DropTable { get; set; }
	}

	[ProtoContract]
	public class GachaDropData
    {
		[ProtoMember(1)]
		public GameDataReference<GachaContentData> ContentData { get; set; }

		[ProtoMember(2)]
		public int Quantity { get; set; }
	}

	/// <summary>
	/// Declares no members of its own. Its contents come entirely from DropTableConditionsData
	/// closed over RangedRewardData.
	/// </summary>
	[ProtoContract]
	public class GachaContentData : DropTableConditionsData<RangedRewardData> { }

	/// <summary>
	/// Projectile content. The visuals and hit particles are strings, while the sound effect is a
	/// reference to a SoundData.
	/// </summary>
	[ProtoContract]
	public class ProjectileData : GameData
	{
		[ProtoMember(1)]
		public string Visual { get; set; }

		[ProtoMember(2)]
		public float Duration { get; set; }

		[ProtoMember(3)]
		public int MinimumNumber { get; set; }

		[ProtoMember(4)]
		public string StandardHitParticles { get; set; }

		[ProtoMember(5)]
		public string EffectiveHitParticles { get; set; }

		[ProtoMember(6)]
		public GameDataReference<SoundData> SFX { get; set; }

		[ProtoMember(7)]
		public string MuzzleVisual { get; set; }
	}

	/// <summary>
	/// Holds one script string as a GameData entry.
	/// </summary>
	[ProtoContract]
	public class ScriptData : GameData
	{
		[ProtoMember(1)]
		public string Script { get; set; }
	}

	/// <summary>
	/// Not a GameData. It is embedded by other records and pairs base attack and base HP values
	/// with matching increment ints, a rank cap, an element reference and a list of entity types.
	/// </summary>
	[ProtoContract]
	public class BattleStats
	{
		[ProtoMember(1)]
		public string Visual { get; set; }

		[ProtoMember(2)]
		public Vector3Data CenterOffset { get; set; }

		[ProtoMember(3)]
		public GameDataReference<ElementData> ElementData { get; set; }

		[ProtoMember(4)]
		public int RankMax { get; set; }

		[ProtoMember(5)]
		public int BaseAtk { get; set; }

		[ProtoMember(6)]
		public int AtkInc { get; set; }

		[ProtoMember(7)]
		public int BaseHp { get; set; }

		[ProtoMember(8)]
		public int HpInc { get; set; }

		[ProtoMember(9)]
		public List<EntityTypeData> EntTypes { get; set; }
	}

	/// <summary>
	/// Wraps a single EntityType enum in a message so that BossArmData and BattleStats can keep
	/// lists of them.
	/// </summary>
	[ProtoContract]
	public class EntityTypeData
	{
		[ProtoMember(1)]
		public EntityType EntType { get; set; }
	}
}
