/*
 * Checks how GameData records pass through the precompiled model. Each record is written as a
 * length-delimited block under its subtype tag, followed by the base ID field, and is read back
 * through GameData as its concrete type. The tests pin exact bytes for two records, show that
 * default values are omitted, and round-trip references, sub-messages, lists and nested generic
 * subtypes. They also confirm that unknown fields are skipped and that an empty buffer cannot be
 * read as GameData.
 */
using System.Collections.Generic;
using Framework.Data;
using ProtoBuf;
using SolvaRexData;
using Xunit;
using static StarLord.Data.Tests.ModelIO;

namespace StarLord.Data.Tests
{
	public class GameDataRecordTests
	{
		[Fact]
		public void WritesTheRecordBlockUnderItsSubtypeTagThenTheId()
		{
			// The block length 3 covers only the Script field, and the ID "c1" follows outside the
			// block as field 1.
			Assert.Equal(Hex("A2 06 03 12 01 73 0A 02 63 31"), Write(new ConditionData { ID = "c1", Script = "s" }));
			// ShopCategoryData is tag 1100: header (1100 << 3) | 2 = 8802, the varint E2 44.
			Assert.Equal(Hex("E2 44 03 0A 01 6E 0A 01 73"), Write(new ShopCategoryData { ID = "s", Name = "n" }));
		}

		[Fact]
		public void ReadsTheRecordBackAsItsConcreteType()
		{
			var planet = new PlanetData
			{
				ID = "p1", Name = "Mars", MinSize = 1.5f, Speed = 3, Sequence = new List<string> { "a", "b" },
				Color1_1 = new Color3Data(),
				GraphicData = new GraphicData { Strings = new List<GraphicData.StringMember> { new GraphicData.StringMember { ID = "t", Value = "v" } } },
			};

			// Reading with the base GameData type yields PlanetData, chosen by the subtype tag in
			// the bytes.
			var read = Assert.IsType<PlanetData>(Read(Write(planet), typeof(GameData)));

			Assert.Equal(("p1", "Mars", 1.5f, 3), (read.ID, read.Name, read.MinSize, read.Speed));
			Assert.Equal(new[] { "a", "b" }, read.Sequence);
			Assert.NotNull(read.Color1_1);
			// Color1_2 was never set, so nothing was written for it and it stays null.
			Assert.Null(read.Color1_2);
			Assert.Equal("v", Assert.Single(read.GraphicData.Strings).Value);
		}

		[Fact]
		public void DefaultValuesAreNotWritten()
		{
			// Every property here is set to what a new PilotData already holds, so its bytes must
			// equal those of an empty record.
			var defaults = new PilotData
			{
				Size = SizeCategory.Small, VoiceType = VoiceType.Female_Medium, CollectionIndex = 0, IsNotInGame = false,
				Name = null, ShotType = null,
			};
			var fx = new FxData { LifeTime = 0f, MustNotBeColored = false };

			Assert.Equal(Write(new PilotData()), Write(defaults));
			// Only the empty FxData block under tag 1900 remains, with no ID after it.
			Assert.Equal(Hex("E2 76 00"), Write(fx));
		}

		[Fact]
		public void ReferencesAndSubMessagesOfARecordReadBack()
		{
			var pilot = new PilotData
			{
				ID = "pilot",
				ShotType = new List<GameDataReference<ShotTypeData>> { new GameDataReference<ShotTypeData>(), new GameDataReference<ShotTypeData>() },
				PilotPrice = new RewardData(Currency.Gems, 40),
				Size = SizeCategory.Big,
			};

			var read = Assert.IsType<PilotData>(Read(Write(pilot), typeof(GameData)));

			Assert.Equal(2, read.ShotType.Count);
			// Each list entry is rebuilt as the generic reference subtype, not as the plain
			// GameDataReference base.
			Assert.All(read.ShotType, reference => Assert.IsType<GameDataReference<ShotTypeData>>(reference));
			Assert.Equal((Currency.Gems, 40), (read.PilotPrice.Type, read.PilotPrice.Quantity));
			Assert.Equal(SizeCategory.Big, read.Size);
		}

		[Fact]
		public void NestedSubtypeOfAGenericTableReadsBackAsTheSubtype()
		{
			// The item is a subtype held inside a generic list field, so its subtype must be
			// carried inside the nested record and not only at the root.
			var item = new WeightedConditionsItem<RangedRewardData>
			{
				Weight = 2f,
				Item = new RangedRewardData { Type = Currency.Gems, QuantityMin = 1, QuantityMax = 3 },
				Conditions = new List<ConditionCallData> { new ConditionCallData { ConditionID = "c", TestAsFalse = true } },
			};
			var content = new GachaContentData { ID = "g", Items = new List<WeightedConditionsItem<RangedRewardData>> { item } };
			// A record with only an ID set still reads back as its own concrete type.
			var waves = new DropTableDataMissionWaveGenerator { ID = "w" };

			var read = Assert.IsType<GachaContentData>(Read(Write(content), typeof(GameData)));
			Assert.IsType<DropTableDataMissionWaveGenerator>(Read(Write(waves), typeof(GameData)));

			var readItem = Assert.Single(read.Items);
			Assert.Equal("g", read.ID);
			Assert.Equal(2f, readItem.Weight);
			// The display text shows that Type and both bounds survived the nesting.
			Assert.Equal("[1, 3] x Gems", readItem.Item.ToString());
			Assert.True(Assert.Single(readItem.Conditions).TestAsFalse);
		}

		[Fact]
		public void UnknownFieldsAreSkippedAndAnEmptyMessageThrows()
		{
			// Field 9 (varint 7) inside the ConditionData block, and field 5000 after the ID.
			var bytes = Hex("A2 06 05 12 01 73 48 07 0A 02 63 31 C0 B8 02 01");

			// Unknown fields are dropped both inside the subtype block and at the record level,
			// and the known fields around them still come through.
			var read = Assert.IsType<ConditionData>(Read(bytes, typeof(GameData)));

			Assert.Equal(("c1", "s"), (read.ID, read.Script));
			// An empty buffer read as GameData throws ProtoException, whereas empty buffers for
			// RewardData or GameDataReference yield objects.
			Assert.Throws<ProtoException>(() => Read(new byte[0], typeof(GameData)));
		}
	}
}
