// Stand-in for the game framework's Framework.SolvaRexWin UI models, which the maker's own
// library provides and no registry serves. Only the types the serializer names.
namespace Framework.SolvaRexWin
{
	public class OBWElementModel { }
	public class OBWButtonModel : OBWElementModel { }
	public class OBWContainerModel : OBWElementModel { }
	public class OBWReferenceModel : OBWElementModel { }
	public class OBWSkeletonModel : OBWElementModel { }
	public class OBWToggleModel : OBWElementModel { }
	public class OBWEditTextModel : OBWElementModel { }
	public class OBWImageModel : OBWElementModel { }
	public class OBWLabelModel : OBWElementModel { }
	public class OBWProgressBarModel : OBWElementModel { }
	public class OBWScrollAreaModel : OBWElementModel { }
	public class OBWScrollBarModel : OBWElementModel { }
	public class OBWSpriteModel : OBWElementModel { }
	public class OBWPrefabModel : OBWElementModel { }

	public class OBWBehaviorModel { }

	public enum OBWTextAlignment { }
	public enum OBWLabelOverflow { }
	public enum OBWLabelEffect { }
	public enum OBWStretch { }
	public enum OBWInputType { }
	public enum OBWKeyboardType { }
	public enum OBWValidationType { }
	public enum OBWKeyboardButton { }
	public enum OBWLabelVerticalAlign { }
	public enum OBWScrollMovement { }
	public enum OBWAnchorPoint { }
	public enum OBWScrollBarDirection { }
	public enum OBWCameraMode { }
}
