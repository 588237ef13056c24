public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Reads one GameData message from the reader's current position, field by field, until
	/// ReadFieldHeader reports no more fields, and returns the object that ends up holding the
	/// data. The returned reference can differ from the argument: a subtype field swaps instance
	/// for an object of that subtype, so callers must use the return value rather than the
	/// reference they passed in.
	/// </summary>
	private static global::SolvaRexData.GameData ReadGameData(global::SolvaRexData.GameData instance, ProtoBuf.ProtoReader source) {
		// Holds the tag of the field just read; each branch below compares it against one fixed
		// number, so at most one branch handles any given field.
		int fieldNumber;
		// ReadFieldHeader yields 0 once the current message or sub-item has no more fields, which
		// ends the loop. For example, a message holding only field 1 runs the body once, reads 0,
		// and falls through to the null check after the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			// Field 1 is the only plain value this method reads itself; each other recognised tag,
			// from 100 to 4100 in steps of 100, carries a nested subtype message.
			bool isId = fieldNumber == 1;
			if (isId) {
				// An ID cannot be stored without an object, and this method never constructs a
				// GameData itself. An ID that arrives while instance is still null therefore ends
				// deserialization with the library's cannot-create exception.
				if (instance == null) {
					ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::SolvaRexData.GameData));
				}
				// ReadString consumes the field's payload whether or not the value is kept, so the
				// reader stays aligned on the next field header.
				string id = source.ReadString();
				// A null result leaves any existing ID untouched. If field 1 appears more than
				// once, each non-null value overwrites the last, so the final one in the stream
				// wins.
				if (id != null) {
					instance.ID = id;
				}
			} else {
				// Field 100 brings in ConditionData. The steps in this branch are the pattern that
				// every subtype branch below repeats with its own tag, type and nested reader
				// method.
				bool isConditionData = fieldNumber == 100;
				if (isConditionData) {
					// A merge is only needed when an object already exists and is not yet a
					// ConditionData. With a null instance, the nested reader receives null. With
					// an instance that already is a ConditionData, it is read into in place.
					bool mustMerge = instance != null && !(instance is global::StarLord.Data.ConditionData);
					if (mustMerge) {
						// The replacement is created before the nested read, so that state already
						// read into the existing instance, such as an ID from field 1, can be
						// carried across into it.
						global::StarLord.Data.ConditionData conditionData = new global::StarLord.Data.ConditionData();
						// NoteObject registers the new object with the reader, so the reader's
						// object tracking points at the replacement rather than at the instance
						// about to be dropped.
						global::ProtoBuf.ProtoReader.NoteObject(conditionData, source);
						// ProtoReader.Merge moves the data of the current instance into
						// conditionData and returns that target. The cast back to GameData keeps
						// the variable's declared type while it now refers to the subtype object,
						// so the cast needs ConditionData to sit in GameData's hierarchy.
						instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, conditionData);
					}
					// StartSubItem steps into the nested message that holds the ConditionData
					// fields. The token it returns must be handed back to EndSubItem after the
					// nested read, or the reader is left inside the sub-message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// The cast relies on instance being null, already a ConditionData, or the
					// merged replacement from the step above. Assigning the result keeps whatever
					// object the nested reader returns, so later fields such as a trailing ID land
					// on it.
					instance = global::ProtobufSerializer.ReadConditionData((global::StarLord.Data.ConditionData)instance, source);
					// EndSubItem closes the nested message and returns the reader to the GameData
					// level. Without it, the next ReadFieldHeader would read ConditionData fields
					// as if they were GameData fields.
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				} else {
					// Field 200 selects BehaviourData and runs the same merge, sub-item and
					// nested-read sequence as field 100.
					bool isBehaviourData = fieldNumber == 200;
					if (isBehaviourData) {
						// Worked case: field 100 was read earlier, so instance is a ConditionData
						// that is not also a BehaviourData. A later field 200 then finds mustMerge
						// true, and the ConditionData state is merged into a fresh BehaviourData
						// before the nested read.
						bool mustMerge = instance != null && !(instance is global::StarLord.Data.BehaviourData);
						if (mustMerge) {
							global::StarLord.Data.BehaviourData behaviourData = new global::StarLord.Data.BehaviourData();
							global::ProtoBuf.ProtoReader.NoteObject(behaviourData, source);
							instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, behaviourData);
						}
						// Each branch declares its own token inside its own block, so the repeated
						// name never clashes, and a token is never carried from one branch into
						// another.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// The nested reader gets the same source, positioned just inside the
						// sub-message. It stops when that sub-message's fields run out, not at the
						// end of the outer GameData.
						instance = global::ProtobufSerializer.ReadBehaviourData((global::StarLord.Data.BehaviourData)instance, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					} else {
						// Field 300 selects BossArmData.
						bool isBossArmData = fieldNumber == 300;
						if (isBossArmData) {
							// The is-test checks the runtime type, so an instance of a class
							// derived from BossArmData also counts and is read into directly
							// without a merge.
							bool mustMerge = instance != null && !(instance is global::StarLord.Data.BossArmData);
							if (mustMerge) {
								global::StarLord.Data.BossArmData bossArmData = new global::StarLord.Data.BossArmData();
								global::ProtoBuf.ProtoReader.NoteObject(bossArmData, source);
								instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, bossArmData);
							}
							// The sub-item is entered whether or not a merge happened. The nested
							// payload is consumed exactly once per field 300, whichever object it
							// ends up filling.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							instance = global::ProtobufSerializer.ReadBossArmData((global::StarLord.Data.BossArmData)instance, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
						} else {
							// Field 400 selects EventMap, handled exactly like the Data-suffixed
							// types; only the type test and the nested reader differ.
							bool isEventMap = fieldNumber == 400;
							if (isEventMap) {
								bool mustMerge = instance != null && !(instance is global::StarLord.Data.EventMap);
								if (mustMerge) {
									global::StarLord.Data.EventMap eventMap = new global::StarLord.Data.EventMap();
									global::ProtoBuf.ProtoReader.NoteObject(eventMap, source);
									// After this assignment the previous object is no longer
									// referenced from this method. From here on, only the EventMap
									// receives data.
									instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, eventMap);
								}
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
								instance = global::ProtobufSerializer.ReadEventMap((global::StarLord.Data.EventMap)instance, source);
								ProtoBuf.ProtoReader.EndSubItem(token, source);
							} else {
								// Field 500 selects GameTutorialFlowData. Its is-test is
								// independent of the one for field 600, so the two tags never
								// share a reader.
								bool isGameTutorialFlowData = fieldNumber == 500;
								if (isGameTutorialFlowData) {
									bool mustMerge = instance != null && !(instance is global::StarLord.Data.GameTutorialFlowData);
									if (mustMerge) {
										global::StarLord.Data.GameTutorialFlowData gameTutorialFlowData = new global::StarLord.Data.GameTutorialFlowData();
										global::ProtoBuf.ProtoReader.NoteObject(gameTutorialFlowData, source);
										// For example, an existing instance holding an ID and
										// nothing else reaches this line. Merge carries that ID
										// into gameTutorialFlowData, which then replaces instance.
										instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, gameTutorialFlowData);
									}
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
									instance = global::ProtobufSerializer.ReadGameTutorialFlowData((global::StarLord.Data.GameTutorialFlowData)instance, source);
									ProtoBuf.ProtoReader.EndSubItem(token, source);
								} else {
									// Field 600 selects TutorialFlowData, which has its own nested
									// reader separate from the one for tag 500.
									bool isTutorialFlowData = fieldNumber == 600;
									if (isTutorialFlowData) {
										bool mustMerge = instance != null && !(instance is global::StarLord.Data.TutorialFlowData);
										if (mustMerge) {
											global::StarLord.Data.TutorialFlowData tutorialFlowData = new global::StarLord.Data.TutorialFlowData();
											global::ProtoBuf.ProtoReader.NoteObject(tutorialFlowData, source);
											instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, tutorialFlowData);
										}
										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
										instance = global::ProtobufSerializer.ReadTutorialFlowData((global::StarLord.Data.TutorialFlowData)instance, source);
										ProtoBuf.ProtoReader.EndSubItem(token, source);
									} else {
										// Field 700 selects TutorialData.
										bool isTutorialData = fieldNumber == 700;
										if (isTutorialData) {
											bool mustMerge = instance != null && !(instance is global::StarLord.Data.TutorialData);
											if (mustMerge) {
												global::StarLord.Data.TutorialData tutorialData = new global::StarLord.Data.TutorialData();
												global::ProtoBuf.ProtoReader.NoteObject(tutorialData, source);
												// When Merge throws, the exception leaves this
												// method with instance still holding the old object.
												// Nothing is returned for a partially merged read.
												instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, tutorialData);
											}
											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
											instance = global::ProtobufSerializer.ReadTutorialData((global::StarLord.Data.TutorialData)instance, source);
											ProtoBuf.ProtoReader.EndSubItem(token, source);
										} else {
											// Field 800 selects MissionsData.
											bool isMissionsData = fieldNumber == 800;
											if (isMissionsData) {
												// With a null instance, mustMerge is false and no
												// NoteObject call happens here. Creating the
												// MissionsData in that case is left to
												// ReadMissionsData.
												bool mustMerge = instance != null && !(instance is global::StarLord.Data.MissionsData);
												if (mustMerge) {
													global::StarLord.Data.MissionsData missionsData = new global::StarLord.Data.MissionsData();
													global::ProtoBuf.ProtoReader.NoteObject(missionsData, source);
													instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, missionsData);
												}
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
												// ReadMissionsData receives the typed reference and
												// may return a different object. Only its return
												// value is kept.
												instance = global::ProtobufSerializer.ReadMissionsData((global::StarLord.Data.MissionsData)instance, source);
												ProtoBuf.ProtoReader.EndSubItem(token, source);
											} else {
												// Field 900 selects UnitsPoolData. Tags are compared
												// for exact equality, so a value between two known
												// tags, such as 950, matches nothing and falls
												// through to the skip branch at the end of the
												// chain.
												bool isUnitsPoolData = fieldNumber == 900;
												if (isUnitsPoolData) {
													bool mustMerge = instance != null && !(instance is global::StarLord.Data.UnitsPoolData);
													if (mustMerge) {
														global::StarLord.Data.UnitsPoolData unitsPoolData = new global::StarLord.Data.UnitsPoolData();
														global::ProtoBuf.ProtoReader.NoteObject(unitsPoolData, source);
														instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, unitsPoolData);
													}
													ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
													instance = global::ProtobufSerializer.ReadUnitsPoolData((global::StarLord.Data.UnitsPoolData)instance, source);
													ProtoBuf.ProtoReader.EndSubItem(token, source);
												} else {
													// Field 1000 selects WaveData.
													bool isWaveData = fieldNumber == 1000;
													if (isWaveData) {
														// A tag repeated in the stream, for example field
														// 1000 twice, finds instance already a WaveData the
														// second time. No merge happens, and the second
														// payload is read into the same object.
														bool mustMerge = instance != null && !(instance is global::StarLord.Data.WaveData);
														if (mustMerge) {
															global::StarLord.Data.WaveData waveData = new global::StarLord.Data.WaveData();
															global::ProtoBuf.ProtoReader.NoteObject(waveData, source);
															instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, waveData);
														}
														ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
														instance = global::ProtobufSerializer.ReadWaveData((global::StarLord.Data.WaveData)instance, source);
														ProtoBuf.ProtoReader.EndSubItem(token, source);
													} else {
														// Field 1100 selects ShopCategoryData.
														bool isShopCategoryData = fieldNumber == 1100;
														if (isShopCategoryData) {
															bool mustMerge = instance != null && !(instance is global::StarLord.Data.ShopCategoryData);
															if (mustMerge) {
																global::StarLord.Data.ShopCategoryData shopCategoryData = new global::StarLord.Data.ShopCategoryData();
																global::ProtoBuf.ProtoReader.NoteObject(shopCategoryData, source);
																instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, shopCategoryData);
															}
															ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
															instance = global::ProtobufSerializer.ReadShopCategoryData((global::StarLord.Data.ShopCategoryData)instance, source);
															ProtoBuf.ProtoReader.EndSubItem(token, source);
														} else {
															// Field 1200 selects ShopItemData, whose type test
															// is separate from that of ShopCategoryData at tag
															// 1100.
															bool isShopItemData = fieldNumber == 1200;
															if (isShopItemData) {
																bool mustMerge = instance != null && !(instance is global::StarLord.Data.ShopItemData);
																if (mustMerge) {
																	global::StarLord.Data.ShopItemData shopItemData = new global::StarLord.Data.ShopItemData();
																	global::ProtoBuf.ProtoReader.NoteObject(shopItemData, source);
																	instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, shopItemData);
																}
																ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																instance = global::ProtobufSerializer.ReadShopItemData((global::StarLord.Data.ShopItemData)instance, source);
																ProtoBuf.ProtoReader.EndSubItem(token, source);
															} else {
																// Field 1300 selects SkillData.
																bool isSkillData = fieldNumber == 1300;
																if (isSkillData) {
																	bool mustMerge = instance != null && !(instance is global::StarLord.Data.SkillData);
																	if (mustMerge) {
																		global::StarLord.Data.SkillData skillData = new global::StarLord.Data.SkillData();
																		global::ProtoBuf.ProtoReader.NoteObject(skillData, source);
																		// The cast from Merge's object result to GameData
																		// succeeds only because SkillData is in GameData's
																		// hierarchy. The nested reader call below depends on
																		// the same relation.
																		instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, skillData);
																	}
																	ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																	instance = global::ProtobufSerializer.ReadSkillData((global::StarLord.Data.SkillData)instance, source);
																	ProtoBuf.ProtoReader.EndSubItem(token, source);
																} else {
																	// Field 1400 selects LevelUpTableData.
																	bool isLevelUpTableData = fieldNumber == 1400;
																	if (isLevelUpTableData) {
																		bool mustMerge = instance != null && !(instance is global::StarLord.Data.LevelUpTableData);
																		if (mustMerge) {
																			global::StarLord.Data.LevelUpTableData levelUpTableData = new global::StarLord.Data.LevelUpTableData();
																			global::ProtoBuf.ProtoReader.NoteObject(levelUpTableData, source);
																			instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, levelUpTableData);
																		}
																		ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																		instance = global::ProtobufSerializer.ReadLevelUpTableData((global::StarLord.Data.LevelUpTableData)instance, source);
																		ProtoBuf.ProtoReader.EndSubItem(token, source);
																	} else {
																		// Field 1500 selects CollectionLineData.
																		bool isCollectionLineData = fieldNumber == 1500;
																		if (isCollectionLineData) {
																			bool mustMerge = instance != null && !(instance is global::StarLord.Data.CollectionLineData);
																			if (mustMerge) {
																				global::StarLord.Data.CollectionLineData collectionLineData = new global::StarLord.Data.CollectionLineData();
																				global::ProtoBuf.ProtoReader.NoteObject(collectionLineData, source);
																				instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, collectionLineData);
																			}
																			ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																			instance = global::ProtobufSerializer.ReadCollectionLineData((global::StarLord.Data.CollectionLineData)instance, source);
																			ProtoBuf.ProtoReader.EndSubItem(token, source);
																		} else {
																			// Field 1600 selects CollectionGroupData.
																			bool isCollectionGroupData = fieldNumber == 1600;
																			if (isCollectionGroupData) {
																				bool mustMerge = instance != null && !(instance is global::StarLord.Data.CollectionGroupData);
																				if (mustMerge) {
																					global::StarLord.Data.CollectionGroupData collectionGroupData = new global::StarLord.Data.CollectionGroupData();
																					global::ProtoBuf.ProtoReader.NoteObject(collectionGroupData, source);
																					instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, collectionGroupData);
																				}
																				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																				// The same outer instance variable receives the
																				// result here as in every other branch. The loop
																				// does not track which subtype field was seen last,
																				// so a later subtype field can replace this object
																				// again.
																				instance = global::ProtobufSerializer.ReadCollectionGroupData((global::StarLord.Data.CollectionGroupData)instance, source);
																				ProtoBuf.ProtoReader.EndSubItem(token, source);
																			} else {
																				// Field 1700 selects PlanetData.
																				bool isPlanetData = fieldNumber == 1700;
																				if (isPlanetData) {
																					bool mustMerge = instance != null && !(instance is global::StarLord.Data.PlanetData);
																					if (mustMerge) {
																						global::StarLord.Data.PlanetData planetData = new global::StarLord.Data.PlanetData();
																						global::ProtoBuf.ProtoReader.NoteObject(planetData, source);
																						instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, planetData);
																					}
																					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																					instance = global::ProtobufSerializer.ReadPlanetData((global::StarLord.Data.PlanetData)instance, source);
																					ProtoBuf.ProtoReader.EndSubItem(token, source);
																				} else {
																					// Field 1800 selects SkyBoxData.
																					bool isSkyBoxData = fieldNumber == 1800;
																					if (isSkyBoxData) {
																						bool mustMerge = instance != null && !(instance is global::StarLord.Data.SkyBoxData);
																						if (mustMerge) {
																							global::StarLord.Data.SkyBoxData skyBoxData = new global::StarLord.Data.SkyBoxData();
																							global::ProtoBuf.ProtoReader.NoteObject(skyBoxData, source);
																							instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, skyBoxData);
																						}
																						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																						instance = global::ProtobufSerializer.ReadSkyBoxData((global::StarLord.Data.SkyBoxData)instance, source);
																						ProtoBuf.ProtoReader.EndSubItem(token, source);
																					} else {
																						// Field 1900 selects FxData.
																						bool isFxData = fieldNumber == 1900;
																						if (isFxData) {
																							bool mustMerge = instance != null && !(instance is global::StarLord.Data.FxData);
																							if (mustMerge) {
																								global::StarLord.Data.FxData fxData = new global::StarLord.Data.FxData();
																								global::ProtoBuf.ProtoReader.NoteObject(fxData, source);
																								instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, fxData);
																							}
																							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																							instance = global::ProtobufSerializer.ReadFxData((global::StarLord.Data.FxData)instance, source);
																							ProtoBuf.ProtoReader.EndSubItem(token, source);
																						} else {
																							// Field 2000 selects EnvironmentData.
																							bool isEnvironmentData = fieldNumber == 2000;
																							if (isEnvironmentData) {
																								bool mustMerge = instance != null && !(instance is global::StarLord.Data.EnvironmentData);
																								if (mustMerge) {
																									global::StarLord.Data.EnvironmentData environmentData = new global::StarLord.Data.EnvironmentData();
																									global::ProtoBuf.ProtoReader.NoteObject(environmentData, source);
																									instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, environmentData);
																								}
																								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																								instance = global::ProtobufSerializer.ReadEnvironmentData((global::StarLord.Data.EnvironmentData)instance, source);
																								ProtoBuf.ProtoReader.EndSubItem(token, source);
																							} else {
																								// Field 2100 selects GachaData.
																								bool isGachaData = fieldNumber == 2100;
																								if (isGachaData) {
																									bool mustMerge = instance != null && !(instance is global::StarLord.Data.GachaData);
																									if (mustMerge) {
																										global::StarLord.Data.GachaData gachaData = new global::StarLord.Data.GachaData();
																										global::ProtoBuf.ProtoReader.NoteObject(gachaData, source);
																										instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, gachaData);
																									}
																									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																									instance = global::ProtobufSerializer.ReadGachaData((global::StarLord.Data.GachaData)instance, source);
																									ProtoBuf.ProtoReader.EndSubItem(token, source);
																								} else {
																									// Field 2200 selects ProjectileData.
																									bool isProjectileData = fieldNumber == 2200;
																									if (isProjectileData) {
																										bool mustMerge = instance != null && !(instance is global::StarLord.Data.ProjectileData);
																										if (mustMerge) {
																											global::StarLord.Data.ProjectileData projectileData = new global::StarLord.Data.ProjectileData();
																											global::ProtoBuf.ProtoReader.NoteObject(projectileData, source);
																											instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, projectileData);
																										}
																										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																										instance = global::ProtobufSerializer.ReadProjectileData((global::StarLord.Data.ProjectileData)instance, source);
																										ProtoBuf.ProtoReader.EndSubItem(token, source);
																									} else {
																										// Field 2300 selects ScriptData.
																										bool isScriptData = fieldNumber == 2300;
																										if (isScriptData) {
																											bool mustMerge = instance != null && !(instance is global::StarLord.Data.ScriptData);
																											if (mustMerge) {
																												global::StarLord.Data.ScriptData scriptData = new global::StarLord.Data.ScriptData();
																												global::ProtoBuf.ProtoReader.NoteObject(scriptData, source);
																												instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, scriptData);
																											}
																											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																											instance = global::ProtobufSerializer.ReadScriptData((global::StarLord.Data.ScriptData)instance, source);
																											ProtoBuf.ProtoReader.EndSubItem(token, source);
																										} else {
																											// Field 2400 selects ElementData.
																											bool isElementData = fieldNumber == 2400;
																											if (isElementData) {
																												bool mustMerge = instance != null && !(instance is global::StarLord.Data.ElementData);
																												if (mustMerge) {
																													global::StarLord.Data.ElementData elementData = new global::StarLord.Data.ElementData();
																													global::ProtoBuf.ProtoReader.NoteObject(elementData, source);
																													instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, elementData);
																												}
																												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																												instance = global::ProtobufSerializer.ReadElementData((global::StarLord.Data.ElementData)instance, source);
																												ProtoBuf.ProtoReader.EndSubItem(token, source);
																											} else {
																												// Field 2500 selects FireInterfaceData.
																												bool isFireInterfaceData = fieldNumber == 2500;
																												if (isFireInterfaceData) {
																													bool mustMerge = instance != null && !(instance is global::StarLord.Data.FireInterfaceData);
																													if (mustMerge) {
																														global::StarLord.Data.FireInterfaceData fireInterfaceData = new global::StarLord.Data.FireInterfaceData();
																														global::ProtoBuf.ProtoReader.NoteObject(fireInterfaceData, source);
																														instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, fireInterfaceData);
																													}
																													ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																													instance = global::ProtobufSerializer.ReadFireInterfaceData((global::StarLord.Data.FireInterfaceData)instance, source);
																													ProtoBuf.ProtoReader.EndSubItem(token, source);
																												} else {
																													// Field 2600 selects PilotData. It is tested
																													// independently of PilotBossData at tag 3300.
																													bool isPilotData = fieldNumber == 2600;
																													if (isPilotData) {
																														bool mustMerge = instance != null && !(instance is global::StarLord.Data.PilotData);
																														if (mustMerge) {
																															global::StarLord.Data.PilotData pilotData = new global::StarLord.Data.PilotData();
																															global::ProtoBuf.ProtoReader.NoteObject(pilotData, source);
																															instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, pilotData);
																														}
																														ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																														instance = global::ProtobufSerializer.ReadPilotData((global::StarLord.Data.PilotData)instance, source);
																														ProtoBuf.ProtoReader.EndSubItem(token, source);
																													} else {
																														// Field 2700 selects DroneData.
																														bool isDroneData = fieldNumber == 2700;
																														if (isDroneData) {
																															bool mustMerge = instance != null && !(instance is global::StarLord.Data.DroneData);
																															if (mustMerge) {
																																global::StarLord.Data.DroneData droneData = new global::StarLord.Data.DroneData();
																																global::ProtoBuf.ProtoReader.NoteObject(droneData, source);
																																instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, droneData);
																															}
																															ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																															instance = global::ProtobufSerializer.ReadDroneData((global::StarLord.Data.DroneData)instance, source);
																															ProtoBuf.ProtoReader.EndSubItem(token, source);
																														} else {
																															// Field 2800 selects SpawnInterface. Despite the
																															// name, the code constructs it with new, so it is a
																															// concrete class handled like the others.
																															bool isSpawnInterface = fieldNumber == 2800;
																															if (isSpawnInterface) {
																																bool mustMerge = instance != null && !(instance is global::StarLord.Data.SpawnInterface);
																																if (mustMerge) {
																																	global::StarLord.Data.SpawnInterface spawnInterface = new global::StarLord.Data.SpawnInterface();
																																	global::ProtoBuf.ProtoReader.NoteObject(spawnInterface, source);
																																	instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, spawnInterface);
																																}
																																ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																instance = global::ProtobufSerializer.ReadSpawnInterface((global::StarLord.Data.SpawnInterface)instance, source);
																																ProtoBuf.ProtoReader.EndSubItem(token, source);
																															} else {
																																// Field 2900 selects ShotTypeData.
																																bool isShotTypeData = fieldNumber == 2900;
																																if (isShotTypeData) {
																																	bool mustMerge = instance != null && !(instance is global::StarLord.Data.ShotTypeData);
																																	if (mustMerge) {
																																		global::StarLord.Data.ShotTypeData shotTypeData = new global::StarLord.Data.ShotTypeData();
																																		global::ProtoBuf.ProtoReader.NoteObject(shotTypeData, source);
																																		instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, shotTypeData);
																																	}
																																	ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																	instance = global::ProtobufSerializer.ReadShotTypeData((global::StarLord.Data.ShotTypeData)instance, source);
																																	ProtoBuf.ProtoReader.EndSubItem(token, source);
																																} else {
																																	// Field 3000 selects PlanetProgressionData.
																																	bool isPlanetProgressionData = fieldNumber == 3000;
																																	if (isPlanetProgressionData) {
																																		bool mustMerge = instance != null && !(instance is global::StarLord.Data.PlanetProgressionData);
																																		if (mustMerge) {
																																			global::StarLord.Data.PlanetProgressionData planetProgressionData = new global::StarLord.Data.PlanetProgressionData();
																																			global::ProtoBuf.ProtoReader.NoteObject(planetProgressionData, source);
																																			instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, planetProgressionData);
																																		}
																																		ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																		instance = global::ProtobufSerializer.ReadPlanetProgressionData((global::StarLord.Data.PlanetProgressionData)instance, source);
																																		ProtoBuf.ProtoReader.EndSubItem(token, source);
																																	} else {
																																		// Field 3100 selects MissionPlanetData.
																																		bool isMissionPlanetData = fieldNumber == 3100;
																																		if (isMissionPlanetData) {
																																			bool mustMerge = instance != null && !(instance is global::StarLord.Data.MissionPlanetData);
																																			if (mustMerge) {
																																				global::StarLord.Data.MissionPlanetData missionPlanetData = new global::StarLord.Data.MissionPlanetData();
																																				global::ProtoBuf.ProtoReader.NoteObject(missionPlanetData, source);
																																				instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, missionPlanetData);
																																			}
																																			ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																			instance = global::ProtobufSerializer.ReadMissionPlanetData((global::StarLord.Data.MissionPlanetData)instance, source);
																																			ProtoBuf.ProtoReader.EndSubItem(token, source);
																																		} else {
																																			// Field 3200 selects MissionWaveData.
																																			bool isMissionWaveData = fieldNumber == 3200;
																																			if (isMissionWaveData) {
																																				bool mustMerge = instance != null && !(instance is global::StarLord.Data.MissionWaveData);
																																				if (mustMerge) {
																																					global::StarLord.Data.MissionWaveData missionWaveData = new global::StarLord.Data.MissionWaveData();
																																					global::ProtoBuf.ProtoReader.NoteObject(missionWaveData, source);
																																					instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, missionWaveData);
																																				}
																																				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																				instance = global::ProtobufSerializer.ReadMissionWaveData((global::StarLord.Data.MissionWaveData)instance, source);
																																				ProtoBuf.ProtoReader.EndSubItem(token, source);
																																			} else {
																																				// Field 3300 selects PilotBossData. An instance that
																																				// is a PilotData but not a PilotBossData fails the
																																				// test below and is merged into a new PilotBossData.
																																				bool isPilotBossData = fieldNumber == 3300;
																																				if (isPilotBossData) {
																																					bool mustMerge = instance != null && !(instance is global::StarLord.Data.PilotBossData);
																																					if (mustMerge) {
																																						global::StarLord.Data.PilotBossData pilotBossData = new global::StarLord.Data.PilotBossData();
																																						global::ProtoBuf.ProtoReader.NoteObject(pilotBossData, source);
																																						instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, pilotBossData);
																																					}
																																					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																					instance = global::ProtobufSerializer.ReadPilotBossData((global::StarLord.Data.PilotBossData)instance, source);
																																					ProtoBuf.ProtoReader.EndSubItem(token, source);
																																				} else {
																																					// Field 3400 selects XpTableData.
																																					bool isXpTableData = fieldNumber == 3400;
																																					if (isXpTableData) {
																																						bool mustMerge = instance != null && !(instance is global::StarLord.Data.XpTableData);
																																						if (mustMerge) {
																																							global::StarLord.Data.XpTableData xpTableData = new global::StarLord.Data.XpTableData();
																																							global::ProtoBuf.ProtoReader.NoteObject(xpTableData, source);
																																							instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, xpTableData);
																																						}
																																						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																						instance = global::ProtobufSerializer.ReadXpTableData((global::StarLord.Data.XpTableData)instance, source);
																																						ProtoBuf.ProtoReader.EndSubItem(token, source);
																																					} else {
																																						// Field 3500 selects EvoRecipeData.
																																						bool isEvoRecipeData = fieldNumber == 3500;
																																						if (isEvoRecipeData) {
																																							bool mustMerge = instance != null && !(instance is global::StarLord.Data.EvoRecipeData);
																																							if (mustMerge) {
																																								global::StarLord.Data.EvoRecipeData evoRecipeData = new global::StarLord.Data.EvoRecipeData();
																																								global::ProtoBuf.ProtoReader.NoteObject(evoRecipeData, source);
																																								instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, evoRecipeData);
																																							}
																																							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																							instance = global::ProtobufSerializer.ReadEvoRecipeData((global::StarLord.Data.EvoRecipeData)instance, source);
																																							ProtoBuf.ProtoReader.EndSubItem(token, source);
																																						} else {
																																							// Field 3600 selects JobData, the last tag in the
																																							// chain whose type comes from StarLord.Data without
																																							// type arguments.
																																							bool isJobData = fieldNumber == 3600;
																																							if (isJobData) {
																																								bool mustMerge = instance != null && !(instance is global::StarLord.Data.JobData);
																																								if (mustMerge) {
																																									global::StarLord.Data.JobData jobData = new global::StarLord.Data.JobData();
																																									global::ProtoBuf.ProtoReader.NoteObject(jobData, source);
																																									instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, jobData);
																																								}
																																								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																								instance = global::ProtobufSerializer.ReadJobData((global::StarLord.Data.JobData)instance, source);
																																								ProtoBuf.ProtoReader.EndSubItem(token, source);
																																							} else {
																																								// Field 3700 selects SoundData from the
																																								// Framework.Data namespace. It goes through the same
																																								// steps, and the casts still require it to be in
																																								// GameData's hierarchy.
																																								bool isSoundData = fieldNumber == 3700;
																																								if (isSoundData) {
																																									bool mustMerge = instance != null && !(instance is global::Framework.Data.SoundData);
																																									if (mustMerge) {
																																										global::Framework.Data.SoundData soundData = new global::Framework.Data.SoundData();
																																										global::ProtoBuf.ProtoReader.NoteObject(soundData, source);
																																										instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, soundData);
																																									}
																																									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																									instance = global::ProtobufSerializer.ReadSoundData((global::Framework.Data.SoundData)instance, source);
																																									ProtoBuf.ProtoReader.EndSubItem(token, source);
																																								} else {
																																									// Field 3800 selects the closed generic
																																									// DropTableConditionsData of RangedRewardData. The
																																									// is-test below matches that exact constructed type,
																																									// not other type arguments of the same generic.
																																									bool isRangedRewardDropConditions = fieldNumber == 3800;
																																									if (isRangedRewardDropConditions) {
																																										bool mustMerge = instance != null && !(instance is global::StarLord.Data.DropTableConditionsData<global::StarLord.Data.RangedRewardData>);
																																										if (mustMerge) {
																																											// The closed generic is created with its
																																											// parameterless constructor, just like the
																																											// non-generic subtypes.
																																											StarLord.Data.DropTableConditionsData<global::StarLord.Data.RangedRewardData> dropTableConditionsData = new global::StarLord.Data.DropTableConditionsData<global::StarLord.Data.RangedRewardData>();
																																											global::ProtoBuf.ProtoReader.NoteObject(dropTableConditionsData, source);
																																											instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, dropTableConditionsData);
																																										}
																																										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																										// The nested reader is chosen by overload resolution
																																										// on this constructed type. Changing the type
																																										// argument here, but not in the test and constructor
																																										// above, would route the data differently.
																																										instance = global::ProtobufSerializer.ReadDropTableConditionsData((StarLord.Data.DropTableConditionsData<global::StarLord.Data.RangedRewardData>)instance, source);
																																										ProtoBuf.ProtoReader.EndSubItem(token, source);
																																									} else {
																																										// Field 3900 selects DropTableData of
																																										// MissionContentGenerator. Tag 4000 uses the same
																																										// generic with MissionWaveGenerator, and each closed
																																										// type is a distinct runtime type, so the two tags
																																										// never satisfy each other's is-test.
																																										bool isMissionContentDropTable = fieldNumber == 3900;
																																										if (isMissionContentDropTable) {
																																											bool mustMerge = instance != null && !(instance is global::StarLord.Data.DropTableData<global::StarLord.Data.MissionContentGenerator>);
																																											if (mustMerge) {
																																												StarLord.Data.DropTableData<global::StarLord.Data.MissionContentGenerator> dropTableData = new global::StarLord.Data.DropTableData<global::StarLord.Data.MissionContentGenerator>();
																																												global::ProtoBuf.ProtoReader.NoteObject(dropTableData, source);
																																												instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, dropTableData);
																																											}
																																											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																											// This call and the one for tag 4000 share the name
																																											// ReadDropTableData. The argument's closed type
																																											// decides which overload runs.
																																											instance = global::ProtobufSerializer.ReadDropTableData((StarLord.Data.DropTableData<global::StarLord.Data.MissionContentGenerator>)instance, source);
																																											ProtoBuf.ProtoReader.EndSubItem(token, source);
																																										} else {
																																											// Field 4000 selects DropTableData of
																																											// MissionWaveGenerator. If instance is currently the
																																											// MissionContentGenerator variant from tag 3900,
																																											// mustMerge is true and its state moves into this
																																											// variant.
																																											bool isMissionWaveDropTable = fieldNumber == 4000;
																																											if (isMissionWaveDropTable) {
																																												bool mustMerge = instance != null && !(instance is global::StarLord.Data.DropTableData<global::StarLord.Data.MissionWaveGenerator>);
																																												if (mustMerge) {
																																													StarLord.Data.DropTableData<global::StarLord.Data.MissionWaveGenerator> dropTableData = new global::StarLord.Data.DropTableData<global::StarLord.Data.MissionWaveGenerator>();
																																													global::ProtoBuf.ProtoReader.NoteObject(dropTableData, source);
																																													instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, dropTableData);
																																												}
																																												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																												instance = global::ProtobufSerializer.ReadDropTableData((StarLord.Data.DropTableData<global::StarLord.Data.MissionWaveGenerator>)instance, source);
																																												ProtoBuf.ProtoReader.EndSubItem(token, source);
																																											} else {
																																												// Field 4100 selects LocalizedStringData from
																																												// Framework.Data, the highest tag this method
																																												// recognises.
																																												bool isLocalizedStringData = fieldNumber == 4100;
																																												if (isLocalizedStringData) {
																																													bool mustMerge = instance != null && !(instance is global::Framework.Data.LocalizedStringData);
																																													if (mustMerge) {
																																														global::Framework.Data.LocalizedStringData localizedStringData = new global::Framework.Data.LocalizedStringData();
																																														global::ProtoBuf.ProtoReader.NoteObject(localizedStringData, source);
																																														instance = (global::SolvaRexData.GameData)global::ProtoBuf.ProtoReader.Merge(source, instance, localizedStringData);
																																													}
																																													ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
																																													instance = global::ProtobufSerializer.ReadLocalizedStringData((global::Framework.Data.LocalizedStringData)instance, source);
																																													// After this, control returns to the loop header
																																													// like every other branch. Subtype fields and the ID
																																													// can arrive in any order, and each is applied to
																																													// whatever instance holds at that moment.
																																													ProtoBuf.ProtoReader.EndSubItem(token, source);
																																												} else {
																																													// A field this method does not recognise still needs
																																													// an object to belong to. With instance null, the
																																													// read fails with the cannot-create exception rather
																																													// than silently skipping.
																																													if (instance == null) {
																																														ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::SolvaRexData.GameData));
																																													}
																																													// SkipField discards the payload of the current
																																													// field whatever its wire type. Unrecognised tags
																																													// are tolerated as long as an object already exists,
																																													// and the loop continues with the next header.
																																													source.SkipField();
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Reached when the fields run out. A message with no fields, or with only skipped fields,
		// and a null argument throws here, while a non-null argument with no fields is returned
		// unchanged.
		if (instance == null) {
			ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::SolvaRexData.GameData));
		}
		// Returns the object that received the last data: the argument itself, a merged
		// replacement, or whatever a nested reader returned.
		return instance;
	}
}
