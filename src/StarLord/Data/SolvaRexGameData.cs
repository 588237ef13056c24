/*
 * Declares the protobuf-net data contracts for game content: elements, pilots, drones, shots,
 * spawn layouts, planets, missions and weighted drop tables. Records deriving from GameData link
 * to each other through GameDataReference<T>, while helper classes are embedded directly as nested
 * messages. Mission content is built by following these links: a MissionContentGenerator
 * references a DropTableDataMissionWaveGenerator, whose weighted MissionWaveGenerator entries hold
 * unit draw pools and MissionWaveUnit lists. The ProtoMember tag numbers, not the declaration
 * order, identify each field on the wire, so existing numbers must stay fixed for data already
 * written to load. Apart from one virtual IsValid and one constructor, the types hold only data,
 * with no shared state.
 */
using System.Collections.Generic;
using SolvaRexData;
using ProtoBuf;

namespace StarLord.Data
{
    /// <summary>
    /// Resistance points at another ElementData record by reference, so elements can refer to each
    /// other without nesting a copy.
    /// </summary>
    [ProtoContract]
    public class ElementData : GameData
    {
       [ProtoMember(1)]public string Name { get; set; } 
       [ProtoMember(2)]public string VisualDecal { get; set; } 
       [ProtoMember(3)]public GameDataReference<ElementData> Resistance { get; set; } 
       [ProtoMember(4)]public GameDataReference<LevelUpTableData> DefaultPilotLevelUpTable { get; set; } 
       [ProtoMember(5)]public string Symbol { get; set; } 
       [ProtoMember(6)]public float EffectiveRatio { get; set; } 
       [ProtoMember(7)]public float ResistRatio { get; set; } 
       [ProtoMember(8)]public string Weakness { get; set; } 
       [ProtoMember(9)]public float TextureOffset { get; set; } 
       /// <summary>
       /// Both colours are embedded Color3Data messages, not references.
       /// </summary>
       [ProtoMember(10)] public Framework.Data.Color3Data ColorInt { get; set; }
       [ProtoMember(11)] public Framework.Data.Color3Data ColorExt { get; set; }
       [ProtoMember(12)] public List<string> UIColors { get; set; }
       [ProtoMember(13)] public List<string> UIFontColors { get; set; }
       [ProtoMember(14)] public string StandardPortraitContainer { get; set; }
    }

    /// <summary>
    /// None of these properties carries a ProtoMember, and the contract enables no implicit fields,
    /// so protobuf-net writes and reads none of them.
    /// </summary>
    [ProtoContract]
    public class ControllerData
    {
        public string ControllerType { get; set; }

        public float Arg1 { get; set; }

        public float Arg2 { get; set; }

        public float Arg3 { get; set; }
    }

    /// <summary>
    /// A list of fire points. ShotData embeds this type inline even though it derives from
    /// GameData.
    /// </summary>
    [ProtoContract]
    public class FireInterfaceData : GameData
    {
        [ProtoMember(1)]
        public List<FireInterface> FireInterface { get; set; }
    }

    /// <summary>
    /// One fire point, given as a position vector plus a rotation. UseMuzzle false is the protobuf
    /// default, so it is omitted from the data.
    /// </summary>
    [ProtoContract]
    public class FireInterface
    {
        [ProtoMember(1)]
        public Framework.Data.Vector3Data Vector { get; set; }
        [ProtoMember(2)]
        public Framework.Data.QuaternionData Rotation { get; set; }
        [ProtoMember(3)]
        public bool UseMuzzle { get; set; }
    }



    [ProtoContract]
    public class MoveData
    {
        public string MoveType { get; set; }
        public float Arg1 { get; set; }
        public float Arg2 { get; set; }
        public float Arg3 { get; set; }
    }

