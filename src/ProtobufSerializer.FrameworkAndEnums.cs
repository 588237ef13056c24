/*
 * Pairs a writer with a reader for the reference types, the framework's UI models and data
 * classes, the enums and two key/value pair shapes, and each reader here is reached from the key
 * switch in Deserialize, directly or through an OrDefault helper. Apart from the two roots, each
 * class writer only checks that the runtime type is exactly the declared one and emits no fields,
 * and each class reader skips every field, so these objects cross the wire as empty messages and
 * come back as bare instances. The two root readers walk the subtype tags, convert the held
 * instance to the tagged subtype when needed, and read the nested sub-item with the matching typed
 * reader. Enums travel as one int32 varint, and the pairs as optional fields 1 and 2. Readers
 * return the value the caller must keep: class readers keep a passed instance unless a subtype tag
 * forces a new one, while enum readers ignore the value passed in.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolvaRexData;
using StarLord.Data;
using Framework.Core;
using Framework.Data;
using Framework.SocialManagement;
using Framework.SolvaRexWin;
using Framework.AssetManagement.Patch;

/// <summary>
/// Writers and readers of the references, the framework's models and data, the enums and the
/// key/value pairs. GameDataReference and OBWElementModel are roots whose subtypes go under tags
/// 100, 200, ... in key order. An enum at the root carries its own field header (field 1), as
/// TypeModel.Serialize calls its writer directly, while TypeModel.Deserialize reads that header
/// before calling the reader.
/// </summary>
public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Checks only that s is exactly GameDataReference&lt;T&gt;: a class derived from it throws
	/// through ThrowUnexpectedSubtype, and nothing else is written, so the sub-item that
	/// WriteGameDataReference opens for it stays empty. s must be non-null, since GetType is called
	/// on it.
	/// </summary>
	private static void Write<T>(GameDataReference<T> s, ProtoWriter t){
		if (s.GetType() != typeof(GameDataReference<T>))
			ThrowUnexpectedSubtype(typeof(GameDataReference<T>), s.GetType());
	}

	/// <summary>
	/// Serves every closed GameDataReference&lt;T&gt;. Each field in the stream is skipped, so no
	/// state is read; the method only makes sure an instance exists. A passed instance comes back
	/// unchanged, and with null a new one is created on the first field header or, for an empty
	/// message, after the loop, so the result is never null.
	/// </summary>
	private static GameDataReference<T> ReadTypedGameDataReference<T>(GameDataReference<T> s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			// NoteObject registers each newly created instance with the reader; the null check
			// limits creation to the first field, so a message holding three fields still yields
			// one instance.
			if (s == null) ProtoReader.NoteObject(s = new GameDataReference<T>(), t);
			t.SkipField();
		}
		// Reached with s still null only when the message had no fields, which is always the case
		// for data written by Write<T>; the caller still gets a registered instance.
		if (s == null) ProtoReader.NoteObject(s = new GameDataReference<T>(), t);
		return s;
	}

	/// <summary>
	/// Picks the branch by runtime type and wraps it in a length-delimited sub-item under that
	/// type's tag. The casts here and the returns in ReadGameDataReference require each
	/// GameDataReference&lt;T&gt; to derive from GameDataReference, so every closed form reaches
	/// these is tests. A plain GameDataReference writes nothing at all, and s must be non-null,
	/// since every test fails on null and GetType is then called on it.
	/// </summary>
	private static void WriteGameDataReference(GameDataReference s, ProtoWriter t){
		SubItemToken token;
		// GameDataReference<DroneData> takes tag 100; each later branch adds 100, ending at 1800
		// for GameTutorialFlowData. A tag here and its case in ReadGameDataReference must stay
		// equal, or the data comes back as another closed type or as the plain base.
		if (s is GameDataReference<DroneData>) {
			// Each branch keeps the order header, StartSubItem, body, EndSubItem, because the
			// length prefix can only be completed once the body has been written; StartSubItem
			// receives null here rather than s.
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			// A class derived from GameDataReference<DroneData> passes the is test above but fails
			// the exact type check inside Write<T>, which throws after the header and the sub-item
			// start have already gone out.
			Write((GameDataReference<DroneData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<SpawnInterface>) {
			ProtoWriter.WriteFieldHeader(200, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<SpawnInterface>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<ShopCategoryData>) {
			ProtoWriter.WriteFieldHeader(300, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<ShopCategoryData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<GachaContentData>) {
			ProtoWriter.WriteFieldHeader(400, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<GachaContentData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<SoundData>) {
			// Example: a GameDataReference<SoundData> matches this fifth branch. Field 500 with
			// wire type 2 gives the header value 500 * 8 + 2 = 4002, a two-byte varint, and the
			// empty body leaves a length of 0.
			ProtoWriter.WriteFieldHeader(500, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<SoundData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<ElementData>) {
			ProtoWriter.WriteFieldHeader(600, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<ElementData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<LevelUpTableData>) {
			ProtoWriter.WriteFieldHeader(700, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<LevelUpTableData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<ShotTypeData>) {
			ProtoWriter.WriteFieldHeader(800, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<ShotTypeData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<BehaviourData>) {
			ProtoWriter.WriteFieldHeader(900, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<BehaviourData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<SkillData>) {
			ProtoWriter.WriteFieldHeader(1000, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<SkillData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<ProjectileData>) {
			ProtoWriter.WriteFieldHeader(1100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<ProjectileData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<SkyBoxData>) {
			ProtoWriter.WriteFieldHeader(1200, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<SkyBoxData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<PilotData>) {
			ProtoWriter.WriteFieldHeader(1300, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<PilotData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<PlanetData>) {
			ProtoWriter.WriteFieldHeader(1400, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<PlanetData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<DropTableDataMissionWaveGenerator>) {
			ProtoWriter.WriteFieldHeader(1500, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<DropTableDataMissionWaveGenerator>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<MissionsData>) {
			ProtoWriter.WriteFieldHeader(1600, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<MissionsData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<UnitsPoolData>) {
			ProtoWriter.WriteFieldHeader(1700, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<UnitsPoolData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is GameDataReference<GameTutorialFlowData>) {
			// The last typed branch. A reference that matches none of the is tests falls through
			// to the exact check, which lets only a plain GameDataReference pass and writes
			// nothing for it.
			ProtoWriter.WriteFieldHeader(1800, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			Write((GameDataReference<GameTutorialFlowData>)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(GameDataReference))
			ThrowUnexpectedSubtype(typeof(GameDataReference), s.GetType());
	}

	/// <summary>
	/// Reads a GameDataReference whose closed type is chosen by the subtype tag found in the
	/// stream. With s null and no subtype tag the result is a plain GameDataReference; with s
	/// already of the tagged type it is kept and read into; otherwise it is replaced by a new
	/// instance of the tagged type. The caller must use the returned reference, since it can differ
	/// from s.
	/// </summary>
	private static GameDataReference ReadGameDataReference(GameDataReference s, ProtoReader t){
		int num;
		SubItemToken token;
		// ReadFieldHeader returns 0 at the end of the current message, which ends the loop. A tag
		// may occur more than once and is handled again each time, so the last subtype tag in the
		// message decides the final type.
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 100:
				// A null s needs no conversion: the cast below passes null through and the typed
				// reader creates the instance. A non-null s of another type, such as a plain
				// GameDataReference made for an earlier unknown field, is replaced by a new
				// GameDataReference<DroneData>.
				if (s != null && !(s is GameDataReference<DroneData>)) {
					GameDataReference<DroneData> subtype = new GameDataReference<DroneData>();
					// The new subtype is registered with the reader before Merge copies the state
					// already held by s into it; the object Merge returns then stands in for s.
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				// The typed reader runs between StartSubItem and EndSubItem so that its loop stops
				// at the end of this nested message instead of reading on into the outer one.
				token = ProtoReader.StartSubItem(t);
				// This cast cannot fail: s is null, already a GameDataReference<DroneData> or a
				// class derived from it, or the subtype just created above.
				s = ReadTypedGameDataReference((GameDataReference<DroneData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 200:
				if (s != null && !(s is GameDataReference<SpawnInterface>)) {
					GameDataReference<SpawnInterface> subtype = new GameDataReference<SpawnInterface>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<SpawnInterface>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 300:
				if (s != null && !(s is GameDataReference<ShopCategoryData>)) {
					GameDataReference<ShopCategoryData> subtype = new GameDataReference<ShopCategoryData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<ShopCategoryData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 400:
				if (s != null && !(s is GameDataReference<GachaContentData>)) {
					GameDataReference<GachaContentData> subtype = new GameDataReference<GachaContentData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<GachaContentData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			// Example: a message holding tag 100 and then tag 500. The first pass yields a
			// GameDataReference<DroneData>; this case finds it is not a
			// GameDataReference<SoundData>, merges it into a new one, and the method returns the
			// SoundData form.
			case 500:
				if (s != null && !(s is GameDataReference<SoundData>)) {
					GameDataReference<SoundData> subtype = new GameDataReference<SoundData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<SoundData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 600:
				if (s != null && !(s is GameDataReference<ElementData>)) {
					GameDataReference<ElementData> subtype = new GameDataReference<ElementData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<ElementData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 700:
				if (s != null && !(s is GameDataReference<LevelUpTableData>)) {
					GameDataReference<LevelUpTableData> subtype = new GameDataReference<LevelUpTableData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<LevelUpTableData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 800:
				if (s != null && !(s is GameDataReference<ShotTypeData>)) {
					GameDataReference<ShotTypeData> subtype = new GameDataReference<ShotTypeData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<ShotTypeData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 900:
				if (s != null && !(s is GameDataReference<BehaviourData>)) {
					GameDataReference<BehaviourData> subtype = new GameDataReference<BehaviourData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<BehaviourData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1000:
				if (s != null && !(s is GameDataReference<SkillData>)) {
					GameDataReference<SkillData> subtype = new GameDataReference<SkillData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<SkillData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1100:
				if (s != null && !(s is GameDataReference<ProjectileData>)) {
					GameDataReference<ProjectileData> subtype = new GameDataReference<ProjectileData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<ProjectileData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1200:
				if (s != null && !(s is GameDataReference<SkyBoxData>)) {
					GameDataReference<SkyBoxData> subtype = new GameDataReference<SkyBoxData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<SkyBoxData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1300:
				if (s != null && !(s is GameDataReference<PilotData>)) {
					GameDataReference<PilotData> subtype = new GameDataReference<PilotData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<PilotData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1400:
				if (s != null && !(s is GameDataReference<PlanetData>)) {
					GameDataReference<PlanetData> subtype = new GameDataReference<PlanetData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<PlanetData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1500:
				if (s != null && !(s is GameDataReference<DropTableDataMissionWaveGenerator>)) {
					GameDataReference<DropTableDataMissionWaveGenerator> subtype = new GameDataReference<DropTableDataMissionWaveGenerator>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<DropTableDataMissionWaveGenerator>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1600:
				if (s != null && !(s is GameDataReference<MissionsData>)) {
					GameDataReference<MissionsData> subtype = new GameDataReference<MissionsData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<MissionsData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1700:
				if (s != null && !(s is GameDataReference<UnitsPoolData>)) {
					GameDataReference<UnitsPoolData> subtype = new GameDataReference<UnitsPoolData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<UnitsPoolData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1800:
				if (s != null && !(s is GameDataReference<GameTutorialFlowData>)) {
					GameDataReference<GameTutorialFlowData> subtype = new GameDataReference<GameTutorialFlowData>();
					ProtoReader.NoteObject(subtype, t);
					s = (GameDataReference)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadTypedGameDataReference((GameDataReference<GameTutorialFlowData>)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			// Any other tag, such as 150 between two listed ones, is skipped. The base instance is
			// created first so an unknown field still leaves a registered, non-null object; an
			// instance that is already a subtype is left as it is.
			default:
				if (s == null) ProtoReader.NoteObject(s = new GameDataReference(), t);
				t.SkipField();
				break;
			}
		}
		// An empty message with s null ends here with a plain GameDataReference, which matches
		// what WriteGameDataReference emits for the base type: no fields.
		if (s == null) ProtoReader.NoteObject(s = new GameDataReference(), t);
		return s;
	}

	/// <summary>
	/// Same exact-type check as the other leaf writers; no field of OBWButtonModel is written, so
	/// the sub-item under tag 100 of WriteOBWElementModel stays empty.
	/// </summary>
	private static void WriteOBWButtonModel(OBWButtonModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWButtonModel))
			ThrowUnexpectedSubtype(typeof(OBWButtonModel), s.GetType());
	}

	/// <summary>
	/// Like every leaf reader in this file, skips all fields and only ensures an instance exists:
	/// the result is s when one was given, otherwise a new, registered OBWButtonModel.
	/// </summary>
	private static OBWButtonModel ReadOBWButtonModel(OBWButtonModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWButtonModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWButtonModel(), t);
		return s;
	}

	private static void WriteOBWContainerModel(OBWContainerModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWContainerModel))
			ThrowUnexpectedSubtype(typeof(OBWContainerModel), s.GetType());
	}

	private static OBWContainerModel ReadOBWContainerModel(OBWContainerModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWContainerModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWContainerModel(), t);
		return s;
	}

	private static void WriteOBWReferenceModel(OBWReferenceModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWReferenceModel))
			ThrowUnexpectedSubtype(typeof(OBWReferenceModel), s.GetType());
	}

	private static OBWReferenceModel ReadOBWReferenceModel(OBWReferenceModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWReferenceModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWReferenceModel(), t);
		return s;
	}

	private static void WriteOBWSkeletonModel(OBWSkeletonModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWSkeletonModel))
			ThrowUnexpectedSubtype(typeof(OBWSkeletonModel), s.GetType());
	}

	private static OBWSkeletonModel ReadOBWSkeletonModel(OBWSkeletonModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWSkeletonModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWSkeletonModel(), t);
		return s;
	}

	private static void WriteOBWToggleModel(OBWToggleModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWToggleModel))
			ThrowUnexpectedSubtype(typeof(OBWToggleModel), s.GetType());
	}

	private static OBWToggleModel ReadOBWToggleModel(OBWToggleModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWToggleModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWToggleModel(), t);
		return s;
	}

	private static void WriteOBWEditTextModel(OBWEditTextModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWEditTextModel))
			ThrowUnexpectedSubtype(typeof(OBWEditTextModel), s.GetType());
	}

	private static OBWEditTextModel ReadOBWEditTextModel(OBWEditTextModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWEditTextModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWEditTextModel(), t);
		return s;
	}

	private static void WriteOBWImageModel(OBWImageModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWImageModel))
			ThrowUnexpectedSubtype(typeof(OBWImageModel), s.GetType());
	}

	private static OBWImageModel ReadOBWImageModel(OBWImageModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWImageModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWImageModel(), t);
		return s;
	}

	private static void WriteOBWLabelModel(OBWLabelModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWLabelModel))
			ThrowUnexpectedSubtype(typeof(OBWLabelModel), s.GetType());
	}

	private static OBWLabelModel ReadOBWLabelModel(OBWLabelModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWLabelModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWLabelModel(), t);
		return s;
	}

	private static void WriteOBWProgressBarModel(OBWProgressBarModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWProgressBarModel))
			ThrowUnexpectedSubtype(typeof(OBWProgressBarModel), s.GetType());
	}

	private static OBWProgressBarModel ReadOBWProgressBarModel(OBWProgressBarModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWProgressBarModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWProgressBarModel(), t);
		return s;
	}

	private static void WriteOBWScrollAreaModel(OBWScrollAreaModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWScrollAreaModel))
			ThrowUnexpectedSubtype(typeof(OBWScrollAreaModel), s.GetType());
	}

	private static OBWScrollAreaModel ReadOBWScrollAreaModel(OBWScrollAreaModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWScrollAreaModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWScrollAreaModel(), t);
		return s;
	}

	private static void WriteOBWScrollBarModel(OBWScrollBarModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWScrollBarModel))
			ThrowUnexpectedSubtype(typeof(OBWScrollBarModel), s.GetType());
	}

	private static OBWScrollBarModel ReadOBWScrollBarModel(OBWScrollBarModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWScrollBarModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWScrollBarModel(), t);
		return s;
	}

	private static void WriteOBWSpriteModel(OBWSpriteModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWSpriteModel))
			ThrowUnexpectedSubtype(typeof(OBWSpriteModel), s.GetType());
	}

	private static OBWSpriteModel ReadOBWSpriteModel(OBWSpriteModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWSpriteModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWSpriteModel(), t);
		return s;
	}

	private static void WriteOBWPrefabModel(OBWPrefabModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWPrefabModel))
			ThrowUnexpectedSubtype(typeof(OBWPrefabModel), s.GetType());
	}

	private static OBWPrefabModel ReadOBWPrefabModel(OBWPrefabModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWPrefabModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWPrefabModel(), t);
		return s;
	}

	/// <summary>
	/// StringData and each data class after it down to PackageInfo, except the OBWElementModel
	/// root, follow this writer and reader pattern: the writer only enforces the exact type, and
	/// the reader skips every field.
	/// </summary>
	private static void WriteStringData(StringData s, ProtoWriter t){
		if (s.GetType() != typeof(StringData))
			ThrowUnexpectedSubtype(typeof(StringData), s.GetType());
	}

	/// <summary>
	/// As a result a StringData read from any stream holds the state it was passed with or, when
	/// created here, the state its parameterless constructor gives it.
	/// </summary>
	private static StringData ReadStringData(StringData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new StringData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new StringData(), t);
		return s;
	}

	private static void WriteColor4Data(Color4Data s, ProtoWriter t){
		if (s.GetType() != typeof(Color4Data))
			ThrowUnexpectedSubtype(typeof(Color4Data), s.GetType());
	}

	private static Color4Data ReadColor4Data(Color4Data s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new Color4Data(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new Color4Data(), t);
		return s;
	}

	private static void WriteColor3Data(Color3Data s, ProtoWriter t){
		if (s.GetType() != typeof(Color3Data))
			ThrowUnexpectedSubtype(typeof(Color3Data), s.GetType());
	}

	private static Color3Data ReadColor3Data(Color3Data s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new Color3Data(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new Color3Data(), t);
		return s;
	}

	private static void WriteVector3Data(Vector3Data s, ProtoWriter t){
		if (s.GetType() != typeof(Vector3Data))
			ThrowUnexpectedSubtype(typeof(Vector3Data), s.GetType());
	}

	private static Vector3Data ReadVector3Data(Vector3Data s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new Vector3Data(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new Vector3Data(), t);
		return s;
	}

	private static void WriteQuaternionData(QuaternionData s, ProtoWriter t){
		if (s.GetType() != typeof(QuaternionData))
			ThrowUnexpectedSubtype(typeof(QuaternionData), s.GetType());
	}

	private static QuaternionData ReadQuaternionData(QuaternionData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new QuaternionData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new QuaternionData(), t);
		return s;
	}

	private static void WriteAchievement(Achievement s, ProtoWriter t){
		if (s.GetType() != typeof(Achievement))
			ThrowUnexpectedSubtype(typeof(Achievement), s.GetType());
	}

	private static Achievement ReadAchievement(Achievement s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new Achievement(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new Achievement(), t);
		return s;
	}

	/// <summary>
	/// OBWBehaviorModel is not among the classes WriteOBWElementModel tests for; it is handled only
	/// through this writer and its own key in Deserialize.
	/// </summary>
	private static void WriteOBWBehaviorModel(OBWBehaviorModel s, ProtoWriter t){
		if (s.GetType() != typeof(OBWBehaviorModel))
			ThrowUnexpectedSubtype(typeof(OBWBehaviorModel), s.GetType());
	}

	private static OBWBehaviorModel ReadOBWBehaviorModel(OBWBehaviorModel s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new OBWBehaviorModel(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new OBWBehaviorModel(), t);
		return s;
	}

	/// <summary>
	/// Writes the UI model hierarchy in the same way WriteGameDataReference writes references: the
	/// first matching is test picks the tag, from 100 for OBWButtonModel to 1300 for
	/// OBWPrefabModel, and the sub-item stays empty since the leaf writers emit no fields. A plain
	/// OBWElementModel writes nothing, and s must be non-null.
	/// </summary>
	private static void WriteOBWElementModel(OBWElementModel s, ProtoWriter t){
		SubItemToken token;
		// The first matching is test wins. A class derived from OBWButtonModel would enter this
		// branch and then throw in the exact type check of WriteOBWButtonModel.
		if (s is OBWButtonModel) {
			// Field 100 with wire type 2 gives the header value 100 * 8 + 2 = 802, a two-byte
			// varint, followed by a zero length.
			ProtoWriter.WriteFieldHeader(100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWButtonModel((OBWButtonModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWContainerModel) {
			ProtoWriter.WriteFieldHeader(200, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWContainerModel((OBWContainerModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWReferenceModel) {
			ProtoWriter.WriteFieldHeader(300, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWReferenceModel((OBWReferenceModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWSkeletonModel) {
			ProtoWriter.WriteFieldHeader(400, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWSkeletonModel((OBWSkeletonModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWToggleModel) {
			ProtoWriter.WriteFieldHeader(500, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWToggleModel((OBWToggleModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWEditTextModel) {
			ProtoWriter.WriteFieldHeader(600, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWEditTextModel((OBWEditTextModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWImageModel) {
			ProtoWriter.WriteFieldHeader(700, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWImageModel((OBWImageModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWLabelModel) {
			ProtoWriter.WriteFieldHeader(800, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWLabelModel((OBWLabelModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWProgressBarModel) {
			ProtoWriter.WriteFieldHeader(900, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWProgressBarModel((OBWProgressBarModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWScrollAreaModel) {
			ProtoWriter.WriteFieldHeader(1000, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWScrollAreaModel((OBWScrollAreaModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWScrollBarModel) {
			ProtoWriter.WriteFieldHeader(1100, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWScrollBarModel((OBWScrollBarModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWSpriteModel) {
			ProtoWriter.WriteFieldHeader(1200, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWSpriteModel((OBWSpriteModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s is OBWPrefabModel) {
			ProtoWriter.WriteFieldHeader(1300, WireType.String, t);
			token = ProtoWriter.StartSubItem(null, t);
			WriteOBWPrefabModel((OBWPrefabModel)s, t);
			ProtoWriter.EndSubItem(token, t);
		}
		else if (s.GetType() != typeof(OBWElementModel))
			ThrowUnexpectedSubtype(typeof(OBWElementModel), s.GetType());
	}

	/// <summary>
	/// Mirrors ReadGameDataReference for the UI models: each tag from 100 to 1300 selects a model
	/// class, a held instance of another class is merged into a new one of the tagged class, and
	/// unknown tags leave at least a plain OBWElementModel.
	/// </summary>
	private static OBWElementModel ReadOBWElementModel(OBWElementModel s, ProtoReader t){
		int num;
		SubItemToken token;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 100:
				// Example: s is a plain OBWElementModel and the stream holds tag 100. A new
				// OBWButtonModel is registered, takes over s's state through Merge, and replaces s
				// before the nested message is read into it.
				if (s != null && !(s is OBWButtonModel)) {
					OBWButtonModel subtype = new OBWButtonModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				// Reading inside the sub-item keeps ReadOBWButtonModel from consuming fields that
				// belong to the outer message.
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWButtonModel((OBWButtonModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 200:
				if (s != null && !(s is OBWContainerModel)) {
					OBWContainerModel subtype = new OBWContainerModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWContainerModel((OBWContainerModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 300:
				if (s != null && !(s is OBWReferenceModel)) {
					OBWReferenceModel subtype = new OBWReferenceModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWReferenceModel((OBWReferenceModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 400:
				if (s != null && !(s is OBWSkeletonModel)) {
					OBWSkeletonModel subtype = new OBWSkeletonModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWSkeletonModel((OBWSkeletonModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 500:
				if (s != null && !(s is OBWToggleModel)) {
					OBWToggleModel subtype = new OBWToggleModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWToggleModel((OBWToggleModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 600:
				if (s != null && !(s is OBWEditTextModel)) {
					OBWEditTextModel subtype = new OBWEditTextModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWEditTextModel((OBWEditTextModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 700:
				if (s != null && !(s is OBWImageModel)) {
					OBWImageModel subtype = new OBWImageModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWImageModel((OBWImageModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 800:
				if (s != null && !(s is OBWLabelModel)) {
					OBWLabelModel subtype = new OBWLabelModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWLabelModel((OBWLabelModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 900:
				if (s != null && !(s is OBWProgressBarModel)) {
					OBWProgressBarModel subtype = new OBWProgressBarModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWProgressBarModel((OBWProgressBarModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1000:
				if (s != null && !(s is OBWScrollAreaModel)) {
					OBWScrollAreaModel subtype = new OBWScrollAreaModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWScrollAreaModel((OBWScrollAreaModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1100:
				if (s != null && !(s is OBWScrollBarModel)) {
					OBWScrollBarModel subtype = new OBWScrollBarModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWScrollBarModel((OBWScrollBarModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1200:
				if (s != null && !(s is OBWSpriteModel)) {
					OBWSpriteModel subtype = new OBWSpriteModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWSpriteModel((OBWSpriteModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			case 1300:
				if (s != null && !(s is OBWPrefabModel)) {
					OBWPrefabModel subtype = new OBWPrefabModel();
					ProtoReader.NoteObject(subtype, t);
					s = (OBWElementModel)ProtoReader.Merge(t, s, subtype);
				}
				token = ProtoReader.StartSubItem(t);
				s = ReadOBWPrefabModel((OBWPrefabModel)s, t);
				ProtoReader.EndSubItem(token, t);
				break;
			// Unknown tags are skipped and never change an instance that is already one of the
			// model subtypes.
			default:
				if (s == null) ProtoReader.NoteObject(s = new OBWElementModel(), t);
				t.SkipField();
				break;
			}
		}
		// Only a message with no fields at all, read with s null, reaches this line still needing
		// an instance.
		if (s == null) ProtoReader.NoteObject(s = new OBWElementModel(), t);
		return s;
	}

	private static void WriteInAppBundleData(InAppBundleData s, ProtoWriter t){
		if (s.GetType() != typeof(InAppBundleData))
			ThrowUnexpectedSubtype(typeof(InAppBundleData), s.GetType());
	}

	private static InAppBundleData ReadInAppBundleData(InAppBundleData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new InAppBundleData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new InAppBundleData(), t);
		return s;
	}

	private static void WriteSpineSwitchableData(SpineSwitchableData s, ProtoWriter t){
		if (s.GetType() != typeof(SpineSwitchableData))
			ThrowUnexpectedSubtype(typeof(SpineSwitchableData), s.GetType());
	}

	private static SpineSwitchableData ReadSpineSwitchableData(SpineSwitchableData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SpineSwitchableData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new SpineSwitchableData(), t);
		return s;
	}

	private static void WriteSpineSwitchablePresetData(SpineSwitchablePresetData s, ProtoWriter t){
		if (s.GetType() != typeof(SpineSwitchablePresetData))
			ThrowUnexpectedSubtype(typeof(SpineSwitchablePresetData), s.GetType());
	}

	private static SpineSwitchablePresetData ReadSpineSwitchablePresetData(SpineSwitchablePresetData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new SpineSwitchablePresetData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new SpineSwitchablePresetData(), t);
		return s;
	}

	private static void WriteIntData(IntData s, ProtoWriter t){
		if (s.GetType() != typeof(IntData))
			ThrowUnexpectedSubtype(typeof(IntData), s.GetType());
	}

	private static IntData ReadIntData(IntData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new IntData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new IntData(), t);
		return s;
	}

	private static void WriteFloatData(FloatData s, ProtoWriter t){
		if (s.GetType() != typeof(FloatData))
			ThrowUnexpectedSubtype(typeof(FloatData), s.GetType());
	}

	private static FloatData ReadFloatData(FloatData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new FloatData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new FloatData(), t);
		return s;
	}

	private static void WriteVector2Data(Vector2Data s, ProtoWriter t){
		if (s.GetType() != typeof(Vector2Data))
			ThrowUnexpectedSubtype(typeof(Vector2Data), s.GetType());
	}

	private static Vector2Data ReadVector2Data(Vector2Data s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new Vector2Data(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new Vector2Data(), t);
		return s;
	}

	private static void WriteTimeData(TimeData s, ProtoWriter t){
		if (s.GetType() != typeof(TimeData))
			ThrowUnexpectedSubtype(typeof(TimeData), s.GetType());
	}

	/// <summary>
	/// TimeData's reader does not touch the nested TimeType enum; that enum has its own key and is
	/// read by ReadTimeType.
	/// </summary>
	private static TimeData ReadTimeData(TimeData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new TimeData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new TimeData(), t);
		return s;
	}

	private static void WriteTimeLength(TimeLength s, ProtoWriter t){
		if (s.GetType() != typeof(TimeLength))
			ThrowUnexpectedSubtype(typeof(TimeLength), s.GetType());
	}

	private static TimeLength ReadTimeLength(TimeLength s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new TimeLength(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new TimeLength(), t);
		return s;
	}

	private static void WriteByteData(ByteData s, ProtoWriter t){
		if (s.GetType() != typeof(ByteData))
			ThrowUnexpectedSubtype(typeof(ByteData), s.GetType());
	}

	private static ByteData ReadByteData(ByteData s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new ByteData(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new ByteData(), t);
		return s;
	}

	private static void WriteAssetIndex(AssetIndex s, ProtoWriter t){
		if (s.GetType() != typeof(AssetIndex))
			ThrowUnexpectedSubtype(typeof(AssetIndex), s.GetType());
	}

	private static AssetIndex ReadAssetIndex(AssetIndex s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new AssetIndex(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new AssetIndex(), t);
		return s;
	}

	private static void WritePackageInfo(PackageInfo s, ProtoWriter t){
		if (s.GetType() != typeof(PackageInfo))
			ThrowUnexpectedSubtype(typeof(PackageInfo), s.GetType());
	}

	/// <summary>
	/// PackageInfo is reached both through its own key in Deserialize and as field 2 of the
	/// string-to-PackageInfo pair; in both cases every field is skipped.
	/// </summary>
	private static PackageInfo ReadPackageInfo(PackageInfo s, ProtoReader t){
		while (t.ReadFieldHeader() > 0) {
			if (s == null) ProtoReader.NoteObject(s = new PackageInfo(), t);
			t.SkipField();
		}
		if (s == null) ProtoReader.NoteObject(s = new PackageInfo(), t);
		return s;
	}

	/// <summary>
	/// Writes the enum as field 1 with the varint wire type, holding its number as an int32.
	/// Example: a member whose number is 2 becomes the header byte 8, from 1 * 8 + 0, then the byte
	/// 2; a negative number is sign-extended and takes ten bytes under protobuf's int32 encoding.
	/// </summary>
	private static void WriteSpawnType(SpawnType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	/// <summary>
	/// Reads only the varint, as the field header has already been consumed by the caller; the s
	/// argument is ignored, so the read number replaces whatever was passed in. The cast does not
	/// check that the number names a declared member, so 99 in the stream comes back as an enum
	/// holding 99.
	/// </summary>
	private static SpawnType ReadSpawnType(SpawnType s, ProtoReader t){
		return (SpawnType)t.ReadInt32();
	}

	/// <summary>
	/// Same layout as WriteSpawnType. Only the number is on the wire, so renumbering a member of
	/// Currency changes what data written earlier reads back as.
	/// </summary>
	private static void WriteCurrency(Currency s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static Currency ReadCurrency(Currency s, ProtoReader t){
		return (Currency)t.ReadInt32();
	}

	private static void WriteEntityType(EntityType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static EntityType ReadEntityType(EntityType s, ProtoReader t){
		return (EntityType)t.ReadInt32();
	}

	private static void WriteSizeCategory(SizeCategory s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static SizeCategory ReadSizeCategory(SizeCategory s, ProtoReader t){
		return (SizeCategory)t.ReadInt32();
	}

	private static void WriteVoiceType(VoiceType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static VoiceType ReadVoiceType(VoiceType s, ProtoReader t){
		return (VoiceType)t.ReadInt32();
	}

	private static void WriteFireStyle(FireStyle s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static FireStyle ReadFireStyle(FireStyle s, ProtoReader t){
		return (FireStyle)t.ReadInt32();
	}

	private static void WriteLoopMode(LoopMode s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static LoopMode ReadLoopMode(LoopMode s, ProtoReader t){
		return (LoopMode)t.ReadInt32();
	}

	/// <summary>
	/// The OBW enums from here to OBWCameraMode share the same field 1 varint layout as the game
	/// enums above.
	/// </summary>
	private static void WriteOBWTextAlignment(OBWTextAlignment s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWTextAlignment ReadOBWTextAlignment(OBWTextAlignment s, ProtoReader t){
		return (OBWTextAlignment)t.ReadInt32();
	}

	private static void WriteOBWLabelOverflow(OBWLabelOverflow s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWLabelOverflow ReadOBWLabelOverflow(OBWLabelOverflow s, ProtoReader t){
		return (OBWLabelOverflow)t.ReadInt32();
	}

	private static void WriteOBWLabelEffect(OBWLabelEffect s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWLabelEffect ReadOBWLabelEffect(OBWLabelEffect s, ProtoReader t){
		return (OBWLabelEffect)t.ReadInt32();
	}

	private static void WriteOBWStretch(OBWStretch s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWStretch ReadOBWStretch(OBWStretch s, ProtoReader t){
		return (OBWStretch)t.ReadInt32();
	}

	private static void WriteOBWInputType(OBWInputType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWInputType ReadOBWInputType(OBWInputType s, ProtoReader t){
		return (OBWInputType)t.ReadInt32();
	}

	private static void WriteOBWKeyboardType(OBWKeyboardType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWKeyboardType ReadOBWKeyboardType(OBWKeyboardType s, ProtoReader t){
		return (OBWKeyboardType)t.ReadInt32();
	}

	private static void WriteOBWValidationType(OBWValidationType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWValidationType ReadOBWValidationType(OBWValidationType s, ProtoReader t){
		return (OBWValidationType)t.ReadInt32();
	}

	private static void WriteOBWKeyboardButton(OBWKeyboardButton s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWKeyboardButton ReadOBWKeyboardButton(OBWKeyboardButton s, ProtoReader t){
		return (OBWKeyboardButton)t.ReadInt32();
	}

	private static void WriteOBWLabelVerticalAlign(OBWLabelVerticalAlign s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWLabelVerticalAlign ReadOBWLabelVerticalAlign(OBWLabelVerticalAlign s, ProtoReader t){
		return (OBWLabelVerticalAlign)t.ReadInt32();
	}

	private static void WriteOBWScrollMovement(OBWScrollMovement s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWScrollMovement ReadOBWScrollMovement(OBWScrollMovement s, ProtoReader t){
		return (OBWScrollMovement)t.ReadInt32();
	}

	private static void WriteOBWAnchorPoint(OBWAnchorPoint s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWAnchorPoint ReadOBWAnchorPoint(OBWAnchorPoint s, ProtoReader t){
		return (OBWAnchorPoint)t.ReadInt32();
	}

	private static void WriteOBWScrollBarDirection(OBWScrollBarDirection s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWScrollBarDirection ReadOBWScrollBarDirection(OBWScrollBarDirection s, ProtoReader t){
		return (OBWScrollBarDirection)t.ReadInt32();
	}

	private static void WriteOBWCameraMode(OBWCameraMode s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static OBWCameraMode ReadOBWCameraMode(OBWCameraMode s, ProtoReader t){
		return (OBWCameraMode)t.ReadInt32();
	}

	/// <summary>
	/// TimeType, nested inside TimeData, is written like the top-level enums and apart from the
	/// TimeData writer, which writes no fields.
	/// </summary>
	private static void WriteTimeType(TimeData.TimeType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static TimeData.TimeType ReadTimeType(TimeData.TimeType s, ProtoReader t){
		return (TimeData.TimeType)t.ReadInt32();
	}

	private static void WriteTimeUnit(TimeUnit s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	private static TimeUnit ReadTimeUnit(TimeUnit s, ProtoReader t){
		return (TimeUnit)t.ReadInt32();
	}

	/// <summary>
	/// Each side of the pair is optional on the wire: a null Key or Value writes no field. Example:
	/// ("k", null) becomes only field 1, and (null, null) writes nothing.
	/// </summary>
	private static void Write(KeyValuePair<string, string> s, ProtoWriter t){
		if (s.Key != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Key, t);
		}
		if (s.Value != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			ProtoWriter.WriteString(s.Value, t);
		}
	}

	/// <summary>
	/// Starts from the pair passed in, so a part missing from the stream keeps its old value.
	/// Example: reading a message with only field 2 "v" into ("k", "old") gives ("k", "v"). A
	/// repeated field overwrites the earlier one, and other tags are skipped.
	/// </summary>
	private static KeyValuePair<string, string> ReadKeyValuePair(KeyValuePair<string, string> s, ProtoReader t){
		int num;
		string key = s.Key;
		string value = s.Value;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				key = t.ReadString();
				break;
			case 2:
				value = t.ReadString();
				break;
			default:
				t.SkipField();
				break;
			}
		}
		// KeyValuePair has no setters, so a new pair is built from the two locals; the caller must
		// store this result, since the pair passed in was a copy.
		return new KeyValuePair<string, string>(key, value);
	}

	/// <summary>
	/// Same optional fields as the string pair, but field 2 is a nested PackageInfo message.
	/// StartSubItem receives s.Value here, while the subtype branches of the root writers pass
	/// null.
	/// </summary>
	private static void Write(KeyValuePair<string, PackageInfo> s, ProtoWriter t){
		SubItemToken token;
		if (s.Key != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, t);
			ProtoWriter.WriteString(s.Key, t);
		}
		if (s.Value != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, t);
			token = ProtoWriter.StartSubItem(s.Value, t);
			// WritePackageInfo throws for a class derived from PackageInfo and otherwise writes
			// nothing, so field 2 is an empty sub-item.
			WritePackageInfo(s.Value, t);
			ProtoWriter.EndSubItem(token, t);
		}
	}

	/// <summary>
	/// A PackageInfo already held in the pair is handed to ReadPackageInfo and comes back as the
	/// same instance, since that reader skips every field; only a pair with a null Value gets a
	/// newly created PackageInfo.
	/// </summary>
	private static KeyValuePair<string, PackageInfo> ReadKeyValuePair(KeyValuePair<string, PackageInfo> s, ProtoReader t){
		int num;
		SubItemToken token;
		string key = s.Key;
		PackageInfo value = s.Value;
		while ((num = t.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				key = t.ReadString();
				break;
			case 2:
				// The nested reader runs between StartSubItem and EndSubItem so its loop stops at
				// the end of field 2's message.
				token = ProtoReader.StartSubItem(t);
				value = ReadPackageInfo(value, t);
				ProtoReader.EndSubItem(token, t);
				break;
			default:
				t.SkipField();
				break;
			}
		}
		// The pair is rebuilt from the locals, so the returned Value is the instance passed in or
		// the one ReadPackageInfo created.
		return new KeyValuePair<string, PackageInfo>(key, value);
	}

	/// <summary>
	/// PackageType uses the same field 1 varint layout as the other enums in this file.
	/// </summary>
	private static void WritePackageType(PackageType s, ProtoWriter t){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, t);
		ProtoWriter.WriteInt32((int)s, t);
	}

	/// <summary>
	/// Returns the number read from the stream and ignores s, like the other enum readers.
	/// </summary>
	private static PackageType ReadPackageType(PackageType s, ProtoReader t){
		return (PackageType)t.ReadInt32();
	}
}
