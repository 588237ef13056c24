/*
 * Routes each protobuf-net write request to a writer chosen by an integer key. The overridden
 * Serialize takes the key and a boxed value, casts the value to the one type bound to that key,
 * and passes it with the caller's ProtoWriter to a matching writer method of this partial class.
 * The switch binds every key from 0 to 166 in order, one type per key, so the numbering here and
 * the order of types in the model must stay aligned. No fields are read or written, and the writer
 * is the only object every branch shares, so each call stands alone and calls may come in any
 * order.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// protobuf-net calls this with the key the model gave to the runtime type of value, so each
    /// case number has to match that type's place in the model. Bytes already written carry these
    /// keys. Renumbering a type, or inserting one ahead of others, shifts every later key and makes
    /// stored data and this switch disagree.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter writer)
    {
        // There is no default branch. A key outside 0 to 166 writes nothing and raises no error,
        // so a type added to the model without a case here produces no output instead of failing.
        switch (key)
        {
            // Each cast must name exactly the type registered under that key. A value of another
            // type throws InvalidCastException before any byte is written. For the class cases a
            // null reference passes the cast unchanged and reaches the writer as null.
            case 0: WriteConditionData((StarLord.Data.ConditionData)value, writer); break;
            // BehaviourData has its own key, and GameDataReference<BehaviourData> has key 52. A
            // BehaviourData instance arrives here with key 1, while a reference to one arrives
            // with 52 and takes a different writer.
            case 1: WriteBehaviourData((StarLord.Data.BehaviourData)value, writer); break;
            case 2: WriteBossArmData((StarLord.Data.BossArmData)value, writer); break;
            case 3: WriteEventMap((StarLord.Data.EventMap)value, writer); break;

            // GameTutorialFlowData, TutorialFlowData, TutorialData and GameTutorialData at key 82
            // are four distinct types with four keys. A value of one of them cast under another's
            // key throws instead of being written.
            case 4: WriteGameTutorialFlowData((StarLord.Data.GameTutorialFlowData)value, writer); break;
            case 5: WriteTutorialFlowData((StarLord.Data.TutorialFlowData)value, writer); break;
            case 6: WriteTutorialData((StarLord.Data.TutorialData)value, writer); break;
            // PlanetProgressionData is separate from PlanetData at key 16 and MissionPlanetData at
            // key 32. Its nested MissionType has its own key, 110.
            case 7: WriteMissionsData((StarLord.Data.MissionsData)value, writer); break;

            // UnitsPoolData and UnitPool at key 103 are different types. A UnitPool value sent
            // with key 8 fails the cast.
            case 8: WriteUnitsPoolData((StarLord.Data.UnitsPoolData)value, writer); break;
            case 9: WriteWaveData((StarLord.Data.WaveData)value, writer); break;
            case 10: WriteShopCategoryData((StarLord.Data.ShopCategoryData)value, writer); break;
            case 11: WriteShopItemData((StarLord.Data.ShopItemData)value, writer); break;

            case 12: WriteSkillData((StarLord.Data.SkillData)value, writer); break;
            case 13: WriteLevelUpTableData((StarLord.Data.LevelUpTableData)value, writer); break;
            // CollectionLineData and CollectionGroupData are separate entries, and each value
            // reaches only the writer for its own key.
            case 14: WriteCollectionLineData((StarLord.Data.CollectionLineData)value, writer); break;
            case 15: WriteCollectionGroupData((StarLord.Data.CollectionGroupData)value, writer); break;

            case 16: WritePlanetData((StarLord.Data.PlanetData)value, writer); break;
            case 17: WriteSkyBoxData((StarLord.Data.SkyBoxData)value, writer); break;
            case 18: WriteFxData((StarLord.Data.FxData)value, writer); break;
            case 19: WriteEnvironmentData((StarLord.Data.EnvironmentData)value, writer); break;

            // GachaData and GachaContentData have separate keys. GachaContentData can also be
            // written through GameDataReference<GachaContentData> at key 47.
            case 20: WriteGachaData((StarLord.Data.GachaData)value, writer); break;
            case 21: WriteGachaContentData((StarLord.Data.GachaContentData)value, writer); break;
            // The generic cases call an overloaded Write, and the compiler picks the overload from
            // the cast. The type argument in the cast therefore decides which writer runs.
            // Changing DropTableConditionsData<RangedRewardData> to another argument selects a
            // different overload, or fails to compile if none fits.
            case 22: Write((StarLord.Data.DropTableConditionsData<StarLord.Data.RangedRewardData>)value, writer); break;
            // Projectile values come here, and references to them use key 54. The plain type and
            // the reference type stay apart in the same way that BehaviourData and key 52 do.
            case 23: WriteProjectileData((StarLord.Data.ProjectileData)value, writer); break;

            case 24: WriteScriptData((StarLord.Data.ScriptData)value, writer); break;
            case 25: WriteElementData((StarLord.Data.ElementData)value, writer); break;
            // FireInterfaceData is not FireInterface at key 96. The two names differ only by the
            // suffix, so check which type a key means before changing its cast.
            case 26: WriteFireInterfaceData((StarLord.Data.FireInterfaceData)value, writer); break;
            case 27: WritePilotData((StarLord.Data.PilotData)value, writer); break;

            case 28: WriteDroneData((StarLord.Data.DroneData)value, writer); break;
            case 29: WriteSpawnInterface((StarLord.Data.SpawnInterface)value, writer); break;
            case 30: WriteShotTypeData((StarLord.Data.ShotTypeData)value, writer); break;
            case 31: WritePlanetProgressionData((StarLord.Data.PlanetProgressionData)value, writer); break;

            case 32: WriteMissionPlanetData((StarLord.Data.MissionPlanetData)value, writer); break;
            // Keys 33 and 34 are separate entries. A DropTableDataMissionContentGenerator value
            // and a DropTableData<MissionContentGenerator> value each reach only the writer for
            // their own key. Keys 35 and 36 pair the same way for MissionWaveGenerator.
            case 33: WriteDropTableDataMissionContentGenerator((StarLord.Data.DropTableDataMissionContentGenerator)value, writer); break;
            // Overload resolution sees DropTableData<MissionContentGenerator> as its own closed
            // type, so this Write overload differs from the one at key 36 even though both casts
            // use DropTableData.
            case 34: Write((StarLord.Data.DropTableData<StarLord.Data.MissionContentGenerator>)value, writer); break;
            case 35: WriteDropTableDataMissionWaveGenerator((StarLord.Data.DropTableDataMissionWaveGenerator)value, writer); break;

            // The type argument MissionWaveGenerator picks this overload. Changing it to
            // MissionContentGenerator would route key 36 values into the key 34 writer's overload
            // and break the one-type-per-key pairing.
            case 36: Write((StarLord.Data.DropTableData<StarLord.Data.MissionWaveGenerator>)value, writer); break;
            case 37: WriteMissionWaveData((StarLord.Data.MissionWaveData)value, writer); break;
            case 38: WritePilotBossData((StarLord.Data.PilotBossData)value, writer); break;
            case 39: WriteXpTableData((StarLord.Data.XpTableData)value, writer); break;

            case 40: WriteEvoRecipeData((StarLord.Data.EvoRecipeData)value, writer); break;
            case 41: WriteJobData((StarLord.Data.JobData)value, writer); break;
            // SoundData and LocalizedStringData come from Framework.Data, not StarLord.Data. A
            // type with the same short name in another namespace is a different type and would
            // fail this cast.
            case 42: WriteSoundData((Framework.Data.SoundData)value, writer); break;
            case 43: WriteLocalizedStringData((Framework.Data.LocalizedStringData)value, writer); break;

            // Keys 44 to 61 each cover one closed GameDataReference<T>, and the non-generic
            // GameDataReference has its own key, 116. A reference over a type not listed here has
            // no case, so with no default branch it is not written.
            case 44: Write((SolvaRexData.GameDataReference<StarLord.Data.DroneData>)value, writer); break;
            // Each closed GameDataReference<T> is its own runtime type. A reference over
            // SpawnInterface comes here with key 45 and never shares a case with the DroneData
            // reference at key 44.
            case 45: Write((SolvaRexData.GameDataReference<StarLord.Data.SpawnInterface>)value, writer); break;
            case 46: Write((SolvaRexData.GameDataReference<StarLord.Data.ShopCategoryData>)value, writer); break;
            case 47: Write((SolvaRexData.GameDataReference<StarLord.Data.GachaContentData>)value, writer); break;
            // The reference argument here is Framework.Data.SoundData, the same type that key 42
            // writes directly.
            case 48: Write((SolvaRexData.GameDataReference<Framework.Data.SoundData>)value, writer); break;
            case 49: Write((SolvaRexData.GameDataReference<StarLord.Data.ElementData>)value, writer); break;
            case 50: Write((SolvaRexData.GameDataReference<StarLord.Data.LevelUpTableData>)value, writer); break;
            case 51: Write((SolvaRexData.GameDataReference<StarLord.Data.ShotTypeData>)value, writer); break;
            case 52: Write((SolvaRexData.GameDataReference<StarLord.Data.BehaviourData>)value, writer); break;
            case 53: Write((SolvaRexData.GameDataReference<StarLord.Data.SkillData>)value, writer); break;
            case 54: Write((SolvaRexData.GameDataReference<StarLord.Data.ProjectileData>)value, writer); break;
            case 55: Write((SolvaRexData.GameDataReference<StarLord.Data.SkyBoxData>)value, writer); break;
            case 56: Write((SolvaRexData.GameDataReference<StarLord.Data.PilotData>)value, writer); break;
            case 57: Write((SolvaRexData.GameDataReference<StarLord.Data.PlanetData>)value, writer); break;
            // This reference is over the non-generic DropTableDataMissionWaveGenerator at key 35,
            // not over DropTableData<MissionWaveGenerator> at key 36. A reference over the generic
            // form has no case of its own.
            case 58: Write((SolvaRexData.GameDataReference<StarLord.Data.DropTableDataMissionWaveGenerator>)value, writer); break;
            case 59: Write((SolvaRexData.GameDataReference<StarLord.Data.MissionsData>)value, writer); break;
            case 60: Write((SolvaRexData.GameDataReference<StarLord.Data.UnitsPoolData>)value, writer); break;
            // Key 61 is the last GameDataReference<T> key in this run. Key 116, for the
            // non-generic form, comes much later.
            case 61: Write((SolvaRexData.GameDataReference<StarLord.Data.GameTutorialFlowData>)value, writer); break;
            
            // WeightedConditionalItem and WeightedConditionsItem are two generic types with
            // near-identical names. Key 62 closes the first over GachaDropData, and key 63 closes
            // the second over RangedRewardData, so neither cast accepts the other's value.
            case 62: Write((StarLord.Data.WeightedConditionalItem<StarLord.Data.GachaDropData>)value, writer); break;
            case 63: Write((StarLord.Data.WeightedConditionsItem<StarLord.Data.RangedRewardData>)value, writer); break;
            
            // Keys 64 to 76 take one OBW model type each. OBWBehaviorModel and OBWElementModel
            // have keys 129 and 130, so the OBW types do not share one block of keys.
            case 64: WriteOBWButtonModel((Framework.SolvaRexWin.OBWButtonModel)value, writer); break;
            case 65: WriteOBWContainerModel((Framework.SolvaRexWin.OBWContainerModel)value, writer); break;
            case 66: WriteOBWReferenceModel((Framework.SolvaRexWin.OBWReferenceModel)value, writer); break;
            case 67: WriteOBWSkeletonModel((Framework.SolvaRexWin.OBWSkeletonModel)value, writer); break;
            case 68: WriteOBWToggleModel((Framework.SolvaRexWin.OBWToggleModel)value, writer); break;
            case 69: WriteOBWEditTextModel((Framework.SolvaRexWin.OBWEditTextModel)value, writer); break;
            case 70: WriteOBWImageModel((Framework.SolvaRexWin.OBWImageModel)value, writer); break;
            case 71: WriteOBWLabelModel((Framework.SolvaRexWin.OBWLabelModel)value, writer); break;
            case 72: WriteOBWProgressBarModel((Framework.SolvaRexWin.OBWProgressBarModel)value, writer); break;
            case 73: WriteOBWScrollAreaModel((Framework.SolvaRexWin.OBWScrollAreaModel)value, writer); break;
            case 74: WriteOBWScrollBarModel((Framework.SolvaRexWin.OBWScrollBarModel)value, writer); break;
            case 75: WriteOBWSpriteModel((Framework.SolvaRexWin.OBWSpriteModel)value, writer); break;
            case 76: WriteOBWPrefabModel((Framework.SolvaRexWin.OBWPrefabModel)value, writer); break;
            
            // GameData is in SolvaRexData, the namespace of GameDataReference, and not in
            // StarLord.Data.
            case 77: WriteGameData((SolvaRexData.GameData)value, writer); break;
            // Keys 108 to 113 are nested types, so each cast spells out the enclosing type.
            // Renaming or moving the outer type changes these casts as well.
            case 78: WriteConditionCallData((StarLord.Data.ConditionCallData)value, writer); break;
            // GraphicData has its own writer here, and its nested StringMember and ColorMember are
            // written under keys 108 and 109.
            case 79: WriteGraphicData((StarLord.Data.GraphicData)value, writer); break;
            case 80: WriteSimpleBehaviourData((StarLord.Data.SimpleBehaviourData)value, writer); break;
            
            case 81: WriteSimpleBehaviour((StarLord.Data.SimpleBehaviour)value, writer); break;
            case 82: WriteGameTutorialData((StarLord.Data.GameTutorialData)value, writer); break;
            case 83: WritePhylacteryData((StarLord.Data.PhylacteryData)value, writer); break;
            
            case 84: WriteMissionTypeData((StarLord.Data.MissionTypeData)value, writer); break;
            // The cast names StarLord.Data.Range in full, so this key binds to that type and no
            // other Range.
            case 85: WriteRange((StarLord.Data.Range)value, writer); break;
            case 86: WriteWaveList((StarLord.Data.WaveList)value, writer); break;
            case 87: WriteUnitGroupDesc((StarLord.Data.UnitGroupDesc)value, writer); break;
            
            case 88: WriteLevelUpStage((StarLord.Data.LevelUpStage)value, writer); break;
            case 89: WriteDecorData((StarLord.Data.DecorData)value, writer); break;
            case 90: WriteRewardData((StarLord.Data.RewardData)value, writer); break;
            // RangedRewardData has its own key, and it also appears as a type argument at keys 22,
            // 63 and 121. Each of those wrappers is a separate runtime type with its own key.
            case 91: WriteRangedRewardData((StarLord.Data.RangedRewardData)value, writer); break;
            
            // GachaDropData is written here directly. Its wrappers WeightedConditionalItem at key
            // 62 and WeightedItem at key 120 each arrive under their own keys.
            case 92: WriteGachaDropData((StarLord.Data.GachaDropData)value, writer); break;
            case 93: WriteBattleStats((StarLord.Data.BattleStats)value, writer); break;
            case 94: WriteEntityTypeData((StarLord.Data.EntityTypeData)value, writer); break;
            case 95: WriteControllerData((StarLord.Data.ControllerData)value, writer); break;
            
            case 96: WriteFireInterface((StarLord.Data.FireInterface)value, writer); break;
            case 97: WriteMoveData((StarLord.Data.MoveData)value, writer); break;
            case 98: WriteSpawnTypeData((StarLord.Data.SpawnTypeData)value, writer); break;
            case 99: WriteSpawnTypeClass((StarLord.Data.SpawnTypeClass)value, writer); break;
            
            case 100: WriteShotData((StarLord.Data.ShotData)value, writer); break;
            case 101: WriteAnimationCurveData((StarLord.Data.AnimationCurveData)value, writer); break;
            // KeyframeData and AnimationCurveData at key 101 have adjacent keys but different
            // writers and casts.
            case 102: WriteKeyframeData((StarLord.Data.KeyframeData)value, writer); break;
            case 103: WriteUnitPool((StarLord.Data.UnitPool)value, writer); break;
            
            case 104: WriteMissionContentGenerator((StarLord.Data.MissionContentGenerator)value, writer); break;
            case 105: WriteMissionWaveGenerator((StarLord.Data.MissionWaveGenerator)value, writer); break;
            case 106: WriteV3Data((StarLord.Data.V3Data)value, writer); break;
            case 107: WriteQData((StarLord.Data.QData)value, writer); break;
            
            // StringMember and ColorMember both nest in GraphicData yet take keys 108 and 109. A
            // ColorMember value sent with key 108 fails the cast and throws.
            case 108: WriteStringMember((StarLord.Data.GraphicData.StringMember)value, writer); break;
            case 109: WriteColorMember((StarLord.Data.GraphicData.ColorMember)value, writer); break;
            case 110: WriteMissionType((StarLord.Data.PlanetProgressionData.MissionType)value, writer); break;
            case 111: WriteMissionPlanetType((StarLord.Data.MissionPlanetData.MissionPlanetType)value, writer); break;
            
            // MissionWaveUnit nests in MissionWaveGenerator at key 105, and EnemyConfig nests in
            // MissionWaveData at key 37.
            case 112: WriteMissionWaveUnit((StarLord.Data.MissionWaveGenerator.MissionWaveUnit)value, writer); break;
            case 113: WriteEnemyConfig((StarLord.Data.MissionWaveData.EnemyConfig)value, writer); break;
            // StringData is separate from LocalizedStringData at key 43, and both are in
            // Framework.Data.
            case 114: WriteStringData((Framework.Data.StringData)value, writer); break;
            // WeightedItem is closed over six arguments, at keys 115, 120, 121, 123, 124 and 126.
            // Each closed form is a distinct type with its own Write overload, so each new
            // argument needs its own key and case.
            case 115: Write((StarLord.Data.WeightedItem<StarLord.Data.MissionTypeData>)value, writer); break;
            
            // The key comes from the runtime type. An instance whose runtime type is
            // GameDataReference<DroneData> therefore arrives with key 44 and not here, however the
            // two reference types relate.
            case 116: WriteGameDataReference((SolvaRexData.GameDataReference)value, writer); break;
            // Color4Data and Color3Data are separate types. A Color3Data value sent with key 117
            // fails the cast instead of being widened.
            case 117: WriteColor4Data((Framework.Data.Color4Data)value, writer); break;
            case 118: WriteColor3Data((Framework.Data.Color3Data)value, writer); break;
            case 119: WriteVector3Data((Framework.Data.Vector3Data)value, writer); break;
            
            case 120: Write((StarLord.Data.WeightedItem<StarLord.Data.GachaDropData>)value, writer); break;
            case 121: Write((StarLord.Data.WeightedItem<StarLord.Data.RangedRewardData>)value, writer); break;
            case 122: WriteQuaternionData((Framework.Data.QuaternionData)value, writer); break;
            // KeyValuePair is a struct, so value is unboxed here. A null value throws
            // NullReferenceException instead of reaching the writer, and a pair with other type
            // arguments throws InvalidCastException. The string/string pair and the
            // string/PackageInfo pair below are separate keys with separate overloads.
            case 123: Write((StarLord.Data.WeightedItem<StarLord.Data.MissionPlanetData.MissionPlanetType>)value, writer); break;
            
            case 124: Write((StarLord.Data.WeightedItem<StarLord.Data.MissionContentGenerator>)value, writer); break;
            // The cast has to match both generic levels. A DictItem over DrawConfig<string>
            // passes, but a DictItem over any other DrawConfig argument throws
            // InvalidCastException.
            case 125: Write((StarLord.Data.DictItem<StarLord.Data.DrawConfig<string>>)value, writer); break;
            case 126: Write((StarLord.Data.WeightedItem<StarLord.Data.MissionWaveGenerator>)value, writer); break;
            // DrawConfig<string> on its own has key 127, separate from the DictItem wrapping it at
            // key 125.
            case 127: Write((StarLord.Data.DrawConfig<string>)value, writer); break;
            // Achievement comes from Framework.SocialManagement, the only entry from that
            // namespace.
            case 128: WriteAchievement((Framework.SocialManagement.Achievement)value, writer); break;
            
            case 129: WriteOBWBehaviorModel((Framework.SolvaRexWin.OBWBehaviorModel)value, writer); break;
            case 130: WriteOBWElementModel((Framework.SolvaRexWin.OBWElementModel)value, writer); break;
            case 131: WriteInAppBundleData((Framework.Data.InAppBundleData)value, writer); break;
            case 132: WriteSpineSwitchableData((Framework.Data.SpineSwitchableData)value, writer); break;
            
            case 133: WriteSpineSwitchablePresetData((Framework.Data.SpineSwitchablePresetData)value, writer); break;
            case 134: WriteIntData((Framework.Data.IntData)value, writer); break;
            case 135: WriteFloatData((Framework.Data.FloatData)value, writer); break;
            case 136: WriteVector2Data((Framework.Data.Vector2Data)value, writer); break;
            
            case 137: WriteTimeData((Framework.Data.TimeData)value, writer); break;
            case 138: WriteTimeLength((Framework.Data.TimeLength)value, writer); break;
            // ByteData is in Framework.Core, not Framework.Data, and the cast has to keep that
            // namespace.
            case 139: WriteByteData((Framework.Core.ByteData)value, writer); break;
            case 140: WriteAssetIndex((Framework.AssetManagement.Patch.AssetIndex)value, writer); break;
            
            // PackageInfo is written here when it is the value itself. When it is the value half
            // of a string-keyed pair, the pair arrives as key 165.
            case 141: WritePackageInfo((Framework.AssetManagement.Patch.PackageInfo)value, writer); break;
            case 142: WriteSpawnType((StarLord.Data.SpawnType)value, writer); break;
            case 143: WriteCurrency((StarLord.Data.Currency)value, writer); break;
            // EntityType, SizeCategory and VoiceType are written without a namespace, so they
            // resolve through the global namespace or the usings at the top of this file. Moving
            // them into a namespace means updating these casts too.
            case 144: WriteEntityType((EntityType)value, writer); break;

            case 145: WriteSizeCategory((SizeCategory)value, writer); break;
            // VoiceType, like EntityType and SizeCategory, is written without a namespace and
            // resolves the same way.
            case 146: WriteVoiceType((VoiceType)value, writer); break;
            case 147: WriteFireStyle((StarLord.Data.FireStyle)value, writer); break;
            case 148: WriteLoopMode((StarLord.Data.LoopMode)value, writer); break;

            case 149: WriteOBWTextAlignment((Framework.SolvaRexWin.OBWTextAlignment)value, writer); break;
            case 150: WriteOBWLabelOverflow((Framework.SolvaRexWin.OBWLabelOverflow)value, writer); break;
            case 151: WriteOBWLabelEffect((Framework.SolvaRexWin.OBWLabelEffect)value, writer); break;
            case 152: WriteOBWStretch((Framework.SolvaRexWin.OBWStretch)value, writer); break;

            case 153: WriteOBWInputType((Framework.SolvaRexWin.OBWInputType)value, writer); break;
            case 154: WriteOBWKeyboardType((Framework.SolvaRexWin.OBWKeyboardType)value, writer); break;
            case 155: WriteOBWValidationType((Framework.SolvaRexWin.OBWValidationType)value, writer); break;
            case 156: WriteOBWKeyboardButton((Framework.SolvaRexWin.OBWKeyboardButton)value, writer); break;

            case 157: WriteOBWLabelVerticalAlign((Framework.SolvaRexWin.OBWLabelVerticalAlign)value, writer); break;
            case 158: WriteOBWScrollMovement((Framework.SolvaRexWin.OBWScrollMovement)value, writer); break;
            case 159: WriteOBWAnchorPoint((Framework.SolvaRexWin.OBWAnchorPoint)value, writer); break;
            case 160: WriteOBWScrollBarDirection((Framework.SolvaRexWin.OBWScrollBarDirection)value, writer); break;

            case 161: WriteOBWCameraMode((Framework.SolvaRexWin.OBWCameraMode)value, writer); break;
            // TimeType nests in TimeData at key 137. TimeUnit at key 163 is top-level in
            // Framework.Data, and TimeLength has key 138.
            case 162: WriteTimeType((Framework.Data.TimeData.TimeType)value, writer); break;
            case 163: WriteTimeUnit((Framework.Data.TimeUnit)value, writer); break;
            // Unboxing gives the overload its own copy of the pair, taken when the cast runs.
            case 164: Write((System.Collections.Generic.KeyValuePair<string, string>)value, writer); break;

            // Only the exact pair type KeyValuePair<string, PackageInfo> passes. A pair over
            // string and object holding a PackageInfo still fails the cast.
            case 165: Write((System.Collections.Generic.KeyValuePair<string, Framework.AssetManagement.Patch.PackageInfo>)value, writer); break;
            // Key 166 is the highest key bound. A type added after it needs case 167, with a cast
            // to exactly that type and its own writer.
            case 166: WritePackageType((Framework.AssetManagement.Patch.PackageType)value, writer); break;
        }
    }
}