    /// <summary>
    /// Tag numbers 8 and 12 are not assigned in this class. The numbers that are in use must keep
    /// their meaning for existing data to deserialize.
    /// </summary>
    [ProtoContract]
    public class PilotData : GameData
    {
        [ProtoMember(1)]public string Name { get; set; }
        [ProtoMember(2)]public string Description { get; set; }
        [ProtoMember(3)]public string Visual { get; set; }
        [ProtoMember(4)]public BattleStats BattleStats { get; set; }
        [ProtoMember(5)]public GameDataReference<LevelUpTableData> LevelUpTable { get; set; }
        /// <summary>
        /// A pilot holds a list of shot-type references, while DroneData holds a single one.
        /// </summary>
        [ProtoMember(6)]public List<GameDataReference<ShotTypeData>> ShotType { get; set; }
        [ProtoMember(7)]public GameDataReference<BehaviourData> BehaviourData { get; set; }
        [ProtoMember(9)]public string SkillName { get; set; }
        [ProtoMember(10)]public string SkillDescription { get; set; }
        [ProtoMember(11)]public string SkillIcon { get; set; }
        /// <summary>
        /// Small is the zero value, so a pilot whose data lacks this field reads back as Small.
        /// </summary>
        [ProtoMember(13)] public SizeCategory Size { get; set; }
        [ProtoMember(14)] public int CollectionIndex { get; set; }
        [ProtoMember(15)] public string CollectionLine { get; set; }
        [ProtoMember(16)] public string BossIntroPunchLine { get; set; }
        [ProtoMember(17)] public string UnlockPunchLine { get; set; }
        [ProtoMember(18)] public string SkillScript { get; set; }
        [ProtoMember(19)] public GameDataReference<SkillData> Skill { get; set; }
        [ProtoMember(20)] public int PlanetUnlock { get; set; }
        [ProtoMember(21)] public int PartsRequirement { get; set; }
        [ProtoMember(22)] public VoiceType VoiceType { get; set; }
        [ProtoMember(23)] public string CloneVisual { get; set; }
        [ProtoMember(24)] public string BodyVisual { get; set; }
        [ProtoMember(25)] public RewardData PilotPrice { get; set; }
        [ProtoMember(26)] public List<ConditionCallData> AvailableConditions { get; set; }
        [ProtoMember(27)] public bool IsNotInGame { get; set; }
    }
    
    /// <summary>
    /// The drone template that UnitPool lists under a SpawnType.
    /// </summary>
    [ProtoContract]
    public class DroneData : GameData
    {
        [ProtoMember(1)]public string Name { get; set; }
        [ProtoMember(2)]public string Visual { get; set; }
        [ProtoMember(3)]public BattleStats BattleStats { get; set; }
        [ProtoMember(4)]public int Value { get; set; }
        [ProtoMember(5)]public GameDataReference<ShotTypeData> ShotType { get; set; }
        [ProtoMember(6)]public GameDataReference<BehaviourData> BehaviourData { get; set; }
        [ProtoMember(7)]public string RunScript { get; set; }
        [ProtoMember(8)]public float RespawnTimer { get; set; }
        [ProtoMember(9)]public int NumberToPreload { get; set; }
        [ProtoMember(10)]public float ScaleValue { get; set; }
        /// <summary>
        /// SpawnType is a flags enum, so one drone can carry several roles, e.g. Dps | Support = 6.
        /// </summary>
        [ProtoMember(11)] public SpawnType SpawnType { get; set; }
        [ProtoMember(12)] public int GalaxyMin { get; set; }
    }

    /// <summary>
    /// A spawn layout: the points where units can appear, plus an upper count MaxUnitSpawned stored
    /// beside them.
    /// </summary>
    [ProtoContract]
    public class SpawnInterface : GameData
    {
        [ProtoMember(1)]
        public List<SpawnTypeData> SpawnPoint { get; set; }
        [ProtoMember(2)]
        public int MaxUnitSpawned { get; set; }
    }

