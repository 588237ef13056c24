// Stand-in for the game framework's Framework.Data types, which the maker's own library provides
// and no registry serves. Only the types the data classes and the serializer name.
namespace Framework.Data
{
	public class Color3Data { }
	public class Color4Data { }
	public class Vector2Data { }
	public class Vector3Data { }
	public class QuaternionData { }
	public class StringData { }
	public class IntData { }
	public class FloatData { }
	public class InAppBundleData { }
	public class SpineSwitchableData { }
	public class SpineSwitchablePresetData { }

	public class TimeData
	{
		public enum TimeType { }
	}

	public class TimeLength { }
	public enum TimeUnit { }

	public class SoundData : SolvaRexData.GameData { }
	public class LocalizedStringData : SolvaRexData.GameData { }
}
