/*
 * Reads an XML validation report into a flat list of Err records, then compares those records
 * against errors found elsewhere and writes the differences as text. Parse first finds the section
 * marked by a metadata-style Title attribute. It then treats each following root element as an
 * error group, each child as a named error, and each grandchild as one finding. GetObjData, GetId,
 * ParseLat and ParseLon turn a finding's object references into ObjData records, with optional
 * coordinates. The two Compare overloads match findings in both directions, using equal with its
 * helpers or Err.IsSame. Errs and RealErrorCount are filled only while the object is being
 * constructed.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using Group = S57Lib.Errors.Group;

namespace S57Lib.Test
{
	/// <summary>
	/// Парсер ошибок Пакета Качества Данных в формате vld.
	/// </summary>
	public class VldParser
	{
		/// <summary>
		/// Maps an error name to the first number after the colon in its title. An entry is stored
		/// only when at least two numbers appear there, and a repeated name overwrites the earlier
		/// count.
		/// </summary>
		public Dictionary<string, int> RealErrorCount = new Dictionary<string, int>();

		/// <summary>
		/// Holds one entry per finding, in document order, with every group flattened together.
		/// </summary>
		public readonly List<Err> Errs = new List<Err>();


		public VldParser(string fileName)
		{
			// XDocument.Load reads the whole stream before Parse runs, so disposing the reader
			// when the constructor ends does not affect the parsed data.
			using var reader = new System.IO.StreamReader(fileName, System.Text.Encoding.UTF8);

			var xdoc = XDocument.Load(reader);

			Parse(xdoc);
		}

		public VldParser(XDocument xdoc)
		{
			Parse(xdoc);
		}

		private void Parse(XDocument xdoc)
		{
			string? group = null;

			// First pass: the last matching title wins, because each later match overwrites group.
			// If no title matches, the second pass is skipped and Errs stays empty.
			foreach (var parRoot in xdoc.Root.Elements())
			{
				// FirstAttribute is null on an element with no attributes, so such a root child
				// makes this line throw NullReferenceException.
				if (parRoot.FirstAttribute.Name == "Title")
				{
					if (parRoot.FirstAttribute.Value == "Dataset Metadata" || parRoot.FirstAttribute.Value == "Validation Parameters" || parRoot.FirstAttribute.Value == "Exchange Set Metadata")
					{
						group = parRoot.FirstAttribute.Value;
					}
				}
			}

			bool senseTitle = false;

			if (group != null)
			{
				// Elements before the matched title are ignored, and the title element itself only
				// sets the flag. Every later element is read as an error group, whatever its own
				// title says.
				foreach (var parRoot in xdoc.Root.Elements())
				{
					if (!senseTitle && parRoot.FirstAttribute.Name == "Title" && parRoot.FirstAttribute.Value == group)
					{
						senseTitle = true;
					}
					else if (senseTitle)
					{
						// A group title that contains none of the three phrases is filed under
						// Dataset_Entries.
						Group errGroup = Group.Dataset_Entries;
						string str = parRoot.FirstAttribute.Value;

						if (str.Contains("Dataset Entries"))
						{
							errGroup = Group.Dataset_Entries;
						}
						else if (str.Contains("Feature and Geometry Entries"))
						{
							errGroup = Group.Feature_and_Geometry_Entries;
						}
						else if (str.Contains("SCAMIN Policy Feature Entries"))
						{
							errGroup = Group.SCAMIN_Policy_Feature_Entries;
						}

						foreach (var legacy in parRoot.Elements())
						{
							// The child's first attribute must hold exactly one colon, as in
							// "Name: count". Any other shape returns null and aborts the whole
							// parse.
							var errName = GetErrorName(legacy.FirstAttribute.Value);

							if (errName == null)
							{
								throw new NotImplementedException();
							}

							// Example: "Foo: 3 of 5" yields the matches 3 and 5, so
							// RealErrorCount["Foo"] becomes 3. "Foo: 3" yields one match and
							// stores nothing.
							var numObjectOriginal = legacy.FirstAttribute.Value.Split(":")[1];

							Regex regex = new Regex(@"\d+");
							MatchCollection matches = regex.Matches(numObjectOriginal);
							if (matches.Count > 1)
							{
								RealErrorCount[errName] = int.Parse(matches[0].Value);
							}

							foreach (var parLegacy in legacy.Elements())
							{
								// A finding without a Severity attribute throws
								// NullReferenceException here. An unrecognised severity value
								// keeps the default category C.
								var errSeverity = parLegacy.Attribute("Severity").Value;

								Cat cat = Cat.C;

								switch (errSeverity)
								{
									case "warning":
										cat = Cat.W;
										break;
									case "error":
										cat = Cat.E;
										break;
									case "critical":
										cat = Cat.C;
										break;
								}

								Err item = new Err()
								{
									Name = errName,
									Cat = cat,
									Group = errGroup
								};



								var errCategory = parLegacy.Element("Category").Value;

								// Category text not listed below falls back to Attribute, while a
								// missing Category element throws.
								S57Lib.Errors.Category groupLevel = S57Lib.Errors.Category.Attribute;

								switch (errCategory)
								{
									case "Skin":
										groupLevel = S57Lib.Errors.Category.Skin;

										break;
									case "Topology":
										groupLevel = S57Lib.Errors.Category.Topology;

										break;
									case "Attribute":
										groupLevel = S57Lib.Errors.Category.Attribute;

										break;
									case "Aids To Navigation":
										groupLevel = S57Lib.Errors.Category.AidsToNavigation;

										break;
									case "Data Model":
										groupLevel = S57Lib.Errors.Category.DataModel;

										break;
									case "Bathymetry":
										groupLevel = S57Lib.Errors.Category.Bathymetry;

										break;
									case "Metadata":
										groupLevel = S57Lib.Errors.Category.Metadata;

										break;
									case "Exchange Set":
										groupLevel = S57Lib.Errors.Category.ExchangeSet;

										break;
									case "Relationship":
										groupLevel = S57Lib.Errors.Category.Relationship;

										break;
									case "Redundancy":
										groupLevel = S57Lib.Errors.Category.Redundancy;

										break;
									case "SCAMIN Policy":
										groupLevel = S57Lib.Errors.Category.SCAMINPolicy;

										break;
									default:
										break;
								}

								item.Category = groupLevel;



								// References are joined with newlines in document order. A finding
								// with none gets an empty string, which still acts as a key for
								// GetUniqueRef and Compare.
								IEnumerable<XElement> refs = parLegacy.Elements("Reference");
								string refStr = string.Empty;

								foreach (var refs1 in refs)
								{
									if (refStr == string.Empty)
									{
										refStr = refs1.Value;
									}
									else
									{
										refStr = refStr + "\n" + refs1.Value;
									}
								}

								item.Ref = refStr;

								item.Message = parLegacy.Element("Message").Value;

								// ObjName is optional. When present, its EncObject becomes the
								// finding's primary object.
								var objectName = parLegacy.Element("ObjName");
								if (objectName != null)
								{
									var objectData = GetObjData(objectName);

									if (item.Obj != null)
									{
										throw new NotImplementedException();
									}

									item.Obj = (Obj)objectData;
								}

								// Each child of every RelatedObject element becomes a related
								// object. Related stays null when there are none, and equal treats
								// null as "no related objects".
								foreach (var itemParlegacy in parLegacy.Elements("RelatedObject"))
								{
									foreach (var relatedObjects in itemParlegacy.Elements())
									{
										var objectRelated = GetObjData(relatedObjects);

										if (item.Related == null)
										{
											item.Related = new List<Obj>();
										}

										item.Related.Add((Obj)objectRelated);
									}
								}

								Errs.Add(item);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the trimmed text before the single colon, so " Foo : 3" gives "Foo". Zero or
		/// several colons give null.
		/// </summary>
		string GetErrorName(string str)
		{
			string[] strs = str.Split(":");

			if (strs.Length != 2)
			{
				return null;
			}

			return strs[0].Trim();
		}

		/// <summary>
		/// An ObjName or related element without an EncObject child throws. Enum.TryParse accepts
		/// RCNM member names and also numeric strings.
		/// </summary>
		ObjData GetObjData(XElement obj)
		{
			var encObject = obj.Element("EncObject");

			if (encObject == null)
			{
				throw new NotImplementedException();
			}

			RCNM rcnm = default;

			var objType = encObject.Element("EncObjType").Value;

			if (!Enum.TryParse(objType, out rcnm))
			{
				int rcnmInt;

				if (!int.TryParse(objType, out rcnmInt))
				{
					rcnm = (RCNM)rcnmInt;
				}
				else
				{
					throw new NotImplementedException();
				}
			}

			var className = string.Empty;

			// The class token is read from the outer element, not from EncObject. When it is
			// missing the class stays empty, and the comparers treat an empty class as a vector
			// record.
			var encClass = obj.Element("S57ClassToken");
			if (encClass != null)
			{
				className = encClass.Value;
			}

			uint id;
			uint? num;

			// Throws if EncObjId is absent; see GetId for the accepted formats.
			GetId(encObject.Element("EncObjId").Value, out id, out num);



			var lat = obj.Element("PosLat");
			var lon = obj.Element("PosLon");

			// A coordinate is attached only when both PosLat and PosLon exist, and a malformed
			// value in either one throws. X holds longitude and Y holds latitude.
			if (lat != null && lon != null)
			{
				double valueLat;
				double valueLon;

				if (ParseLat(lat.Value, out valueLat))
				{
					if (ParseLon(lon.Value, out valueLon))
					{
						return new ObjData()
						{
							RCNM = rcnm,
							RCID = id,
							Num = num,
							ClassName = className,
							Coordinate = new Coordinate()
							{
								X = valueLon,
								Y = valueLat
							}
						};
					}
					else
					{
						throw new NotImplementedException();
					}
				}
				else
				{
					throw new NotImplementedException();
				}
			}
			else
			{
				return new ObjData()
				{
					RCNM = rcnm,
					RCID = id,
					Num = num,
					ClassName = className,
				};
			}
		}

		/// <summary>
		/// "123" gives id 123 and num null; "123&lt;4&gt;" gives id 123 and num 4. Any other format
		/// throws, as does a value too large for uint.
		/// </summary>
		void GetId(string str, out uint id, out uint? num)
		{
			Regex regexId = new Regex(@"^\d+$");
			Regex regexIdNum = new Regex(@"^\d+<\d+>$");

			if (regexId.IsMatch(str))
			{
				if (!uint.TryParse(str, out id))
				{
					throw new NotImplementedException();
				}

				num = null;
				return;
			}

			if (regexIdNum.IsMatch(str))
			{
				Regex regexDigits = new Regex(@"\d+");
				MatchCollection matches = regexDigits.Matches(str);

				if (!uint.TryParse(matches[0].Value, out id))
				{
					throw new NotImplementedException();
				}

				uint numValue;
				if (!uint.TryParse(matches[1].Value, out numValue))
				{
					throw new NotImplementedException();
				}

				num = numValue;
				return;
			}

			throw new NotImplementedException();
		}



		/// <summary>
		/// Returns each distinct Ref value once, in order of first appearance.
		/// </summary>
		public List<string> GetUniqueRef()
		{
			return Errs.GroupBy(e => e.Ref).Select(g => g.Key.ToString()).ToList();
		}



		/// <summary>
		/// A report finding matches an Error when Ref, Message and Name equal the XML reference,
		/// message and title, the primary objects agree, and the related objects cover each other
		/// in both directions. checkCoordinate switches to comparers that also require coordinates
		/// within tolerance.
		/// </summary>
		bool equal(Error error, Err err, bool checkCoordinate = false)
		{
			Func<Obj, FRID, bool> objEqualFRID;
			Func<Obj, VRID, bool> objEqualVRID;

			if (checkCoordinate)
			{
				objEqualFRID = ObjEqualFRIDCoordinate;
				objEqualVRID = ObjEqualVRIDСoordinate;
			}
			else
			{
				objEqualFRID = ObjEqualFRIDNoCoordinate;
				objEqualVRID = ObjEqualVRIDNoCoordinate;
			}

			if (err.Ref != error.XmlReference)
			{
				return false;
			}

			if (err.Message != error.XmlMessage)
			{
				return false;
			}

			if (err.Name != error.Title)
			{
				return false;
			}

			// With a primary object present, the Error must carry exactly one of S57Object, FRID
			// or VRID, otherwise there is no match. Without one, the Error must carry none of
			// them.
			if (err.Obj != null)
			{
				if (error.S57Object != null && error.FRID == null && error.VRID == null)
				{
					if (!ObjEqualS57Object(err.Obj, error.S57Object))
					{
						return false;
					}
				}
				else if (error.S57Object == null && error.FRID != null && error.VRID == null)
				{
					if (!objEqualFRID(err.Obj, error.FRID))
					{
						return false;
					}
				}
				else if (error.S57Object == null && error.FRID == null && error.VRID != null)
				{
					if (!objEqualVRID(err.Obj, error.VRID))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else if (error.S57Object != null || error.FRID != null || error.VRID != null)
			{
				return false;
			}

			// Every related object on the Error side must appear in err.Related. Under
			// XmlClassHideRelated only RCNM and RCID are compared and the class is ignored.
			if (error.RelatedObjects != null)
			{
				foreach (var item in error.RelatedObjects)
				{
					if (error.XmlClassHideRelated)
					{
						if (err.Related != null && err.Related.Exists(o => o.RCNM == item.FRID.RCNM && o.RCID == item.FRID.RCID))
						{
							continue;
						}
						return false;
					}
					else
					{
						if (err.Related == null || !err.Related.Exists(o => ObjEqualS57Object(o, item)))
						{
							return false;
						}
					}
				}
			}

			if (error.FRIDRelatedObjects != null)
			{
				foreach (var item in error.FRIDRelatedObjects)
				{
					if (err.Related == null || !err.Related.Exists(o => objEqualFRID(o, item)))
					{
						return false;
					}
				}
			}

			if (error.VRIDRelatedObjects != null)
			{
				foreach (var item in error.VRIDRelatedObjects)
				{	
					if (err.Related == null || !err.Related.Exists(o => objEqualVRID(o, item)))
					{
						return false;
					}
				}
			}

			// Reverse direction: every err.Related entry must be accounted for. Under
			// XmlClassHideRelated it matches by RCNM and RCID against RelatedObjects,
			// FRIDRelatedObjects or the primary object. Otherwise a named class is a feature,
			// which may also match the primary object, but only without the coordinate check. An
			// empty class is a vector record, matched only against VRIDRelatedObjects.
			if (err.Related != null)
			{
				foreach (var item in err.Related)
				{
					if (error.XmlClassHideRelated)
					{
						if (error.RelatedObjects != null && error.RelatedObjects.Exists(s => s.FRID.RCNM == item.RCNM && s.FRID.RCID == item.RCID))
						{
							continue;
						}

						if ((error.FRIDRelatedObjects != null && error.FRIDRelatedObjects.Exists(f => f.RCNM == item.RCNM && f.RCID == item.RCID)) ||
							(err.Obj != null && err.Obj.RCNM == item.RCNM && err.Obj.RCID == item.RCID))
						{
							continue;
						}

						return false;
					}
					else
					{
						if (item.ClassName != string.Empty)
						{
							if (error.RelatedObjects != null && error.RelatedObjects.Exists(s => ObjEqualS57Object(item, s)))
							{
								continue;
							}
							if ((error.FRIDRelatedObjects != null && error.FRIDRelatedObjects.Exists(f => objEqualFRID(item, f))) ||
								(err.Obj != null && !checkCoordinate && err.Obj.ClassName == item.ClassName && err.Obj.RCNM == item.RCNM && err.Obj.RCID == item.RCID))
							{
								continue;
							}

							return false;
						}
						else
						{
							if ((error.VRIDRelatedObjects != null && error.VRIDRelatedObjects.Exists(v => objEqualVRID(item, v))))
							{
								continue;
							}
							return false;
						}
					}
				}
			}

			return true;
		}

		bool ObjEqualS57Object(Obj obj, S57Object s57Object)
		{
			return obj.ClassName == s57Object.ClassName() && obj.RCNM == s57Object.NAME.RCNM && obj.RCID == s57Object.NAME.RCID;
		}

		bool ObjEqualFRIDNoCoordinate(Obj obj, FRID fRID)
		{
			return obj.ClassName == fRID.ClassName() && obj.RCNM == fRID.RCNM && obj.RCID == fRID.RCID;
		}

		bool ObjEqualFRIDCoordinate(Obj obj, FRID fRID)
		{
			return ObjEqualFRIDNoCoordinate(obj, fRID) && CompareCoordinates(obj.Coordinate, fRID.Coordinate);
		}

		bool ObjEqualVRIDNoCoordinate(Obj obj, VRID vRID)
		{
			// For VI, VC and VE the record names must be equal. For any other RCNM on the vector
			// side, a match requires the parsed object's RCNM to be its default value.
			bool EqualsRCNM(Obj a, VRID b)
			{
				if (b.RCNM == RCNM.VI || b.RCNM == RCNM.VC || b.RCNM == RCNM.VE)
				{
					return a.RCNM == b.RCNM;
				}
				else
				{
					if (a.RCNM == default)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			// Matching needs an empty class name. Num uses Nullable equality, so two nulls match,
			// but null never matches a value.
			return obj.ClassName == string.Empty && EqualsRCNM(obj, vRID) && obj.RCID == vRID.RCID && obj.Num.Equals(vRID.Num);
		}

		bool ObjEqualVRIDСoordinate(Obj obj, VRID vRID)
		{
			return ObjEqualVRIDNoCoordinate(obj, vRID) && CompareCoordinates(obj.Coordinate, vRID.Coordinate);
		}

		/// <summary>
		/// Two nulls match and a single null does not. The degree difference times 60 is in
		/// minutes, and each axis may differ by up to 0.01 minute. Example: 0.0001° gives 0.006 and
		/// matches, while 0.0002° gives 0.012 and fails.
		/// </summary>
		public static bool CompareCoordinates(Coordinate? coordinate1, Coordinate? coordinate2)
		{
			if (coordinate1 == null && coordinate2 == null)
				return true;
			if (coordinate1 != null && coordinate2 == null)
				return false;
			if (coordinate1 == null && coordinate2 != null)
				return false;

			if (60 * Math.Abs(coordinate1.X - coordinate2.X) > 0.01)
				return false;

			if (60 * Math.Abs(coordinate1.Y - coordinate2.Y) > 0.01)
				return false;

			return true;
		}

		public bool Compare(List<Error> errors, string vldErrorRef, out string str, bool checkCoordinate = false)
		{
			str = "-------------------------------------------\n";
			str = str + "---АВТОМАТИЧЕСКАЯ ПРОВЕРКА ОШИБКИ ПО VLD---\n";
			str = str + "-------------------------------------------\n";

			bool run = true;

			IEnumerable<Err> s57Errs = Errs.Where(e => e.Ref == vldErrorRef);

			if (errors.Count() > 0)
			{
				// The cap is read from the first error only and applies to every group.
				int misGroup = errors.First().MaxVldNum;

				if (misGroup > 0)
				{
					List<Error> errorsMaxLimit = new List<Error>();

					var s57Grouped = errors.GroupBy(e => e.Group).ToDictionary(g => g.Key, g => g.ToList());

					
					foreach (var item in s57Grouped)
					{
						// Groups other than Dataset_Entries that exceed the cap are cut to their
						// first ten in ErrorComparerForSameClass order. With a cap of 5, a group
						// of 12 keeps 10 and a group of 4 keeps all 4.
						if (!item.Key.Equals(Group.Dataset_Entries) && item.Value.Count > misGroup)
						{
							var errorsTop = item.Value.OrderBy(x => x, new ErrorComparerForSameClass()).Take(10).ToList();
							errorsMaxLimit.AddRange(errorsTop);
						}
						else
						{
							errorsMaxLimit.AddRange(item.Value);
						}						
					}

					errors = errorsMaxLimit;
				}
			}
			

			// A count mismatch makes the result false, but both listings below still run so the
			// report shows every difference. s57Errs is a deferred query, re-evaluated on each
			// use.
			if (errors.Count() == s57Errs.Count())
			{
				str = str + $"Error count is equal {errors.Count()}\n";
			}
			else
			{
				str = str + $"S57Error count {errors.Count()}. Vld error {s57Errs.Count()}\n";
				run = false;
			}

			str = str + "--------------------------------------------\n";

			//VLD give error but S57 not report
			bool exitVldNotS57 = false;

			// Lists report findings that match no Error, printing the header once.
			foreach (var item in s57Errs)
			{
				if (errors.FirstOrDefault(e => equal(e, item, checkCoordinate)) == null)
				{
					if (!exitVldNotS57)
					{
						exitVldNotS57 = true;
						str = str + "+Ошибки которые есть в VLD но нет в S57Tree+\n";
						str = str + "--------------------------------------------\n";
						run = false;
					}

					str = str + item.ToString() + "\n";
					str = str + "--------------------------------------------\n";
				}
			}




			//S57 have error, but VLD not report
			bool exitS57NotVld = false;

			// Lists Errors that match no report finding, using the shorter NoMesRefTilte form.
			foreach (var item in errors)
			{
				if (s57Errs.FirstOrDefault(e => equal(item, e, checkCoordinate)) == null)
				{
					if (!exitS57NotVld)
					{
						exitS57NotVld = true;
						str = str + "+Ошибки которые есть в S57Tree но нет в VLD+\n";
						str = str + "--------------------------------------------\n";
						run = false;
					}

					str = str + item.NoMesRefTilte() + "\n";
					str = str + "--------------------------------------------\n";
				}
			}





			// True only when the counts agree and nothing is unmatched. Matching is not
			// one-to-one, so two identical findings can both match a single Error.
			return run;
		}

		/// <summary>
		/// Same report layout as the other overload, but both lists hold Err records matched with
		/// IsSame and printed with ToString.
		/// </summary>
		public bool Compare(List<Err> s57TreeErrs, List<Err> vldErrs, out string str)
		{
			str = "-----------------------------------------------------------\n";
			str = str + "---АВТОМАТИЧЕСКАЯ ПРОВЕРКА ОШИБКИ ПО сформированному VLD---\n";
			str = str + "-----------------------------------------------------------\n";

			bool run = true;

			if (s57TreeErrs.Count() == vldErrs.Count())
			{
				str = str + $"Error count is equal {s57TreeErrs.Count()}\n";
			}
			else
			{
				str = str + $"S57Error count {s57TreeErrs.Count()}. Vld error {vldErrs.Count()}\n";
				run = false;
			}

			str = str + "--------------------------------------------\n";

			//VLD give error but S57 not report
			bool exitVldNotS57 = false;

			foreach (var item in vldErrs)
			{
				if (s57TreeErrs.FirstOrDefault(e => e.IsSame(item)) == null)
				{
					if (!exitVldNotS57)
					{
						exitVldNotS57 = true;
						str = str + "+Ошибки которые есть в VLD но нет в S57Tree+\n";
						str = str + "--------------------------------------------\n";
						run = false;
					}

					str = str + item.ToString() + "\n";
					str = str + "--------------------------------------------\n";
				}
			}




			//S57 have error, but VLD not report
			bool exitS57NotVld = false;

			foreach (var item in s57TreeErrs)
			{
				if (vldErrs.FirstOrDefault(e => e.IsSame(item)) == null)
				{
					if (!exitS57NotVld)
					{
						exitS57NotVld = true;
						str = str + "+Ошибки которые есть в S57Tree но нет в VLD+\n";
						str = str + "--------------------------------------------\n";
						run = false;
					}

					str = str + item.ToString() + "\n";
					str = str + "--------------------------------------------\n";
				}
			}

			return run;
		}

		/// <summary>
		/// Expects "degrees minutes hemisphere" separated by single spaces. "59 30.600 N" gives 59
		/// + 30.6/60 = 59.51, and "S" negates the result. Minutes are parsed with the en-US
		/// culture, so a dot is the decimal separator.
		/// </summary>
		public bool ParseLat(string str, out double value)
		{
			value = 0;
			string[] strs = str.Split(' ');
			if (strs.Length != 3)
			{
				return false;
			}

			int valueNorm;
			if (!int.TryParse(strs[0], out valueNorm))
			{
				return false;
			}

			double valueMinute;
			if (!double.TryParse(strs[1], NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out valueMinute))
			{
				return false;
			}

			value = valueNorm + valueMinute / 60;

			if (strs[2] != "N" && strs[2] != "S")
			{
				return false;
			}

			if (strs[2] == "S")
			{
				value = value * -1;
			}

			return true;
		}

		/// <summary>
		/// Same format as ParseLat, with E or W as the hemisphere. "10 15.000 W" gives -10.25.
		/// </summary>
		public bool ParseLon(string str, out double value)
		{
			value = 0;
			string[] strs = str.Split(' ');
			if (strs.Length != 3)
			{
				return false;
			}

			int valueNorm;
			if (!int.TryParse(strs[0], out valueNorm))
			{
				return false;
			}

			double valueMinute;
			if (!double.TryParse(strs[1], NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out valueMinute))
			{
				return false;
			}

			value = valueNorm + valueMinute / 60;

			if (strs[2] != "E" && strs[2] != "W")
			{
				return false;
			}

			if (strs[2] == "W")
			{
				value = value * -1;
			}

			return true;
		}
	}
}