    /// <summary>
    /// One spawn point on the X/Z plane, with the spawn roles allowed there and a colour index.
    /// </summary>
    [ProtoContract]
    public class SpawnTypeData
    {
        [ProtoMember(1)]
        public List<SpawnTypeClass> SpawnType { get; set; }
        [ProtoMember(2)]
        public int ColorRef { get; set; }
        [ProtoMember(3)]
        public float X { get; set; }
        [ProtoMember(4)]
        public float Z { get; set; }
    }

    /// <summary>
    /// Each member is a distinct power of two, so values combine bitwise, e.g. Filler | Boss = 9.
    /// No member is zero, so default(SpawnType) has no name.
    /// </summary>
    [System.Flags]
    public enum SpawnType
    {
        Filler = 1,
        Dps = 2,
        Support = 4,
        Boss = 8
    }

    [ProtoContract]
    public class SpawnTypeClass
    {
        [ProtoMember(1)]
        public SpawnType SpawnType { get; set; }
    }

    /// <summary>
    /// A leveled shot pattern made of one or more ShotData entries.
    /// </summary>
    [ProtoContract]
    public class ShotTypeData : GameData
    {
        [ProtoMember(1)]
        public int Level { get; set; }
        [ProtoMember(2)]
        public List<ShotData> Shot { get; set; }
    }

    /// <summary>
    /// FireInterface is a full inline copy for each shot, while Projectile is only a reference to
    /// shared data.
    /// </summary>
    [ProtoContract]
    public class ShotData
    {
        [ProtoMember(1)]
        public FireInterfaceData FireInterface { get; set; }
        [ProtoMember(2)]
        public FireStyle FireStyle { get; set; }
        [ProtoMember(3)]
        public GameDataReference<ProjectileData> Projectile { get; set; }
        [ProtoMember(4)]
        public float DamageRatio { get; set; }
        [ProtoMember(5)]
        public float FireRate { get; set; }
        [ProtoMember(6)]
        public float SkillRefill { get; set; }
        /// <summary>
        /// Despite its name, this holds a SimpleBehaviourData message, not a string.
        /// </summary>
        [ProtoMember(7)]
        public SimpleBehaviourData ControllerType { get; set; }
        /// <summary>
        /// Curves along X and Z, with CurveXScale as a separate factor; CurveScale is a third
        /// curve.
        /// </summary>
        [ProtoMember(8)]
        public AnimationCurveData CurveXAxis { get; set; }
        [ProtoMember(9)]
        public AnimationCurveData CurveZAxis { get; set; }
        [ProtoMember(10)]
        public float CurveXScale { get; set; }
        [ProtoMember(11)]
        public AnimationCurveData CurveScale { get; set; }
    }

    /// <summary>
    /// Simultaneous is value 0, so a shot whose data lacks FireStyle reads back as Simultaneous.
    /// </summary>
    public enum FireStyle
    {
        Simultaneous,
        Alternative,
        Random,
    }

    /// <summary>
    /// A keyframe list plus a loop mode; the evaluation logic is not part of this type.
    /// </summary>
    [ProtoContract]
    public class AnimationCurveData
    {
        [ProtoMember(1)]
        public List<KeyframeData> Keyframes { get; set; }
        [ProtoMember(2)]
        public LoopMode LoopMode { get; set; }
    }

    /// <summary>
    /// Each keyframe is a (Time, Value) point with incoming and outgoing tangents.
    /// </summary>
    [ProtoContract]
    public class KeyframeData
    {
        [ProtoMember(1)]
        public float InTangent { get; set; }
        [ProtoMember(2)]
        public float OutTangent { get; set; }
        [ProtoMember(3)]
        public float Time { get; set; }
        [ProtoMember(4)]
        public float Value { get; set; }
    }

    /// <summary>
    /// Clamp is value 0 and therefore the default when LoopMode is absent.
    /// </summary>
    public enum LoopMode
    {
        Clamp,
        Loop,
        PingPong
    }

