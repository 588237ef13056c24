// Stand-in for the game framework's Framework.AssetManagement.Patch types, which the maker's own
// library provides and no registry serves. Only the types the serializer names.
namespace Framework.AssetManagement.Patch
{
	public class AssetIndex { }
	public class PackageInfo { }
	public enum PackageType { }
}
