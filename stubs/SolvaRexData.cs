// Stand-in for the game framework's SolvaRexData types, which the maker's own library provides
// and no registry serves. Only what the data classes and the serializer use.
namespace SolvaRexData
{
	public class GameData
	{
		public string ID { get; set; }
	}

	public class GameDataReference
	{
	}

	public class GameDataReference<T> : GameDataReference
	{
	}
}