    /// <summary>
    /// Pairs a float Weight with any protobuf-serializable Item. Closed types such as
    /// WeightedItem&lt;MissionPlanetType&gt; are used directly as list elements.
    /// </summary>
    [ProtoContract]
    public class WeightedItem<T>
    {
        [ProtoMember(1)]
        public float Weight { get; set; }
        [ProtoMember(2)]
        public T Item { get; set; }

        /// <summary>
        /// The base version accepts every item. It is virtual so that subtypes can add checks, but
        /// neither subtype here overrides it.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }
    };

    /// <summary>
    /// A subtype of its WeightedItem root: its fields go in their own nested message under the
    /// root's subtype tag 100, so tag 1 here does not clash with Weight.
    /// </summary>
    [ProtoContract]
    public class WeightedConditionalItem<T> : WeightedItem<T>
    {
        [ProtoMember(1)]
        public string ConditionScript { get; set; }
    };

    /// <summary>
    /// Numbered like WeightedConditionalItem: tag 1 is inside the subtype message under tag 100.
    /// </summary>
    [ProtoContract]
    public class WeightedConditionsItem<T> : WeightedItem<T>
    {
        [ProtoMember(1)]
        public List<ConditionCallData> Conditions { get; set; }
    };

    /// <summary>
    /// Pairs an integer count with an item. Unlike WeightedItem, it carries no validity hook.
    /// </summary>
    [ProtoContract]
    public class QuantifiedItem<T>
    {
        [ProtoMember(1)]
        public int Quantity { get; set; }
        [ProtoMember(2)]
        public T Item { get; set; }
    };

    /// <summary>
    /// A GameData record holding a plain weighted list, with no conditions on its entries.
    /// </summary>
    [ProtoContract]
    public class DropTableData<T> : GameData
    {
        [ProtoMember(1)]
        public List<WeightedItem<T>> Items { get; set; }
    }

    /// <summary>
    /// Each entry also carries a ConditionScript string.
    /// </summary>
    [ProtoContract]
    public class DropTableConditionalData<T> : GameData
    {
        [ProtoMember(1)]
        public List<WeightedConditionalItem<T>> Items { get; set; }
    }

    /// <summary>
    /// Each entry also carries a list of ConditionCallData.
    /// </summary>
    [ProtoContract]
    public class DropTableConditionsData<T> : GameData
    {
        [ProtoMember(1)]
        public List<WeightedConditionsItem<T>> Items { get; set; }
    }

    /// <summary>
    /// Stores how many to draw (DrawCount) beside the candidate Items. The class holds no drawing
    /// logic.
    /// </summary>
    [ProtoContract]
    public class DrawConfig<T>
    {
        [ProtoMember(1)]
        public int DrawCount { get; set; }
        [ProtoMember(2)]
        public List<T> Items { get; set; }
    }

    /// <summary>
    /// One planet in the progression. It is gated by Conditions and a Price, and it unlocks pilots
    /// and lists its missions.
    /// </summary>
    [ProtoContract]
    public class PlanetProgressionData : GameData
    {
        [ProtoMember(1)]public string Name { get; set; }
        [ProtoMember(2)]public GameDataReference<SkyBoxData> SkyBox { get; set; }
        [ProtoMember(3)]public List<ConditionCallData> Conditions { get; set; }
        [ProtoMember(4)]public RewardData Price { get; set; }
        [ProtoMember(5)]public List<GameDataReference<PilotData>> UnlockedPilots { get; set; }
        [ProtoMember(6)]public List<MissionType> Missions { get; set; }
        [ProtoMember(7)]public GameDataReference<PlanetData> PlanetVisual { get; set; }

        /// <summary>
        /// A mission slot on a planet. It names the mission, its unit pool and its planet by
        /// reference, and its game mode and elements as plain strings.
        /// </summary>
        [ProtoContract]
        public class MissionType
        {
            [ProtoMember(1)]public GameDataReference<MissionsData> Mission { get; set; }
            [ProtoMember(2)]public List<ConditionCallData> Conditions { get; set; }
            [ProtoMember(3)]public string GameMode { get; set; }
            [ProtoMember(4)]public List<RewardData> Rewards { get; set; }
            [ProtoMember(5)]public int DroneLevel { get; set; }
            [ProtoMember(6)]public GameDataReference<UnitsPoolData> UnitsPool { get; set; }

