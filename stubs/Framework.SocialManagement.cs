// Stand-in for the game framework's Framework.SocialManagement types, which the maker's own
// library provides and no registry serves. Only the type the serializer names.
namespace Framework.SocialManagement
{
	public class Achievement { }
}
