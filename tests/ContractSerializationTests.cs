/*
 * Checks that the precompiled ProtobufSerializer behind ModelIO writes and reads protobuf bytes
 * for plain contracts, subtype hierarchies, root-level enums and key/value pairs. Each test writes
 * through Write, then either compares exact hex or reads back through Read with a declared root
 * type and checks the fields. The theory compares Write's bytes with those of a fresh protobuf-net
 * RuntimeTypeModel, so for contracts without subtypes the precompiled model must match
 * reflection-based serialization byte for byte.
 */
using System.Collections.Generic;
using System.IO;
using Framework.AssetManagement.Patch;
using Framework.SolvaRexWin;
using ProtoBuf.Meta;
using SolvaRexData;
using Xunit;
using static StarLord.Data.Tests.ModelIO;

namespace StarLord.Data.Tests
{
	public class ContractSerializationTests
	{
		[Fact]
		public void PlainContractsWriteAndReadBack()
		{
			// The exact bytes pin RewardData's field numbers, so renumbering Type or Quantity
			// fails here.
			Assert.Equal(Hex("08 01 10 05"), Write(new RewardData(Currency.Gems, 5)));
			// Coins with a zero quantity writes nothing, because both values are defaults the
			// model skips.
			Assert.Empty(Write(new RewardData(Currency.Coins, 0)));

			var gems = Assert.IsType<RewardData>(Read(Hex("08 01 10 05"), typeof(RewardData)));
			// An empty buffer still yields a RewardData, with every field left at its default, as
			// the coin assertion below checks.
			var coins = Assert.IsType<RewardData>(Read(new byte[0], typeof(RewardData)));

			// RefID was never written, so it reads back null.
			Assert.Equal((Currency.Gems, 5, null), (gems.Type, gems.Quantity, gems.RefID));
			Assert.Equal((Currency.Coins, 0), (coins.Type, coins.Quantity));
		}

		[Fact]
		public void SubtypesReadBackThroughTheirRoot()
		{
			var conditional = new WeightedConditionalItem<GachaDropData> { Weight = 2f, ConditionScript = "x", Item = new GachaDropData { Quantity = 3 } };

			// The value is read with WeightedItem<GachaDropData> as the root, so the bytes
			// themselves must say which subtype to build.
			var item = Assert.IsType<WeightedConditionalItem<GachaDropData>>(Read(Write(conditional), typeof(WeightedItem<GachaDropData>)));
			var reference = Read(Write(new GameDataReference<PilotData>()), typeof(GameDataReference));
			var label = Read(Write(new OBWLabelModel()), typeof(OBWElementModel));
			// With no subtype data in the stream, reading as the root builds the root type itself.
			var plain = Read(new byte[0], typeof(GameDataReference));

			Assert.Equal((2f, "x", 3), (item.Weight, item.ConditionScript, item.Item.Quantity));
			Assert.IsType<GameDataReference<PilotData>>(reference);
			Assert.IsType<OBWLabelModel>(label);
			Assert.IsType<GameDataReference>(plain);
		}

		[Fact]
		public void EnumsAtTheRootCarryTheirOwnFieldHeader()
		{
			// A bare enum at the root is wrapped as field 1, so Dps | Support, whose combined
			// value the next line shows is 6, writes as field 1 holding 6.
			Assert.Equal(Hex("08 06"), Write(SpawnType.Dps | SpawnType.Support));
			Assert.Equal(6, (int)(SpawnType)Read(Hex("08 06"), typeof(SpawnType)));
			// DeepClone sends a root enum through the same wrapping and back.
			Assert.Equal(SpawnType.Boss, Model.DeepClone(SpawnType.Boss));
		}

		[Fact]
		public void KeyValuePairsWriteKeyAsOneAndValueAsTwo()
		{
			// The pair writes as two length-delimited strings: key "a" under field 1, then value
			// "b" under field 2.
			Assert.Equal(Hex("0A 01 61 12 01 62"), Write(new KeyValuePair<string, string>("a", "b")));
			Assert.Equal(new KeyValuePair<string, string>("a", "b"), Read(Hex("0A 01 61 12 01 62"), typeof(KeyValuePair<string, string>)));

			// A default PackageInfo value still reads back as an instance rather than null.
			var package = (KeyValuePair<string, PackageInfo>)Read(Write(new KeyValuePair<string, PackageInfo>("k", new PackageInfo())), typeof(KeyValuePair<string, PackageInfo>));
			Assert.Equal("k", package.Key);
			Assert.NotNull(package.Value);
		}

		/// <summary>
		/// Supplies contracts with no subtypes, mixing negative, fractional and multi-byte numbers
		/// with nested lists, generic wrappers and nested classes.
		/// </summary>
		public static IEnumerable<object[]> ContractsWithoutSubtypes()
		{
			yield return new object[] { new RewardData(Currency.DataReference, 2, "Shield") };
			yield return new object[] { new KeyframeData { InTangent = -1.5f, Time = 2f, Value = 0.25f } };
			yield return new object[] { new AnimationCurveData { Keyframes = new List<KeyframeData> { new KeyframeData { Time = 1f }, new KeyframeData() }, LoopMode = LoopMode.PingPong } };
			yield return new object[] { new SpawnTypeData { SpawnType = new List<SpawnTypeClass> { new SpawnTypeClass { SpawnType = SpawnType.Boss } }, ColorRef = -3, X = 1f, Z = 2f } };
			yield return new object[] { new MissionTypeData { WaveType = "w", WaveCount = 300, Ranges = new List<Range> { new Range { A = 1, B = 2 } } } };
			yield return new object[]
			{
				new MissionWaveGenerator
				{
					MaxEnemiesCount = 4,
					UnitsDrawPool = new List<DictItem<DrawConfig<string>>> { new DictItem<DrawConfig<string>> { Key = "k", Value = new DrawConfig<string> { DrawCount = 1, Items = new List<string> { "u" } } } },
					Units = new List<MissionWaveGenerator.MissionWaveUnit> { new MissionWaveGenerator.MissionWaveUnit { SpawnDuration = 1f } },
				}
			};
			yield return new object[] { new MissionWaveData.EnemyConfig { SpawnType = SpawnType.Filler, Count = 2 } };
		}

		[Theory]
		[MemberData(nameof(ContractsWithoutSubtypes))]
		public void BytesAgreeWithProtobufNetsRuntimeModel(object value)
		{
			using (var stream = new MemoryStream())
			{
				// A fresh RuntimeTypeModel builds its serializers by reflection over the
				// contracts, which gives the reference bytes.
				RuntimeTypeModel.Create().Serialize(stream, value);
				// Comparing bytes rather than round-tripping catches any difference in field
				// number, wire type or default skipping.
				Assert.Equal(stream.ToArray(), Write(value));
			}
		}
	}
}