            [ProtoMember(7)]public GameDataReference<PlanetData> Planet { get; set; }
            [ProtoMember(8)]public List<string> Elements { get; set; }
            /// <summary>
            /// Win conditions are StringData messages, not script references.
            /// </summary>
            [ProtoMember(9)]public List<Framework.Data.StringData> WinConditions { get; set; }
            [ProtoMember(10)]public GameDataReference<GameTutorialFlowData> TutoFlow { get; set; }
            [ProtoMember(11)]public string RecommandedPilot { get; set; }
        }
    }

    /// <summary>
    /// Groups the drone references available for one SpawnType value.
    /// </summary>
    [ProtoContract]
    public class UnitPool
    {
        [ProtoMember(1)]
        public Data.SpawnType SpawnType { get; set; }
        [ProtoMember(2)]
        public List<GameDataReference<DroneData>> Enemy { get; set; }
    }

    /// <summary>
    /// Unlike PlanetProgressionData, its missions are chosen from a weighted list and identified by
    /// strings, not GameDataReference.
    /// </summary>
    [ProtoContract]
    public class MissionPlanetData : GameData
    {
        [ProtoMember(1)]
        public string Name { get; set; }
        [ProtoMember(2)]
        public int ReplayableCount { get; set; }
        [ProtoMember(3)]
        public List<RewardData> Rewards { get; set; }
        [ProtoMember(4)]
        public List<WeightedItem<MissionPlanetType>> Missions { get; set; }

        [ProtoContract]
        public class MissionPlanetType
        {
            [ProtoMember(1)]
            public string GameMode { get; set; }
            [ProtoMember(2)]
            public string Mission { get; set; }
        }
    }

    /// <summary>
    /// Level and Length describe the mission, and WavesPool references the drop table its waves are
    /// drawn from.
    /// </summary>
    [ProtoContract]
    public class MissionContentGenerator
    {
        [ProtoMember(1)]
        public int Level { get; set; }
        [ProtoMember(2)]
        public int Length { get; set; }
        [ProtoMember(3)]
        public GameDataReference<DropTableDataMissionWaveGenerator> WavesPool { get; set; }
    }

    /// <summary>
    /// A non-generic subclass that adds no members. It gives the closed generic DropTableData a
    /// concrete named type.
    /// </summary>
    [ProtoContract]
    public class DropTableDataMissionContentGenerator : DropTableData<MissionContentGenerator>
    {
    }

    /// <summary>
    /// A wave template: an enemy cap, draw pools keyed through DictItem entries, and explicit
    /// units.
    /// </summary>
    [ProtoContract]
    public class MissionWaveGenerator
    {
        [ProtoMember(1)]
        public int MaxEnemiesCount { get; set; }
        [ProtoMember(2)]
        public List<DictItem<DrawConfig<string>>> UnitsDrawPool { get; set; }
        [ProtoMember(3)]
        public List<MissionWaveUnit> Units { get; set; }

        [ProtoContract]
        public class MissionWaveUnit
        {
            [ProtoMember(1)]
            public string UnitKey { get; set; }
            [ProtoMember(2)]
            public int ColorIndex { get; set; }
            [ProtoMember(3)]
            public float SpawnDuration { get; set; }

            /// <summary>
            /// By default, protobuf-net runs this constructor before applying the serialized
            /// fields, so a unit whose data lacks UnitKey ends up with a non-null key and zero
            /// values.
            /// </summary>
            public MissionWaveUnit()
            {
                UnitKey = "";
                ColorIndex = 0;
                SpawnDuration = 0;
            }
        }
    }

