/*
 * Checks GraphicData's string and color lookups and the display text of RewardData and
 * RangedRewardData. It tests both freshly built objects and records that went through a write and
 * a read as GameData. The round-trip tests confirm that lookups and ToString work on deserialized
 * data. The rule tests pin case-sensitive IDs, the first match among duplicates, null for a
 * missing ID or an empty GraphicData, and the label for each currency.
 */
using System.Collections.Generic;
using Framework.Data;
using SolvaRexData;
using Xunit;
using static StarLord.Data.Tests.ModelIO;

namespace StarLord.Data.Tests
{
	public class DisplayAndLookupTests
	{
		static GraphicData.StringMember Text(string id, string value)
		{
			return new GraphicData.StringMember { ID = id, Value = value };
		}

		[Fact]
		public void GraphicDataLooksUpStringsAndColorsOfARecordReadBack()
		{
			var planet = new PlanetData
			{
				ID = "p",
				GraphicData = new GraphicData
				{
					Strings = new List<GraphicData.StringMember> { Text("title", "Mars") },
					Colors = new List<GraphicData.ColorMember> { new GraphicData.ColorMember { ID = "sky", Value = new Color4Data() } },
				},
			};

			// Reading as GameData returns the record as its subtype, so the cast to PlanetData
			// must hold.
			var graphics = ((PlanetData)Read(Write(planet), typeof(GameData))).GraphicData;

			Assert.Equal("Mars", graphics.GetString("title"));
			Assert.NotNull(graphics.GetColor("sky"));
		}

		[Fact]
		public void GraphicDataLookupRules()
		{
			var first = new Color4Data();
			var graphics = new GraphicData
			{
				Strings = new List<GraphicData.StringMember> { Text("Title", "first"), Text("Title", "second"), Text("title", "lower") },
				Colors = new List<GraphicData.ColorMember> { new GraphicData.ColorMember { ID = "c", Value = first }, new GraphicData.ColorMember { ID = "c", Value = new Color4Data() } },
			};

			// Two entries share the ID Title, and the first one in list order wins.
			Assert.Equal("first", graphics.GetString("Title"));
			// IDs are compared case-sensitively, so "title" finds its own entry rather than either
			// Title entry.
			Assert.Equal("lower", graphics.GetString("title"));
			// Assert.Same proves that the first color instance itself is returned, not a copy.
			Assert.Same(first, graphics.GetColor("c"));
			// No entry matches TITLE exactly, so the lookup returns null rather than throwing.
			Assert.Null(graphics.GetString("TITLE"));
			Assert.Null(graphics.GetColor("C"));
			// A new GraphicData with nothing added answers null for both lookups.
			Assert.Null(new GraphicData().GetString("Title"));
			Assert.Null(new GraphicData().GetColor("c"));
		}

		[Fact]
		public void RewardOfARecordReadBackDisplaysItsQuantityAndCurrency()
		{
			var item = new ShopItemData { ID = "i", Price = new RewardData(Currency.Gems, 5) };

			var read = (ShopItemData)Read(Write(item), typeof(GameData));

			// The price survives the round trip with enough data to format as quantity, then "x",
			// then currency.
			Assert.Equal("5x Gems", read.Price.ToString());
		}

		[Fact]
		public void RewardDisplayTextForEachCurrency()
		{
			Assert.Equal("5x Coins", new RewardData(Currency.Coins, 5).ToString());
			Assert.Equal("5x Energy", new RewardData(Currency.Energy, 5).ToString());
			// FakeDollar displays as Dollar, not as its enum name.
			Assert.Equal("5x Dollar", new RewardData(Currency.FakeDollar, 5).ToString());
			// A DataReference reward shows its RefID in place of a currency name.
			Assert.Equal("2x Shield", new RewardData(Currency.DataReference, 2, "Shield").ToString());
			// A value outside the handled currencies falls back to a fixed text that omits the
			// quantity.
			Assert.Equal("Unhandled type display", new RewardData((Currency)99, 5).ToString());

			// The ranged form shows both bounds in brackets, even when they are equal, as in the
			// Shield case.
			Assert.Equal("[1, 3] x Gems", new RangedRewardData { Type = Currency.Gems, QuantityMin = 1, QuantityMax = 3 }.ToString());
			Assert.Equal("[1, 3] x Dollar", new RangedRewardData { Type = Currency.FakeDollar, QuantityMin = 1, QuantityMax = 3 }.ToString());
			Assert.Equal("[2, 2] x Shield", new RangedRewardData { Type = Currency.DataReference, QuantityMin = 2, QuantityMax = 2, RefID = "Shield" }.ToString());
			Assert.Equal("Unhandled type display", new RangedRewardData { Type = (Currency)99, QuantityMin = 1, QuantityMax = 3 }.ToString());
		}
	}
}
