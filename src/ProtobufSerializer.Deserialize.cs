/*
 * Turns a protobuf-net type key and a reader into a deserialized object by overriding the type
 * model's Deserialize hook. A switch maps each known key to a typed Read method and returns that
 * method's result boxed as object. Keys 0 to 141 cast the incoming value straight to the target
 * type. Keys 142 to 166 go through small OrDefault helpers, which replace a null value with the
 * target type's default before calling the reader. Any key with no case reads nothing and yields
 * null.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Entry point the protobuf-net runtime calls to read one object. Key picks the target type,
	/// value is the existing instance or null, and source is the reader positioned at that object's
	/// data. The number-to-type pairing is fixed by the cases below, so the same number must name
	/// the same type wherever keys are produced. Renumbering or reordering a case changes which
	/// reader runs for data already keyed under that number.
	/// </summary>
	protected override object Deserialize(int num, object value, ProtoReader source)
	{
		// Dispatch is purely on the integer key. The runtime type of value is never inspected, so
		// a key and value that disagree fail at the cast rather than being rerouted.
		switch (num)
		{
			// Each case casts value to the key's type and passes it with the reader to that type's
			// Read method. A non-null value of another runtime type makes the cast throw
			// InvalidCastException. A null value survives the cast only when the target is a
			// reference type.
			case 0: return ReadConditionData((StarLord.Data.ConditionData)value, source);
			case 1: return ReadBehaviourData((StarLord.Data.BehaviourData)value, source);
			case 2: return ReadBossArmData((StarLord.Data.BossArmData)value, source);
			case 3: return ReadEventMap((StarLord.Data.EventMap)value, source);
			case 4: return ReadGameTutorialFlowData((StarLord.Data.GameTutorialFlowData)value, source);
			case 5: return ReadTutorialFlowData((StarLord.Data.TutorialFlowData)value, source);
			case 6: return ReadTutorialData((StarLord.Data.TutorialData)value, source);
			case 7: return ReadMissionsData((StarLord.Data.MissionsData)value, source);
			case 8: return ReadUnitsPoolData((StarLord.Data.UnitsPoolData)value, source);
			case 9: return ReadWaveData((StarLord.Data.WaveData)value, source);
			case 10: return ReadShopCategoryData((StarLord.Data.ShopCategoryData)value, source);
			case 11: return ReadShopItemData((StarLord.Data.ShopItemData)value, source);
			case 12: return ReadSkillData((StarLord.Data.SkillData)value, source);
			case 13: return ReadLevelUpTableData((StarLord.Data.LevelUpTableData)value, source);
			case 14: return ReadCollectionLineData((StarLord.Data.CollectionLineData)value, source);
			case 15: return ReadCollectionGroupData((StarLord.Data.CollectionGroupData)value, source);
			case 16: return ReadPlanetData((StarLord.Data.PlanetData)value, source);
			case 17: return ReadSkyBoxData((StarLord.Data.SkyBoxData)value, source);
			case 18: return ReadFxData((StarLord.Data.FxData)value, source);
			case 19: return ReadEnvironmentData((StarLord.Data.EnvironmentData)value, source);
			case 20: return ReadGachaData((StarLord.Data.GachaData)value, source);
			case 21: return ReadGachaContentData((StarLord.Data.GachaContentData)value, source);
			// Closed generic types get their own keys. Here DropTableConditionsData over
			// RangedRewardData has key 22, and the Read overload is chosen at compile time from
			// the cast's static type.
			case 22: return ReadDropTableConditionsData((StarLord.Data.DropTableConditionsData<StarLord.Data.RangedRewardData>)value, source);
			case 23: return ReadProjectileData((StarLord.Data.ProjectileData)value, source);
			case 24: return ReadScriptData((StarLord.Data.ScriptData)value, source);
			case 25: return ReadElementData((StarLord.Data.ElementData)value, source);
			case 26: return ReadFireInterfaceData((StarLord.Data.FireInterfaceData)value, source);
			case 27: return ReadPilotData((StarLord.Data.PilotData)value, source);
			case 28: return ReadDroneData((StarLord.Data.DroneData)value, source);
			case 29: return ReadSpawnInterface((StarLord.Data.SpawnInterface)value, source);
			case 30: return ReadShotTypeData((StarLord.Data.ShotTypeData)value, source);
			case 31: return ReadPlanetProgressionData((StarLord.Data.PlanetProgressionData)value, source);
			case 32: return ReadMissionPlanetData((StarLord.Data.MissionPlanetData)value, source);
			// Keys 33 and 35 read the two named DropTableData types, while keys 34 and 36 share
			// ReadDropTableData. In that pair, only the generic argument in the cast
			// (MissionContentGenerator or MissionWaveGenerator) selects the overload.
			case 33: return ReadDropTableDataMissionContentGenerator((StarLord.Data.DropTableDataMissionContentGenerator)value, source);
			case 34: return ReadDropTableData((StarLord.Data.DropTableData<StarLord.Data.MissionContentGenerator>)value, source);
			case 35: return ReadDropTableDataMissionWaveGenerator((StarLord.Data.DropTableDataMissionWaveGenerator)value, source);
			case 36: return ReadDropTableData((StarLord.Data.DropTableData<StarLord.Data.MissionWaveGenerator>)value, source);
			case 37: return ReadMissionWaveData((StarLord.Data.MissionWaveData)value, source);
			case 38: return ReadPilotBossData((StarLord.Data.PilotBossData)value, source);
			case 39: return ReadXpTableData((StarLord.Data.XpTableData)value, source);
			case 40: return ReadEvoRecipeData((StarLord.Data.EvoRecipeData)value, source);
			case 41: return ReadJobData((StarLord.Data.JobData)value, source);
			case 42: return ReadSoundData((Framework.Data.SoundData)value, source);
			case 43: return ReadLocalizedStringData((Framework.Data.LocalizedStringData)value, source);
			// Keys 44 through 61 all call ReadTypedGameDataReference. Only the type argument in
			// each cast tells them apart, so adding a referenced type means a new key and a new
			// cast here. Key 116 reads the non-generic GameDataReference through its own method.
			case 44: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.DroneData>)value, source);
			case 45: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.SpawnInterface>)value, source);
			case 46: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.ShopCategoryData>)value, source);
			case 47: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.GachaContentData>)value, source);
			case 48: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<Framework.Data.SoundData>)value, source);
			case 49: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.ElementData>)value, source);
			case 50: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.LevelUpTableData>)value, source);
			case 51: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.ShotTypeData>)value, source);
			case 52: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.BehaviourData>)value, source);
			case 53: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.SkillData>)value, source);
			case 54: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.ProjectileData>)value, source);
			case 55: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.SkyBoxData>)value, source);
			case 56: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.PilotData>)value, source);
			case 57: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.PlanetData>)value, source);
			case 58: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.DropTableDataMissionWaveGenerator>)value, source);
			case 59: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.MissionsData>)value, source);
			case 60: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.UnitsPoolData>)value, source);
			case 61: return ReadTypedGameDataReference((SolvaRexData.GameDataReference<StarLord.Data.GameTutorialFlowData>)value, source);
			// Weighted containers are split across several readers. Keys 62 and 63 use their own
			// methods, while keys 115, 120, 121, 123, 124 and 126 all call ReadWeightedItem with
			// different type arguments.
			case 62: return ReadWeightedConditionalItem((StarLord.Data.WeightedConditionalItem<StarLord.Data.GachaDropData>)value, source);
			case 63: return ReadWeightedConditionsItem((StarLord.Data.WeightedConditionsItem<StarLord.Data.RangedRewardData>)value, source);
			// Keys 64 to 76 cover the OBW widget models. Keys 129 and 130 further down cover
			// OBWBehaviorModel and OBWElementModel, so the model readers are not contiguous.
			case 64: return ReadOBWButtonModel((Framework.SolvaRexWin.OBWButtonModel)value, source);
			case 65: return ReadOBWContainerModel((Framework.SolvaRexWin.OBWContainerModel)value, source);
			case 66: return ReadOBWReferenceModel((Framework.SolvaRexWin.OBWReferenceModel)value, source);
			case 67: return ReadOBWSkeletonModel((Framework.SolvaRexWin.OBWSkeletonModel)value, source);
			case 68: return ReadOBWToggleModel((Framework.SolvaRexWin.OBWToggleModel)value, source);
			case 69: return ReadOBWEditTextModel((Framework.SolvaRexWin.OBWEditTextModel)value, source);
			case 70: return ReadOBWImageModel((Framework.SolvaRexWin.OBWImageModel)value, source);
			case 71: return ReadOBWLabelModel((Framework.SolvaRexWin.OBWLabelModel)value, source);
			case 72: return ReadOBWProgressBarModel((Framework.SolvaRexWin.OBWProgressBarModel)value, source);
			case 73: return ReadOBWScrollAreaModel((Framework.SolvaRexWin.OBWScrollAreaModel)value, source);
			case 74: return ReadOBWScrollBarModel((Framework.SolvaRexWin.OBWScrollBarModel)value, source);
			case 75: return ReadOBWSpriteModel((Framework.SolvaRexWin.OBWSpriteModel)value, source);
			case 76: return ReadOBWPrefabModel((Framework.SolvaRexWin.OBWPrefabModel)value, source);
			case 77: return ReadGameData((SolvaRexData.GameData)value, source);
			case 78: return ReadConditionCallData((StarLord.Data.ConditionCallData)value, source);
			case 79: return ReadGraphicData((StarLord.Data.GraphicData)value, source);
			case 80: return ReadSimpleBehaviourData((StarLord.Data.SimpleBehaviourData)value, source);
			case 81: return ReadSimpleBehaviour((StarLord.Data.SimpleBehaviour)value, source);
			case 82: return ReadGameTutorialData((StarLord.Data.GameTutorialData)value, source);
			case 83: return ReadPhylacteryData((StarLord.Data.PhylacteryData)value, source);
			case 84: return ReadMissionTypeData((StarLord.Data.MissionTypeData)value, source);
			case 85: return ReadRange((StarLord.Data.Range)value, source);
			case 86: return ReadWaveList((StarLord.Data.WaveList)value, source);
			case 87: return ReadUnitGroupDesc((StarLord.Data.UnitGroupDesc)value, source);
			case 88: return ReadLevelUpStage((StarLord.Data.LevelUpStage)value, source);
			case 89: return ReadDecorData((StarLord.Data.DecorData)value, source);
			case 90: return ReadRewardData((StarLord.Data.RewardData)value, source);
			case 91: return ReadRangedRewardData((StarLord.Data.RangedRewardData)value, source);
			case 92: return ReadGachaDropData((StarLord.Data.GachaDropData)value, source);
			case 93: return ReadBattleStats((StarLord.Data.BattleStats)value, source);
			case 94: return ReadEntityTypeData((StarLord.Data.EntityTypeData)value, source);
			case 95: return ReadControllerData((StarLord.Data.ControllerData)value, source);
			case 96: return ReadFireInterface((StarLord.Data.FireInterface)value, source);
			case 97: return ReadMoveData((StarLord.Data.MoveData)value, source);
			case 98: return ReadSpawnTypeData((StarLord.Data.SpawnTypeData)value, source);
			case 99: return ReadSpawnTypeClass((StarLord.Data.SpawnTypeClass)value, source);
			case 100: return ReadShotData((StarLord.Data.ShotData)value, source);
			case 101: return ReadAnimationCurveData((StarLord.Data.AnimationCurveData)value, source);
			case 102: return ReadKeyframeData((StarLord.Data.KeyframeData)value, source);
			case 103: return ReadUnitPool((StarLord.Data.UnitPool)value, source);
			case 104: return ReadMissionContentGenerator((StarLord.Data.MissionContentGenerator)value, source);
			case 105: return ReadMissionWaveGenerator((StarLord.Data.MissionWaveGenerator)value, source);
			case 106: return ReadV3Data((StarLord.Data.V3Data)value, source);
			case 107: return ReadQData((StarLord.Data.QData)value, source);
			// Keys 108 to 113 read types nested inside other data classes. The cast names the
			// outer class, for example GraphicData.StringMember, and the reader method takes only
			// the inner name.
			case 108: return ReadStringMember((StarLord.Data.GraphicData.StringMember)value, source);
			case 109: return ReadColorMember((StarLord.Data.GraphicData.ColorMember)value, source);
			case 110: return ReadMissionType((StarLord.Data.PlanetProgressionData.MissionType)value, source);
			case 111: return ReadMissionPlanetType((StarLord.Data.MissionPlanetData.MissionPlanetType)value, source);
			case 112: return ReadMissionWaveUnit((StarLord.Data.MissionWaveGenerator.MissionWaveUnit)value, source);
			case 113: return ReadEnemyConfig((StarLord.Data.MissionWaveData.EnemyConfig)value, source);
			case 114: return ReadStringData((Framework.Data.StringData)value, source);
			case 115: return ReadWeightedItem((StarLord.Data.WeightedItem<StarLord.Data.MissionTypeData>)value, source);
			case 116: return ReadGameDataReference((SolvaRexData.GameDataReference)value, source);
			case 117: return ReadColor4Data((Framework.Data.Color4Data)value, source);
			case 118: return ReadColor3Data((Framework.Data.Color3Data)value, source);
			case 119: return ReadVector3Data((Framework.Data.Vector3Data)value, source);
			case 120: return ReadWeightedItem((StarLord.Data.WeightedItem<StarLord.Data.GachaDropData>)value, source);
			case 121: return ReadWeightedItem((StarLord.Data.WeightedItem<StarLord.Data.RangedRewardData>)value, source);
			case 122: return ReadQuaternionData((Framework.Data.QuaternionData)value, source);
			case 123: return ReadWeightedItem((StarLord.Data.WeightedItem<StarLord.Data.MissionPlanetData.MissionPlanetType>)value, source);
			case 124: return ReadWeightedItem((StarLord.Data.WeightedItem<StarLord.Data.MissionContentGenerator>)value, source);
			case 125: return ReadDictItem((StarLord.Data.DictItem<StarLord.Data.DrawConfig<string>>)value, source);
			case 126: return ReadWeightedItem((StarLord.Data.WeightedItem<StarLord.Data.MissionWaveGenerator>)value, source);
			case 127: return ReadDrawConfig((StarLord.Data.DrawConfig<string>)value, source);
			case 128: return ReadAchievement((Framework.SocialManagement.Achievement)value, source);
			case 129: return ReadOBWBehaviorModel((Framework.SolvaRexWin.OBWBehaviorModel)value, source);
			case 130: return ReadOBWElementModel((Framework.SolvaRexWin.OBWElementModel)value, source);
			case 131: return ReadInAppBundleData((Framework.Data.InAppBundleData)value, source);
			case 132: return ReadSpineSwitchableData((Framework.Data.SpineSwitchableData)value, source);
			case 133: return ReadSpineSwitchablePresetData((Framework.Data.SpineSwitchablePresetData)value, source);
			case 134: return ReadIntData((Framework.Data.IntData)value, source);
			case 135: return ReadFloatData((Framework.Data.FloatData)value, source);
			case 136: return ReadVector2Data((Framework.Data.Vector2Data)value, source);
			case 137: return ReadTimeData((Framework.Data.TimeData)value, source);
			case 138: return ReadTimeLength((Framework.Data.TimeLength)value, source);
			case 139: return ReadByteData((Framework.Core.ByteData)value, source);
			case 140: return ReadAssetIndex((Framework.AssetManagement.Patch.AssetIndex)value, source);
			case 141: return ReadPackageInfo((Framework.AssetManagement.Patch.PackageInfo)value, source);
			// From key 142 on, value is passed uncast. Each helper below does its own cast so that
			// a null value can become a default instead of throwing during unboxing.
			case 142: return ReadSpawnTypeOrDefault(value, source);
			case 143: return ReadCurrencyOrDefault(value, source);
			case 144: return ReadEntityTypeOrDefault(value, source);
			case 145: return ReadSizeCategoryOrDefault(value, source);
			case 146: return ReadVoiceTypeOrDefault(value, source);
			case 147: return ReadFireStyleOrDefault(value, source);
			case 148: return ReadLoopModeOrDefault(value, source);
			case 149: return ReadOBWTextAlignmentOrDefault(value, source);
			case 150: return ReadOBWLabelOverflowOrDefault(value, source);
			case 151: return ReadOBWLabelEffectOrDefault(value, source);
			case 152: return ReadOBWStretchOrDefault(value, source);
			case 153: return ReadOBWInputTypeOrDefault(value, source);
			case 154: return ReadOBWKeyboardTypeOrDefault(value, source);
			case 155: return ReadOBWValidationTypeOrDefault(value, source);
			case 156: return ReadOBWKeyboardButtonOrDefault(value, source);
			case 157: return ReadOBWLabelVerticalAlignOrDefault(value, source);
			case 158: return ReadOBWScrollMovementOrDefault(value, source);
			case 159: return ReadOBWAnchorPointOrDefault(value, source);
			case 160: return ReadOBWScrollBarDirectionOrDefault(value, source);
			case 161: return ReadOBWCameraModeOrDefault(value, source);
			case 162: return ReadTimeTypeOrDefault(value, source);
			case 163: return ReadTimeUnitOrDefault(value, source);
			case 164: return ReadKeyValuePairStringStringOrDefault(value, source);
			case 165: return ReadKeyValuePairStringPackageInfoOrDefault(value, source);
			case 166: return ReadPackageTypeOrDefault(value, source);
		}
		// Keys outside 0 to 166 match no case and land here. For example, key 167 or -1 returns
		// null without calling any reader, so nothing is consumed from source.
		return null;
	}

	/// <summary>
	/// Dispatch helper for key 142. It adapts an untyped and possibly null value to the typed
	/// ReadSpawnType call and returns the result boxed as object.
	/// </summary>
	internal static object ReadSpawnTypeOrDefault(object value, ProtoReader source)
	{
		// A non-null value is an existing boxed instance and is unboxed and handed through
		// unchanged.
		if (value != null)
		{
			// The cast throws InvalidCastException if the boxed value is not a SpawnType. For
			// example, a boxed int here fails even if the target is an enum backed by int.
			return ReadSpawnType((StarLord.Data.SpawnType)value, source);
		}
		// Unboxing null into a value type throws NullReferenceException, so the null case passes
		// default(SpawnType) instead. For an enum that is the member with numeric value 0.
		return ReadSpawnType(default(StarLord.Data.SpawnType), source);
	}

	/// <summary>
	/// Same null-to-default adapter for key 143, reading a Currency. A null value is read starting
	/// from default(Currency).
	/// </summary>
	internal static object ReadCurrencyOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadCurrency((StarLord.Data.Currency)value, source);
		}
		return ReadCurrency(default(StarLord.Data.Currency), source);
	}

	/// <summary>
	/// Adapter for key 144. EntityType is referenced without a namespace, unlike most types in this
	/// file, so it resolves through the global namespace.
	/// </summary>
	internal static object ReadEntityTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadEntityType((EntityType)value, source);
		}
		return ReadEntityType(default(EntityType), source);
	}

	/// <summary>
	/// Adapter for key 145. It reads SizeCategory, which is also unqualified, and replaces a null
	/// value with default(SizeCategory).
	/// </summary>
	internal static object ReadSizeCategoryOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadSizeCategory((SizeCategory)value, source);
		}
		return ReadSizeCategory(default(SizeCategory), source);
	}

	/// <summary>
	/// Adapter for key 146. It reads VoiceType, unqualified like the two above, with
	/// default(VoiceType) standing in for null.
	/// </summary>
	internal static object ReadVoiceTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadVoiceType((VoiceType)value, source);
		}
		return ReadVoiceType(default(VoiceType), source);
	}

	/// <summary>
	/// Adapter for key 147. A null value becomes default(FireStyle) before ReadFireStyle runs.
	/// </summary>
	internal static object ReadFireStyleOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadFireStyle((StarLord.Data.FireStyle)value, source);
		}
		return ReadFireStyle(default(StarLord.Data.FireStyle), source);
	}

	/// <summary>
	/// Adapter for key 148. A null value becomes default(LoopMode) before ReadLoopMode runs.
	/// </summary>
	internal static object ReadLoopModeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadLoopMode((StarLord.Data.LoopMode)value, source);
		}
		return ReadLoopMode(default(StarLord.Data.LoopMode), source);
	}

	/// <summary>
	/// Adapter for key 149 and the first of the OBW layout settings handled by keys 149 to 161.
	/// Each of these substitutes its type's default for a null value.
	/// </summary>
	internal static object ReadOBWTextAlignmentOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWTextAlignment((Framework.SolvaRexWin.OBWTextAlignment)value, source);
		}
		return ReadOBWTextAlignment(default(Framework.SolvaRexWin.OBWTextAlignment), source);
	}

	/// <summary>
	/// Adapter for key 150, reading OBWLabelOverflow with its default standing in for null.
	/// </summary>
	internal static object ReadOBWLabelOverflowOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWLabelOverflow((Framework.SolvaRexWin.OBWLabelOverflow)value, source);
		}
		return ReadOBWLabelOverflow(default(Framework.SolvaRexWin.OBWLabelOverflow), source);
	}

	/// <summary>
	/// Adapter for key 151, reading OBWLabelEffect with its default standing in for null.
	/// </summary>
	internal static object ReadOBWLabelEffectOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWLabelEffect((Framework.SolvaRexWin.OBWLabelEffect)value, source);
		}
		return ReadOBWLabelEffect(default(Framework.SolvaRexWin.OBWLabelEffect), source);
	}

	/// <summary>
	/// Adapter for key 152, reading OBWStretch with its default standing in for null.
	/// </summary>
	internal static object ReadOBWStretchOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWStretch((Framework.SolvaRexWin.OBWStretch)value, source);
		}
		return ReadOBWStretch(default(Framework.SolvaRexWin.OBWStretch), source);
	}

	/// <summary>
	/// Adapter for key 153, reading OBWInputType with its default standing in for null.
	/// </summary>
	internal static object ReadOBWInputTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWInputType((Framework.SolvaRexWin.OBWInputType)value, source);
		}
		return ReadOBWInputType(default(Framework.SolvaRexWin.OBWInputType), source);
	}

	/// <summary>
	/// Adapter for key 154, reading OBWKeyboardType with its default standing in for null.
	/// </summary>
	internal static object ReadOBWKeyboardTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWKeyboardType((Framework.SolvaRexWin.OBWKeyboardType)value, source);
		}
		return ReadOBWKeyboardType(default(Framework.SolvaRexWin.OBWKeyboardType), source);
	}

	/// <summary>
	/// Adapter for key 155, reading OBWValidationType with its default standing in for null.
	/// </summary>
	internal static object ReadOBWValidationTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWValidationType((Framework.SolvaRexWin.OBWValidationType)value, source);
		}
		return ReadOBWValidationType(default(Framework.SolvaRexWin.OBWValidationType), source);
	}

	/// <summary>
	/// Adapter for key 156, reading OBWKeyboardButton with its default standing in for null.
	/// </summary>
	internal static object ReadOBWKeyboardButtonOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWKeyboardButton((Framework.SolvaRexWin.OBWKeyboardButton)value, source);
		}
		return ReadOBWKeyboardButton(default(Framework.SolvaRexWin.OBWKeyboardButton), source);
	}

	/// <summary>
	/// Adapter for key 157, reading OBWLabelVerticalAlign with its default standing in for null.
	/// </summary>
	internal static object ReadOBWLabelVerticalAlignOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWLabelVerticalAlign((Framework.SolvaRexWin.OBWLabelVerticalAlign)value, source);
		}
		return ReadOBWLabelVerticalAlign(default(Framework.SolvaRexWin.OBWLabelVerticalAlign), source);
	}

	/// <summary>
	/// Adapter for key 158, reading OBWScrollMovement with its default standing in for null.
	/// </summary>
	internal static object ReadOBWScrollMovementOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWScrollMovement((Framework.SolvaRexWin.OBWScrollMovement)value, source);
		}
		return ReadOBWScrollMovement(default(Framework.SolvaRexWin.OBWScrollMovement), source);
	}

	/// <summary>
	/// Adapter for key 159, reading OBWAnchorPoint with its default standing in for null.
	/// </summary>
	internal static object ReadOBWAnchorPointOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWAnchorPoint((Framework.SolvaRexWin.OBWAnchorPoint)value, source);
		}
		return ReadOBWAnchorPoint(default(Framework.SolvaRexWin.OBWAnchorPoint), source);
	}

	/// <summary>
	/// Adapter for key 160, reading OBWScrollBarDirection with its default standing in for null.
	/// </summary>
	internal static object ReadOBWScrollBarDirectionOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWScrollBarDirection((Framework.SolvaRexWin.OBWScrollBarDirection)value, source);
		}
		return ReadOBWScrollBarDirection(default(Framework.SolvaRexWin.OBWScrollBarDirection), source);
	}

	/// <summary>
	/// Adapter for key 161, the last of the OBW settings, reading OBWCameraMode with its default
	/// standing in for null.
	/// </summary>
	internal static object ReadOBWCameraModeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadOBWCameraMode((Framework.SolvaRexWin.OBWCameraMode)value, source);
		}
		return ReadOBWCameraMode(default(Framework.SolvaRexWin.OBWCameraMode), source);
	}

	/// <summary>
	/// Adapter for key 162. The type is nested inside TimeData, which key 137 reads separately
	/// through ReadTimeData.
	/// </summary>
	internal static object ReadTimeTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadTimeType((Framework.Data.TimeData.TimeType)value, source);
		}
		return ReadTimeType(default(Framework.Data.TimeData.TimeType), source);
	}

	/// <summary>
	/// Adapter for key 163. It reads TimeUnit, which is distinct from the nested TimeData.TimeType
	/// handled by key 162.
	/// </summary>
	internal static object ReadTimeUnitOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadTimeUnit((Framework.Data.TimeUnit)value, source);
		}
		return ReadTimeUnit(default(Framework.Data.TimeUnit), source);
	}

	/// <summary>
	/// Adapter for key 164. KeyValuePair is a struct, so a null value is replaced by a pair whose
	/// Key and Value are both null strings. The overload of ReadKeyValuePair is chosen from the
	/// pair's type arguments.
	/// </summary>
	internal static object ReadKeyValuePairStringStringOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadKeyValuePair((KeyValuePair<string, string>)value, source);
		}
		return ReadKeyValuePair(default(KeyValuePair<string, string>), source);
	}

	/// <summary>
	/// Adapter for key 165, sharing the ReadKeyValuePair name with key 164 and differing only in
	/// the value type argument. On null it passes a default pair whose Key is a null string.
	/// </summary>
	internal static object ReadKeyValuePairStringPackageInfoOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadKeyValuePair((KeyValuePair<string, Framework.AssetManagement.Patch.PackageInfo>)value, source);
		}
		return ReadKeyValuePair(default(KeyValuePair<string, Framework.AssetManagement.Patch.PackageInfo>), source);
	}

	/// <summary>
	/// Adapter for key 166, the highest key in the switch. A null value becomes
	/// default(PackageType) before ReadPackageType runs.
	/// </summary>
	internal static object ReadPackageTypeOrDefault(object value, ProtoReader source)
	{
		if (value != null)
		{
			return ReadPackageType((Framework.AssetManagement.Patch.PackageType)value, source);
		}
		return ReadPackageType(default(Framework.AssetManagement.Patch.PackageType), source);
	}

	/// <summary>
	/// Takes no arguments and sets no fields of its own, so construction does nothing beyond the
	/// base TypeModel constructor.
	/// </summary>
	public ProtobufSerializer()
	{
	}
}