    /// <summary>
    /// A concrete named type for DropTableData&lt;MissionWaveGenerator&gt;, so that
    /// MissionContentGenerator.WavesPool can reference it.
    /// </summary>
    [ProtoContract]
    public class DropTableDataMissionWaveGenerator : DropTableData<MissionWaveGenerator>
    {
    }

    /// <summary>
    /// A wave given as a spawn layout reference plus a count for each SpawnType.
    /// </summary>
    [ProtoContract]
    public class MissionWaveData : GameData
    {
        [ProtoMember(1)]
        public GameDataReference<SpawnInterface> SpawnInterface { get; set; }
        [ProtoMember(2)]
        public List<EnemyConfig> EnemiesConfig { get; set; }

        [ProtoContract]
        public class EnemyConfig
        {
            /// <summary>
            /// These are public fields, not properties; protobuf-net serializes them through their
            /// ProtoMember tags in the same way.
            /// </summary>
            [ProtoMember(1)] public SpawnType SpawnType;
            [ProtoMember(2)] public int Count;
        }
    }

    /// <summary>
    /// A boss is assembled from string IDs for its drone, body and both arms, plus a reference back
    /// to the pilot it represents.
    /// </summary>
    [ProtoContract]
    public class PilotBossData : GameData
    {
        [ProtoMember(1)] 
        public string DroneID { get; set; }
        [ProtoMember(2)] 
        public string BodyID { get; set; }
        [ProtoMember(3)] 
        public string RightArmID { get; set; }
        [ProtoMember(4)] 
        public string LeftArmID { get; set; }
        [ProtoMember(5)] 
        public string PilotVisual { get; set; }
        [ProtoMember(6)] 
        public GameDataReference<PilotData> PilotRef { get; set; }
    }

    /// <summary>
    /// Like ControllerData, V3Data and QData have no ProtoMember on any component, so protobuf-net
    /// stores none of their values.
    /// </summary>
    [ProtoContract]
	public class V3Data
	{
        public float x { get; set; }
		public float y { get; set; }
		public float z { get; set; }
	}

	[ProtoContract]
	public class QData
	{
        public float x { get; set; }
		public float y { get; set; }
		public float z { get; set; }
		public float w { get; set; }
	}

	/// <summary>
	/// XpTableData, EvoRecipeData and JobData declare no members of their own.
	/// </summary>
	[ProtoContract]
	public class XpTableData : GameData
	{
	}

	[ProtoContract]
	public class EvoRecipeData : GameData
	{
	}

	[ProtoContract]
	public class JobData : GameData
	{
	}

	/// <summary>
	/// An enum needs no ProtoContract to be serialized; Coins is value 0 and the default.
	/// </summary>
	public enum Currency
	{
		Coins,
		Gems,
		Energy,
		FakeDollar,
		DataReference
	}
	
}

/// <summary>
/// Declared outside the namespace, so it is visible everywhere without a using. Its implicit values
/// are Small 0, Medium 1 and Big 2.
/// </summary>
[System.Flags]
public enum SizeCategory
{
    Small,
    Medium,
    Big
}

/// <summary>
/// Values run from 0 (Female_Medium) to 6 (Robot_Small) in declaration order, so inserting a member
/// shifts the numbers stored in data.
/// </summary>
public enum VoiceType
{
    Female_Medium,
    Female_Small,
    Male_Big,
    Male_Medium,
    Male_Small,
    Robot_Big,
    Robot_Small
}

/// <summary>
/// Fifteen single-bit flags from 1 to 16384, so an entity can combine roles, e.g. Enemy | Boss =
/// 257.
/// </summary>
[System.Flags]
public enum EntityType
{
	Enemy = 1,
	Base = 2,
	Orbe = 4,
	Player = 8,
	Unheable = 16,
	DamageDealer = 32,
	Tower = 64,
	Support = 128,
	Boss = 256,
	BossArm = 512,
	Kamikaze = 1024,
	Ally = 2048,
	Drone = 4096,
	Trigger = 8192,
	Tuto = 16384
}
