// Stand-in for the game framework's Framework.Core types, which the maker's own library provides
// and no registry serves. Only what the data classes and the serializer use.
namespace Framework.Core
{
	public static class Log
	{
		public static void Error(string format, params object[] args)
		{
			System.Console.Error.WriteLine(string.Format(format, args));
		}
	}

	public class ByteData
	{
	}
}
