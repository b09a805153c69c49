namespace N0 {
	using System;
	using System.Xml.Xsl;
	using System.Xml.Xsl.Runtime;
	using System.Xml;
	using System.Xml.XPath;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
	public static partial class m812htmlv25 {
		
		private static void aui(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator), navigator2 = default(System.Xml.XPath.XPathNavigator), navigator3 = default(System.Xml.XPath.XPathNavigator), navigator4 = default(System.Xml.XPath.XPathNavigator), navigator5 = default(System.Xml.XPath.XPathNavigator), navigator6 = default(System.Xml.XPath.XPathNavigator), navigator7 = default(System.Xml.XPath.XPathNavigator), navigator8 = default(System.Xml.XPath.XPathNavigator), navigator9 = default(System.Xml.XPath.XPathNavigator), navigator10 = default(System.Xml.XPath.XPathNavigator), navigator11 = default(System.Xml.XPath.XPathNavigator), navigator12 = default(System.Xml.XPath.XPathNavigator), navigator13 = default(System.Xml.XPath.XPathNavigator), navigator14 = default(System.Xml.XPath.XPathNavigator), navigator15 = default(System.Xml.XPath.XPathNavigator), navigator16 = default(System.Xml.XPath.XPathNavigator), navigator17 = default(System.Xml.XPath.XPathNavigator), navigator18 = default(System.Xml.XPath.XPathNavigator), navigator19 = default(System.Xml.XPath.XPathNavigator), navigator20 = default(System.Xml.XPath.XPathNavigator), navigator21 = default(System.Xml.XPath.XPathNavigator), navigator22 = default(System.Xml.XPath.XPathNavigator), navigator23 = default(System.Xml.XPath.XPathNavigator), navigator24 = default(System.Xml.XPath.XPathNavigator);
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			navigator1 = SyncToNavigator(navigator1, n);
			if ((navigator1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator1.Value, "-20"))) {
			}
			else {
				navigator2 = SyncToNavigator(navigator2, n);
				if ((navigator2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator2.Value, "-22"))) {
				}
				else {
					navigator3 = SyncToNavigator(navigator3, n);
					if ((navigator3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator3.Value, "-26"))) {
					}
					else {
						navigator4 = SyncToNavigator(navigator4, n);
						if ((navigator4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator4.Value, "-27"))) {
						}
						else {
							navigator5 = SyncToNavigator(navigator5, n);
							if ((navigator5.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator5.Value, "-40"))) {
							}
							else {
								navigator6 = SyncToNavigator(navigator6, n);
								if ((navigator6.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator6.Value, "-50"))) {
								}
								else {
									navigator7 = SyncToNavigator(navigator7, n);
									if ((navigator7.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator7.Value, "-51"))) {
									}
									else {
										navigator8 = SyncToNavigator(navigator8, n);
										if ((navigator8.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator8.Value, "-11"))) {
										}
										else {
											navigator9 = SyncToNavigator(navigator9, n);
											if ((navigator9.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator9.Value, "-70"))) {
											}
											else {
												navigator10 = SyncToNavigator(navigator10, n);
												if ((navigator10.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator10.Value, "-62"))) {
												}
												else {
													navigator11 = SyncToNavigator(navigator11, n);
													if ((navigator11.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator11.Value, "-52"))) {
													}
													else {
														navigator12 = SyncToNavigator(navigator12, n);
														if ((navigator12.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator12.Value, "-71"))) {
														}
														else {
															navigator13 = SyncToNavigator(navigator13, n);
															if ((navigator13.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator13.Value, "-73"))) {
															}
															else {
																navigator14 = SyncToNavigator(navigator14, n);
																if ((navigator14.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator14.Value, "-74"))) {
																}
																else {
																	navigator15 = SyncToNavigator(navigator15, n);
																	if ((navigator15.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator15.Value, "-72"))) {
																	}
																	else {
																		navigator16 = SyncToNavigator(navigator16, n);
																		if ((navigator16.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator16.Value, "-90"))) {
																		}
																		else {
																			navigator17 = SyncToNavigator(navigator17, n);
																			if ((navigator17.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator17.Value, "-61"))) {
																			}
																			else {
																				navigator18 = SyncToNavigator(navigator18, n);
																				if ((navigator18.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator18.Value, "-54"))) {
																				}
																				else {
																					navigator19 = SyncToNavigator(navigator19, n);
																					if ((navigator19.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator19.Value, "-53"))) {
																					}
																					else {
																						navigator20 = SyncToNavigator(navigator20, n);
																						if ((navigator20.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator20.Value, "-91"))) {
																						}
																						else {
																							navigator21 = SyncToNavigator(navigator21, n);
																							if ((navigator21.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator21.Value, "-98"))) {
																							}
																							else {
																								navigator22 = SyncToNavigator(navigator22, n);
																								if ((navigator22.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator22.Value, "-81"))) {
																								}
																								else {
																									navigator23 = SyncToNavigator(navigator23, n);
																									if ((navigator23.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator23.Value, "-97"))) {
																									}
																									else {
																										navigator24 = SyncToNavigator(navigator24, n);
																										if ((navigator24.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator24.Value, "-75"))) {
																										}
																										else {
																											auf(m, n);
																											return;
																										}
																										output.WriteString("Opioidindusert forstoppelse hos pasienter som kun kan oppnå tilstrekkelig"+
																												" effekt av opioidreseptorantagonist");
																										return;
																									}
																									output.WriteString("Ind. refusjon §2 (vedtak før 3.3.2008)");
																									return;
																								}
																								output.WriteString("Bivirkninger ved tuberkulosebehandling");
																								return;
																							}
																							output.WriteString("Ind. refusjon §10a (vedtak før 3.3.2008)");
																							return;
																						}
																						output.WriteString("Oppløsnings-/fortynningsvæsker og tilleggslegemidler");
																						return;
																					}
																					output.WriteString("Kvalme, forstoppelse eller diaré ved kreftsykdom");
																					return;
																				}
																				output.WriteString("Risiko for tilbakefall av ondartet kreftsykdom");
																				return;
																			}
																			output.WriteString("Forebygging av legemiddelinduserte mage- og duodenalsår hos risikopasie"+
																					"nter");
																			return;
																		}
																		output.WriteString("Palliativ behandling i livets sluttfase");
																		return;
																	}
																	output.WriteString("Behandlingskrevende psykotiske eller psykosenære symptomer ved psykisk"+
																			" lidelse");
																	return;
																}
																output.WriteString("Behandlingskrevende angstsymptomer ved psykisk lidelse");
																return;
															}
															output.WriteString("Behandlingskrevende forstyrrelse i stemningsleie ved psykisk lidelse");
															return;
														}
														output.WriteString("Kroniske, sterke smerter");
														return;
													}
													output.WriteString("Palliativ behandling for svulst med metastaser");
													return;
												}
												output.WriteString("Forebygging av kortikosteroidindusert osteoporose");
												return;
											}
											output.WriteString("Betydelige atferdsproblemer som krever behandling");
											return;
										}
										output.WriteString("Antikoagulasjon - teknisk bruk");
										return;
									}
									output.WriteString("Organtransplantasjon");
									return;
								}
								output.WriteString("Ondartet kreftsykdom");
								return;
							}
							output.WriteString("Behandlingskrevende tørre øyne");
							return;
						}
						output.WriteString("Betydelig forhøyet risiko for å utvikle aterosklerotisk sykdom (primærpr"+
								"evensjon)");
						return;
					}
					output.WriteString("Etablert aterosklerotisk sykdom (sekundærprevensjon)");
					return;
				}
				output.WriteString("Sekundærprofylakse etter hjerteinfarkt");
				return;
			}
			output.WriteString("Tromboseprofylakse ved kirurgi");
		}
		
		private static void auj(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			aue(m, n, 7435d);
		}
		
		private static void auk(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator), navigator2 = default(System.Xml.XPath.XPathNavigator), navigator3 = default(System.Xml.XPath.XPathNavigator), navigator4 = default(System.Xml.XPath.XPathNavigator), navigator5 = default(System.Xml.XPath.XPathNavigator), navigator6 = default(System.Xml.XPath.XPathNavigator), navigator7 = default(System.Xml.XPath.XPathNavigator), navigator8 = default(System.Xml.XPath.XPathNavigator), navigator9 = default(System.Xml.XPath.XPathNavigator), navigator10 = default(System.Xml.XPath.XPathNavigator), navigator11 = default(System.Xml.XPath.XPathNavigator), navigator12 = default(System.Xml.XPath.XPathNavigator), navigator13 = default(System.Xml.XPath.XPathNavigator), navigator14 = default(System.Xml.XPath.XPathNavigator), navigator15 = default(System.Xml.XPath.XPathNavigator), navigator16 = default(System.Xml.XPath.XPathNavigator), navigator17 = default(System.Xml.XPath.XPathNavigator), navigator18 = default(System.Xml.XPath.XPathNavigator), navigator19 = default(System.Xml.XPath.XPathNavigator), navigator20 = default(System.Xml.XPath.XPathNavigator), navigator21 = default(System.Xml.XPath.XPathNavigator), navigator22 = default(System.Xml.XPath.XPathNavigator), navigator23 = default(System.Xml.XPath.XPathNavigator), navigator24 = default(System.Xml.XPath.XPathNavigator), navigator25 = default(System.Xml.XPath.XPathNavigator), navigator26 = default(System.Xml.XPath.XPathNavigator), navigator27 = default(System.Xml.XPath.XPathNavigator), navigator28 = default(System.Xml.XPath.XPathNavigator), navigator29 = default(System.Xml.XPath.XPathNavigator), navigator30 = default(System.Xml.XPath.XPathNavigator), navigator31 = default(System.Xml.XPath.XPathNavigator), navigator32 = default(System.Xml.XPath.XPathNavigator), navigator33 = default(System.Xml.XPath.XPathNavigator), navigator34 = default(System.Xml.XPath.XPathNavigator), navigator35 = default(System.Xml.XPath.XPathNavigator), navigator36 = default(System.Xml.XPath.XPathNavigator), navigator37 = default(System.Xml.XPath.XPathNavigator), navigator38 = default(System.Xml.XPath.XPathNavigator), navigator39 = default(System.Xml.XPath.XPathNavigator), navigator40 = default(System.Xml.XPath.XPathNavigator), navigator41 = default(System.Xml.XPath.XPathNavigator), navigator42 = default(System.Xml.XPath.XPathNavigator), navigator43 = default(System.Xml.XPath.XPathNavigator), navigator44 = default(System.Xml.XPath.XPathNavigator);
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			navigator1 = SyncToNavigator(navigator1, n);
			if ((navigator1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator1.Value, "21"))) {
			}
			else {
				navigator2 = SyncToNavigator(navigator2, n);
				if ((navigator2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator2.Value, "15"))) {
				}
				else {
					navigator3 = SyncToNavigator(navigator3, n);
					if ((navigator3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator3.Value, "16"))) {
					}
					else {
						navigator4 = SyncToNavigator(navigator4, n);
						if ((navigator4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator4.Value, "17"))) {
						}
						else {
							navigator5 = SyncToNavigator(navigator5, n);
							if ((navigator5.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator5.Value, "18"))) {
							}
							else {
								navigator6 = SyncToNavigator(navigator6, n);
								if ((navigator6.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator6.Value, "14"))) {
								}
								else {
									navigator7 = SyncToNavigator(navigator7, n);
									if ((navigator7.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator7.Value, "20"))) {
									}
									else {
										navigator8 = SyncToNavigator(navigator8, n);
										if ((navigator8.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator8.Value, "8"))) {
										}
										else {
											navigator9 = SyncToNavigator(navigator9, n);
											if ((navigator9.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator9.Value, "60"))) {
											}
											else {
												navigator10 = SyncToNavigator(navigator10, n);
												if ((navigator10.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator10.Value, "64"))) {
												}
												else {
													navigator11 = SyncToNavigator(navigator11, n);
													if ((navigator11.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator11.Value, "19"))) {
													}
													else {
														navigator12 = SyncToNavigator(navigator12, n);
														if ((navigator12.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator12.Value, "13"))) {
														}
														else {
															navigator13 = SyncToNavigator(navigator13, n);
															if ((navigator13.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator13.Value, "12"))) {
															}
															else {
																navigator14 = SyncToNavigator(navigator14, n);
																if ((navigator14.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator14.Value, "9"))) {
																}
																else {
																	navigator15 = SyncToNavigator(navigator15, n);
																	if ((navigator15.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator15.Value, "7"))) {
																	}
																	else {
																		navigator16 = SyncToNavigator(navigator16, n);
																		if ((navigator16.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator16.Value, "6"))) {
																		}
																		else {
																			navigator17 = SyncToNavigator(navigator17, n);
																			if ((navigator17.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator17.Value, "4"))) {
																			}
																			else {
																				navigator18 = SyncToNavigator(navigator18, n);
																				if ((navigator18.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator18.Value, "3"))) {
																				}
																				else {
																					navigator19 = SyncToNavigator(navigator19, n);
																					if ((navigator19.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator19.Value, "1"))) {
																					}
																					else {
																						navigator20 = SyncToNavigator(navigator20, n);
																						if ((navigator20.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator20.Value, "0"))) {
																						}
																						else {
																							navigator21 = SyncToNavigator(navigator21, n);
																							if ((navigator21.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator21.Value, "65"))) {
																							}
																							else {
																								navigator22 = SyncToNavigator(navigator22, n);
																								if ((navigator22.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator22.Value, "11"))) {
																								}
																								else {
																									navigator23 = SyncToNavigator(navigator23, n);
																									if ((navigator23.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator23.Value, "69"))) {
																									}
																									else {
																										navigator24 = SyncToNavigator(navigator24, n);
																										if ((navigator24.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator24.Value, "67"))) {
																										}
																										else {
																											navigator25 = SyncToNavigator(navigator25, n);
																											if ((navigator25.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator25.Value, "76"))) {
																											}
																											else {
																												navigator26 = SyncToNavigator(navigator26, n);
																												if ((navigator26.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator26.Value, "77"))) {
																												}
																												else {
																													navigator27 = SyncToNavigator(navigator27, n);
																													if ((navigator27.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator27.Value, "75"))) {
																													}
																													else {
																														navigator28 = SyncToNavigator(navigator28, n);
																														if ((navigator28.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator28.Value, "72"))) {
																														}
																														else {
																															navigator29 = SyncToNavigator(navigator29, n);
																															if ((navigator29.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator29.Value, "70"))) {
																															}
																															else {
																																navigator30 = SyncToNavigator(navigator30, n);
																																if ((navigator30.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator30.Value, "68"))) {
																																}
																																else {
																																	navigator31 = SyncToNavigator(navigator31, n);
																																	if ((navigator31.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator31.Value, "66"))) {
																																	}
																																	else {
																																		navigator32 = SyncToNavigator(navigator32, n);
																																		if ((navigator32.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator32.Value, "71"))) {
																																		}
																																		else {
																																			navigator33 = SyncToNavigator(navigator33, n);
																																			if ((navigator33.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator33.Value, "74"))) {
																																			}
																																			else {
																																				navigator34 = SyncToNavigator(navigator34, n);
																																				if ((navigator34.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator34.Value, "78"))) {
																																				}
																																				else {
																																					navigator35 = SyncToNavigator(navigator35, n);
																																					if ((navigator35.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator35.Value, "79"))) {
																																					}
																																					else {
																																						navigator36 = SyncToNavigator(navigator36, n);
																																						if ((navigator36.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator36.Value, "80"))) {
																																						}
																																						else {
																																							navigator37 = SyncToNavigator(navigator37, n);
																																							if ((navigator37.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator37.Value, "81"))) {
																																							}
																																							else {
																																								navigator38 = SyncToNavigator(navigator38, n);
																																								if ((navigator38.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator38.Value, "82"))) {
																																								}
																																								else {
																																									navigator39 = SyncToNavigator(navigator39, n);
																																									if ((navigator39.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator39.Value, "84"))) {
																																									}
																																									else {
																																										navigator40 = SyncToNavigator(navigator40, n);
																																										if ((navigator40.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator40.Value, "86"))) {
																																										}
																																										else {
																																											navigator41 = SyncToNavigator(navigator41, n);
																																											if ((navigator41.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator41.Value, "85"))) {
																																											}
																																											else {
																																												navigator42 = SyncToNavigator(navigator42, n);
																																												if ((navigator42.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator42.Value, "83"))) {
																																												}
																																												else {
																																													navigator43 = SyncToNavigator(navigator43, n);
																																													if ((navigator43.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator43.Value, "87"))) {
																																													}
																																													else {
																																														navigator44 = SyncToNavigator(navigator44, n);
																																														if ((navigator44.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator44.Value, "88"))) {
																																														}
																																														else {
																																															auf(m, n);
																																															return;
																																														}
																																														output.WriteStringUnchecked("IU");
																																														return;
																																													}
																																													output.WriteStringUnchecked("dosetrinn");
																																													return;
																																												}
																																												output.WriteStringUnchecked("sublingvalfilm");
																																												return;
																																											}
																																											output.WriteStringUnchecked("pute");
																																											return;
																																										}
																																										output.WriteStringUnchecked("orale morfinekvivalenter");
																																										return;
																																									}
																																									output.WriteStringUnchecked("bukkaltablett");
																																									return;
																																								}
																																								output.WriteStringUnchecked("KIU");
																																								return;
																																							}
																																							output.WriteStringUnchecked("hgl");
																																							return;
																																						}
																																						output.WriteStringUnchecked("penn");
																																						return;
																																					}
																																					output.WriteStringUnchecked("E");
																																					return;
																																				}
																																				output.WriteStringUnchecked("tråd");
																																				return;
																																			}
																																			output.WriteStringUnchecked("mikrog");
																																			return;
																																		}
																																		output.WriteStringUnchecked("bukkalfilm");
																																		return;
																																	}
																																	output.WriteStringUnchecked("pipette");
																																	return;
																																}
																																output.WriteStringUnchecked("spray");
																																return;
																															}
																															output.WriteStringUnchecked("mg");
																															return;
																														}
																														output.WriteStringUnchecked("øyelamell");
																														return;
																													}
																													output.WriteStringUnchecked("innlegg");
																													return;
																												}
																												output.WriteStringUnchecked("kompress");
																												return;
																											}
																											output.WriteStringUnchecked("implantat");
																											return;
																										}
																										output.WriteStringUnchecked("pumpetrykk");
																										return;
																									}
																									output.WriteStringUnchecked("instillasjon");
																									return;
																								}
																								output.WriteStringUnchecked("sprøyte");
																								return;
																							}
																							output.WriteStringUnchecked("tyggegummi");
																							return;
																						}
																						output.WriteStringUnchecked("(Ingen)");
																						return;
																					}
																					output.WriteStringUnchecked("ampulle");
																					return;
																				}
																				output.WriteStringUnchecked("dråpe");
																				return;
																			}
																			output.WriteStringUnchecked("dusj");
																			return;
																		}
																		output.WriteStringUnchecked("kapsel");
																		return;
																	}
																	output.WriteStringUnchecked("klyster");
																	return;
																}
																output.WriteStringUnchecked("pose");
																return;
															}
															output.WriteStringUnchecked("stikkpille");
															return;
														}
														output.WriteStringUnchecked("tablett");
														return;
													}
													output.WriteStringUnchecked("dose");
													return;
												}
												output.WriteStringUnchecked("g");
												return;
											}
											output.WriteStringUnchecked("vaginalring");
											return;
										}
										output.WriteStringUnchecked("ml");
										return;
									}
									output.WriteStringUnchecked("vagitorie");
									return;
								}
								output.WriteStringUnchecked("tampong");
								return;
							}
							output.WriteStringUnchecked("tyggetablett");
							return;
						}
						output.WriteStringUnchecked("IE");
						return;
					}
					output.WriteStringUnchecked("plaster");
					return;
				}
				output.WriteStringUnchecked("kule");
				return;
			}
			output.WriteStringUnchecked("vaginaltablett");
		}
		
		private static void aul(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator), navigator2 = default(System.Xml.XPath.XPathNavigator), navigator3 = default(System.Xml.XPath.XPathNavigator), navigator4 = default(System.Xml.XPath.XPathNavigator);
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			navigator1 = SyncToNavigator(navigator1, n);
			if ((navigator1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator1.Value, "9"))) {
			}
			else {
				navigator2 = SyncToNavigator(navigator2, n);
				if ((navigator2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator2.Value, "3"))) {
				}
				else {
					navigator3 = SyncToNavigator(navigator3, n);
					if ((navigator3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator3.Value, "2"))) {
					}
					else {
						navigator4 = SyncToNavigator(navigator4, n);
						if ((navigator4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && String.Equals(navigator4.Value, "1"))) {
						}
						else {
							auf(m, n);
							return;
						}
						output.WriteStringUnchecked("Vekt");
						return;
					}
					output.WriteStringUnchecked("Alder");
					return;
				}
				output.WriteStringUnchecked("Kroppsoverflate");
				return;
			}
			output.WriteStringUnchecked("Annet");
		}
		
		private static void aum(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			System.Xml.Xsl.Runtime.ElementContentIterator iterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			iterator.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
			while (iterator.MoveNext()) {
				bdl(m, iterator.Current);
			}
		}
		
		private static void aun(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			System.Xml.Xsl.Runtime.ElementContentIterator iterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			iterator.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
			while (iterator.MoveNext()) {
				bdl(m, iterator.Current);
			}
		}
		
		private static void auo(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
			System.Xml.Xsl.Runtime.ElementContentIterator iterator1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			iterator1.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
			while (iterator1.MoveNext()) {
				bdl(m, iterator1.Current);
			}
			System.Xml.Xsl.Runtime.ElementContentIterator iterator2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			iterator2.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
			while (iterator2.MoveNext()) {
				bdl(m, iterator2.Current);
			}
			System.Xml.Xsl.Runtime.ElementContentIterator iterator3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			iterator3.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
			while (iterator3.MoveNext()) {
				bdl(m, iterator3.Current);
			}
			System.Xml.Xsl.Runtime.ElementContentIterator iterator4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			iterator4.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
			while (iterator4.MoveNext()) {
				bdl(m, iterator4.Current);
			}
		}
	}
}
