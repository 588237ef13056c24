/*
 * Each record is serialized into its own MemoryStream and the byte count is kept. A new stream
 * over those bytes is then deserialized, and a switch on the result's runtime type shows which
 * subtype the bytes restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolvaRexData;
using StarLord.Data;

// Writes a pilot and a shop item with the precompiled model, reads them back as GameData and
// prints what came back.
var model = new ProtobufSerializer();
// Both records are typed only as GameData here, so the serializer must carry the concrete subtype
// in the bytes for the switch below to match.
var records = new GameData[]
{
	new PilotData { ID = "pilot_nova", Name = "Nova", Size = SizeCategory.Medium, PilotPrice = new RewardData(Currency.Gems, 120) },
	new ShopItemData
	{
		ID = "shop_coins", Name = "Bag of coins", Category = new GameDataReference<ShopCategoryData>(),
		Price = new RewardData(Currency.FakeDollar, 2),
		Items = new List<RewardData> { new RewardData(Currency.Coins, 500), new RewardData(Currency.DataReference, 1, "Shield") },
	},
};

foreach (GameData record in records)
{
	byte[] bytes;
	using (var stream = new MemoryStream())
	{
		model.Serialize(stream, record);
		// ToArray copies the written bytes out before the stream is disposed.
		bytes = stream.ToArray();
	}
	GameData read;
	// Passing null as the existing value asks for a new object, and typeof(GameData) makes the
	// base type the entry point.
	using (var stream = new MemoryStream(bytes))
		read = (GameData)model.Deserialize(stream, null, typeof(GameData));

	switch (read)
	{
		case PilotData pilot:
			Console.WriteLine($"{pilot.GetType().Name} {pilot.ID} ({bytes.Length} bytes): {pilot.Name}, size {pilot.Size}, price {pilot.PilotPrice}");
			break;
		case ShopItemData item:
			// Category was built with no arguments, so its generic argument is the only detail
			// printed about it.
			Console.WriteLine($"{item.GetType().Name} {item.ID} ({bytes.Length} bytes): {item.Name}, category reference to {item.Category.GetType().GetGenericArguments()[0].Name}, price {item.Price}, items {string.Join(", ", item.Items)}");
			break;
	}
}
