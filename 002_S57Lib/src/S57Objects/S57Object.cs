/*
 * Base type for S-57 chart objects. It fills the typed properties of each object from the
 * attribute fields of its FRID record, runs the validation rules attached to the class and its
 * properties, and answers questions that need the shared S57Tree: covering depth or dredged areas,
 * masters and slaves, and duplicate groups. Assigning FRID starts the read path (InitProperties,
 * then Init, then ReadProperty for each attribute), which stores raw values in Atts and
 * Attributes, sets matching properties by reflection and adds reading errors to FRID.Errors. Check
 * is called later and returns rule errors separately. Spatial and relationship lookups are cached
 * per instance on first use.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57DocumentAnalizer;
using S57Lib.S57ObjectAttribute;
using S57Lib.S57ObjectError;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.COLPATCOLOURValidation]
    [S57CheckedAttribute.ColourNoColpatValidation]
    [S57CheckedAttribute.ColpatToFewColoursValidation]
    [S57CheckedAttribute.PartCovSDatChecked]
    [S57ObjectAttribute.HORDATObjectValidation]
    [S57ObjectAttribute.SCAMAXForbiddenValidation]
    [S57CheckedAttribute.Covered]
    [S57CheckedAttribute.ScaminMetadataChecked]
    [S57CheckedAttribute.ScaminSoteChecked]
    [S57CheckedAttribute.PerstaNoPerendChecked]
    [S57CheckedAttribute.PerendNoPerstaChecked]
    [S57CheckedAttribute.StatusPeriodicDateRangeChecked]
    [S57CheckedAttribute.DateAttrFormatChecked]
    [S57CheckedAttribute.ProhibitedAttributeCodeCheckedList]
    [S57CheckedAttribute.InvalidFeatureCodeChecked]
    [S57CheckedAttribute.LandStructureNoSupportCheked]
    [S57CheckedAttribute.DateSlaveMasterChekedList]
    [S57CheckedAttribute.PerSlaveMasterChekedList]
    [S57CheckedAttribute.DwrtclOrientTwoWayChecked]
    [S57CheckedAttribute.AtonEquipmentNoSupportChecked]
    [S57CheckedAttribute.PerstaPerendEqualChecked]
    [S57CheckedAttribute.NtxtdsNoTxtdscChecked]
    [S57CheckedAttribute.FeatureOverlapsNoDataCovChecked]
    [S57CheckedAttribute.SoteDateChecked]
    [S57CheckedAttribute.SoteNotGroup1Checked]
    [S57CheckedAttribute.FeatNotGroup2Checked]
    [S57CheckedAttribute.NobjnmNoObjnamChecked]
    [S57CheckedAttribute.NinfomNoInformChecked]
    [S57CheckedAttribute.NpldstNoPildstChecked]
    [S57CheckedAttribute.HoraccNoHorclrChecked]
    [S57CheckedAttribute.ObjnamNobjnmEqualChecked]
    [S57CheckedAttribute.VeraccNoVerticalClearanceChecked]
    [S57CheckedAttribute.SorindNoSordatChecked]
    [S57CheckedAttribute.CondtnNoSordatChecked]
    [S57CheckedAttribute.PartiallyCoveredByVDatChecked]
    [S57CheckedAttribute.DatstaDatendChecked]
    [S57CheckedAttribute.InformNinfomEqualChecked]
    [S57CheckedAttribute.TxtdscNtxtdsEqualChecked]
    [S57CheckedAttribute.NoFeatureGeomChecked]
    [S57CheckedAttribute.Drval2LessDrval1Checked]
    [S57CheckedAttribute.WatlevLndare.WatlevLndare1Checked]
    [S57CheckedAttribute.WatlevLndare2Checked]
    [S57CheckedAttribute.WatlevLndare.WatlevLndare3Checked]
    [S57CheckedAttribute.SurstaSurendChecked]
    [S57CheckedAttribute.SubmergedPointBathyAreaChecked]
    [S57CheckedAttribute.SubmergedFeatureOnLand.SubmergedFeatureOnLand1Checked]
    [S57CheckedAttribute.SubmergedFeatureOnLand.SubmergedFeatureOnLand3Checked]
    [S57CheckedAttribute.VerdatNoVerticalValueChecked]
    [S57CheckedAttribute.TSPanelValuesCommasChecked]
    [S57CheckedAttribute.TSPanelValuesRefIdChecked]
    [S57CheckedAttribute.TSPanelValuesRefNameChecked]
    [S57CheckedAttribute.TSPanelValuesHWLWChecked]
    [S57CheckedAttribute.TSPanelValuesRateChecked]
    [S57CheckedAttribute.TSPanelValuesOrntChecked]
    [S57CheckedAttribute.STATUS.InvalidStatusCombinationChecked]
    [S57CheckedAttribute.PointCoincidentSoteChecked]
    [S57CheckedAttribute.ReferencedFileNameCheckedList]
    [S57CheckedAttribute.SigperSigseqChecked]
    [S57CheckedAttribute.SigseqFormatChecked]
    [S57CheckedAttribute.FloatingAtonOnLandChecked]
    [S57CheckedAttribute.IScam.ScaminLessOrEqCsclChecked]
    [S57CheckedAttribute.ExteriorBoundaryMaskCheck]
    [S57CheckedAttribute.PRIM]
    [S57CheckedAttribute.CatzocSouaccChecked]
    [S57CheckedAttribute.LIGHTS.VerticalDatumEqualsVdatChecked]
    [S57CheckedAttribute.RectrcNavlneNoCAggrChecked]
    [S57CheckedAttribute.StatusPermanentPeriodicDateChecked]
    [S57CheckedAttribute.InformationTooManyCharactersChecked]
    [S57CheckedAttribute.TimeAttrFormatChecked]
    [S57CheckedAttribute.SourceSurveyDateFormatChecked]
    [S57CheckedAttribute.SBDARE.NatsurNatquaChecked]
    [S57CheckedAttribute.PointFeatDoesNotDisplayChecked]
    [S57CheckedAttribute.PILBOP.PildstNpldstEqualChecked]
    [S57CheckedAttribute.DeepWaterRouteObjnamChecked]
    [S57CheckedAttribute.InvalidAttributeValue.InvalidAttributeValue9Checked]
    [S57CheckedAttribute.InvalidAttributeValue.InvalidAttributeValue7Checked]
    [S57CheckedAttribute.AttributeFormatChecked]
    [S57CheckedAttribute.Scamin.ScaminNotDefinedChecked]
    [S57CheckedAttribute.Scamin.ScaminNotPermittedChecked]
    [S57CheckedAttribute.Scamin.MinimumScaminValueChecked]
    [S57CheckedAttribute.Scamin.NonStandardScaminValueChecked]
    public abstract class S57Object
    {
        // Backing field for FRID. Reading code reaches the record, its error list and the shared
        // tree through this field and the FRID property.
        protected FRID fRID;
        public FRID FRID
        {
            get => fRID;
            // The field is assigned before parsing because ReadProperty adds its errors to
            // FRID.Errors. Each assignment parses the attributes again: Atts gains further copies,
            // while Attributes keeps the first value it saw for each label.
            set
            {
                fRID = value;
                InitProperties(fRID);
            }
        }
        // Names of attributes that are present with an empty value, meaning "value unknown".
        // IsNull treats these as not null, and CheckAttributes reports no missing mandatory
        // attribute for them even though the property stays null.
        protected List<string> unknownProps = new List<string>();

        // Processes the three attribute field lists in the order ATTFS, NATFS, NATFL2S, skipping
        // any list that is null. If one label appears in two lists, the later parse can overwrite
        // the property, but Attributes keeps the first raw value.
        void InitProperties(FRID fRID)
        {
            if (fRID.ATTFS != null)
            {
                // The raw label is cast to Attr without checking. ReadProperty then rejects
                // numbers that are not defined in the enum.
                var attfs = fRID.ATTFS.Select(t => Tuple.Create((Attr)t.ATTL, t.ATVL)).ToList();
                Init(attfs);
            }
            if (fRID.NATFS != null)
            {
                var natfs = fRID.NATFS.Select(t => Tuple.Create((Attr)t.ATTL, t.ATVL)).ToList();
                Init(natfs);
            }
            if (fRID.NATFL2S != null)
            {
                var natfl2s = fRID.NATFL2S.Select(t => Tuple.Create((Attr)t.ATTL, t.ATVL)).ToList();
                Init(natfl2s);
            }
        }

        #region Metadata Check
        //attribute validation
        [ForbiddenValidation]
        public DateTime? RECDAT { get; set; }

        [RECINDValidation]
        [ForbiddenValidation]
        public string RECIND { get; set; }
        public string SORDAT { get; set; }

        [SORINDValidation]
        public string SORIND { get; set; }
        #endregion Metadata Check

        // Parses one raw attribute into this object. The checks run in order: a defined label, a
        // class-specific ban, a property that exists, an empty value, spaces, prohibition, and
        // then type-specific parsing. Most failures add an error to FRID.Errors and return early,
        // so later checks never see that value.
        public void ReadProperty(Attr attr, string str)
        {
            // An undefined label gets InvalidAttrLabel and is not recorded in Atts or Attributes.
            if (!Enum.IsDefined(typeof(Attr), attr))
            {
                FRID.Errors.Add(new InvalidAttrLabel() { ATTL = (int)attr, FRID = fRID });
                return;
            }
            // The raw value is recorded before any permission or format check, so Attributes holds
            // it even when the value is later rejected or cannot be parsed.
            AddAttr(attr, str);
            var attributeName = attr.ToString();            
            // BOYINB may not carry VERACC, even if the class has a matching property.
            if (this is BOYINB && attr == Attr.VERACC)
            {
                FRID.Errors.Add(new AttributeNotPermitted() { AttrName = attributeName, S57Object = this });
                return;
            }
            if (attributeName == String.Empty)
            {
                return;
            }
            // The property name must equal the attribute acronym. The lookup uses the runtime
            // subclass, so each subclass declares which attributes it allows.
            var propertyInfo = GetType().GetProperty(attributeName);
            if (propertyInfo == null)
            {
                // A metadata object carrying SCAMIN gets a ScaminMetadata error in addition to the
                // AttributeNotPermitted error added below.
                if (IsMeta() && attr == Attr.SCAMIN)
                {
                    FRID.Errors.Add(new ScaminMetadata() { S57Object = this});
                }
                if(!(this is InvalidObject))
                {
                    // A label repeated on the same record produces only one AttributeNotPermitted
                    // error.
                    if (FRID.Errors.FirstOrDefault(e => e is AttributeNotPermitted ii && ii.AttrName == attributeName) == null)
                    {
                        FRID.Errors.Add(new AttributeNotPermitted() { AttrName = attributeName, S57Object = this });
                    }
                }
                return;
            }
            // An empty value means the value is present but unknown. The property stays null and
            // the name goes into unknownProps.
            if (str == String.Empty)
            {
                unknownProps.Add(attr.ToString());
                return;
            }


            // The value before trimming is kept so that ListAttributeFormat can report exactly
            // what was read.
            var originStr = str;

            // Only space characters are trimmed. For example, " 5 " reports
            // AttrLeadingTrailingSpaces and is then parsed as "5".
            if (str != str.Trim(' '))
            {
                FRID.Errors.Add(new AttrLeadingTrailingSpaces(attributeName, str) { S57Object = this });
                str = str.Trim(' ');
            }

            // For an attribute prohibited on this class, no property is set. DRVAL2 is exempt and
            // is still parsed. The raw value stays in Atts and Attributes.
            if (AttributeProhibitedHelper.IsProhibited(this.ClassName(), attr) && attr != Attr.DRVAL2)
            {
                return;
            }

            // The whole string is parsed first. If that fails and the string contains a comma,
            // each piece is parsed, empty pieces count as 0, and the property gets the first value
            // plus an AttrMultipleValues error. Example: "3,,7" becomes [3,0,7], so the property
            // is 3. "3,x" or "abc" leave the property null with no error added here.
            if (propertyInfo.PropertyType == typeof(int?))
            {

                if (!int.TryParse(str, out int parseValue))
                {
                    string[] strings = str.Split(',');

                    if (strings.Length > 1)
                    {
                        List<int> parsedUpToNow = new List<int>();

                        foreach (string s in strings)
                        {
                            if (!int.TryParse(s, out int value))
                            {
                                if (s == string.Empty)
                                {
                                    value = 0;
                                    parsedUpToNow.Add(value);
                                    continue;
                                }
                                else
                                {
                                    return;

                                }
                            }
                            parsedUpToNow.Add(value);
                        }
                        propertyInfo.SetValue(this, parsedUpToNow[0]);

                        FRID.Errors.Add(new AttrMultipleValues() { S57Object = this, Attr = attr, Value = str });
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

                propertyInfo.SetValue(this, parseValue);
            }

            // Same rules as the int? branch but for unsigned numbers. A value such as "-1" with no
            // comma fails uint parsing and leaves the property null.
            if (propertyInfo.PropertyType == typeof(uint?))
            {
                if (!uint.TryParse(str, out var parseValue))
                {
                    string[] strings = str.Split(',');

                    if (strings.Length > 1)
                    {
                        List<uint> parsedUpToNow = new List<uint>();

                        foreach (string s in strings)
                        {
                            if (!uint.TryParse(s, out var value))
                            {
                                if (s == string.Empty)
                                {
                                    value = 0;
                                    parsedUpToNow.Add(value);
                                    continue;
                                }
                                else
                                {
                                    return;

                                }
                            }
                            parsedUpToNow.Add(value);
                        }
                        propertyInfo.SetValue(this, parsedUpToNow[0]);

                        FRID.Errors.Add(new AttrMultipleValues() { S57Object = this, Attr = attr, Value = str });
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

                propertyInfo.SetValue(this, parseValue);
            }

            // String properties store the trimmed text as it is.
            if (propertyInfo.PropertyType == typeof(string))
            {
                propertyInfo.SetValue(this, str);
            }

            // A comma list is split before any single-value parse, so "1.5,2" sets 1.5 and reports
            // AttrMultipleValues. Parsing uses en-US culture, so '.' is the decimal separator.
            if (propertyInfo.PropertyType == typeof(double?))
            {
                string[] strings = str.Split(',');

                if (strings.Length > 1)
                {
                    List<double> parsedUpToNow = new List<double>();

                    foreach (string s in strings)
                    {

                        if (!double.TryParse(s, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out double value))
                        {
                            if (s == string.Empty)
                            {
                                value = 0;
                                parsedUpToNow.Add(value);
                                continue;
                            }
                            else
                            {
                                return;

                            }
                        }
                        parsedUpToNow.Add(value);
                        propertyInfo.SetValue(this, parsedUpToNow[0]);

                    }
                    propertyInfo.SetValue(this, parsedUpToNow[0]);
                    FRID.Errors.Add(new AttrMultipleValues() { S57Object = this, Attr = attr, Value = str });
                    return;
                }



                // A single value that does not parse leaves the property null with no error added
                // here.
                if (!double.TryParse(str, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out var parseValue))
                {
                    return;

                }
                // Flags zeros that add nothing, but still stores the value. Leading zeros are
                // caught unless the text is "0" or starts with "0.": "05" is flagged and "0.5" is
                // not. Trailing zeros after a decimal point are also caught: "2.50" and "3.0" are
                // flagged, while "10" is not.
                if (!str.Equals("0") && str.IndexOf("0.") != 0 && str != str.TrimStart('0')
                    || (str.Contains('.') && str != str.TrimEnd('0')))
                {
                    FRID.Errors.Add(new NonsignificantZero() { Attr = attr, S57Object = this, Value = str });
                }
                propertyInfo.SetValue(this, parseValue);
            }
            // ListIntCheck.IsValid decides whether the text is a well-formed list. A malformed
            // list is reported and then salvaged below, so the property still gets its first
            // readable number where possible.
            if (propertyInfo.PropertyType == typeof(List<int>))
            {
                var check = ListIntCheck.IsValid(str);
                if (!check)
                {
                    FRID.Errors.Add(
                        new ListAttributeFormat()
                        { S57Object = this, Value = originStr, Attr = attr});
                }
                // A list that is otherwise valid but contains spaces gets its own error.
                if (str.Contains(' ') & check)
                {
                    FRID.Errors.Add(
                        new ListAttrContainsSpaces(propertyInfo.Name, str)
                        { S57Object = this });
                }
                if (check)
                {
                    // Well-formed lists split on both ',' and '/'. For example, "1,3/4" becomes
                    // [1,3,4], and an empty piece becomes 0. int.TryParse accepts surrounding
                    // white space, so "1, 3" still yields [1,3]. Parsing stops at the first piece
                    // it cannot read and keeps the values before it.
                    var pieces = str.Split(',', '/');
                    if (pieces.Length == 0)
                    {
                        return;
                    }
                    else
                    {
                        List<int> parsedUpToNow = new List<int>();

                        foreach (var piece in pieces)
                        {                            
                            if (!int.TryParse(piece, out var val))
                            {
                                if (piece == String.Empty)
                                {
                                    val = 0;
                                    parsedUpToNow.Add(val);
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            parsedUpToNow.Add(val);
                        }
                        propertyInfo.SetValue(this, parsedUpToNow);
                    }
                }
                else if (char.IsDigit(str[0]))
                {
                    bool hasDigits = false;
                    string number = string.Empty;
                    int i = 0;
                    for (; i < str.Length; i++)
                    {
                        if (char.IsDigit(str[i]))
                        {
                            hasDigits = true;
                            number += str[i];
                        }
                        else if (hasDigits)
                        {
                            break;
                        }
                    }
                    //If no digits were found, skip the string
                    if (number.Length > 0)
                    {
                        if (int.TryParse(number, out var parseValue1))
                        {
                            propertyInfo.SetValue(this, new List<int> { parseValue1 });
                        }
                    }
                }
                else
                {
                    // For other malformed text, the first piece before ',', '/' or ' ' is used. A
                    // blank first piece gives [0]; any other unreadable first piece leaves the
                    // property unset.
                    string[] mustBeDigits = str.Split(new char[] { ',', '/', ' ' });
                    bool parse = true;
                    if (!int.TryParse(mustBeDigits[0], out int parseValue))
                    {
                        if (mustBeDigits[0].Trim() == string.Empty)
                        {
                            parseValue = 0;
                        }
                        else
                        {
                            parse = false;
                        }
                    }
                    if (parse)
                    {
                        propertyInfo.SetValue(this, new List<int> { parseValue });
                    }
                }
            }
            // Tries the full "yyyyMMddTHHmmss" timestamp first, then the eight-digit date form. A
            // value matching neither leaves the property null, with no error added here.
            if (propertyInfo.PropertyType == typeof(DateTime?))
            {
                DateTime date;
                bool parsed = DateTime.TryParseExact(str, "yyyyMMddTHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                if (!parsed) parsed = DateTime.TryParseExact(str, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

                if (parsed)
                {
                    propertyInfo.SetValue(this, date);
                }
            }
        }

        // Attributes are read in list order, so a later entry for the same label overwrites the
        // property set by an earlier one.
        public void Init(List<Tuple<Attr, string>> attributes)
        {
            foreach (var attribute in attributes)
            {
                ReadProperty(attribute.Item1, attribute.Item2);
            }
        }

        // Lists only properties that are named after an Attr label and have a value, one per line.
        // List<int> values are joined with commas. The mandatory part is never filled, so all
        // values appear under rest.
        public override string ToString()
        {
            string res = "Class " + this.GetType().Name + "\n";
            string mandatory = string.Empty;
            string rest = string.Empty;
            foreach (var prop in GetType().GetProperties())
            {
                if (Enum.TryParse(typeof(Attr), prop.Name, out var ATTL))
                {
                    if (prop.GetValue(this) != null)
                    {
                        {
                            rest += prop.Name + " ";
                            if (prop.PropertyType == typeof(List<int>))
                            {
                                rest += string.Join(',', ((List<int>)prop.GetValue(this)).ToArray()) + "\n";
                            }
                            else
                            {
                                rest += prop.GetValue(this)?.ToString() + "\n";
                            }
                        }
                    }

                }
            }
            return res + mandatory + rest;
        }

        // Checks the record's geometric primitive against the primitives the subclass allows.
        public bool ValidPRIM()
        {
            return ValidPRIMS.Contains(FRID.PRIM);
        }

        protected abstract List<PRIM> ValidPRIMS { get; }

        // Puts errors from the declared rules first, then control-character errors. Errors that
        // ReadProperty added to FRID.Errors are not included.
        public List<Error> Check()
        {
            List<Error> Errors = new List<Error>();
            List<Error> attrErrors = CheckAttributes();
            if (attrErrors?.Count > 0)
            {
                Errors.AddRange(attrErrors);
            }
            List<Error> fieldrErrors = CheakFields();
            if (fieldrErrors?.Count > 0)
            {
                Errors.AddRange(fieldrErrors);
            }
            return Errors;
        }
        // Runs two passes. The first runs class-level rule attributes, including inherited ones.
        // The second runs rule attributes on each public property. When the tree has a
        // CheckFilter, only class-level rules whose type it lists are run.
        public List<Error> CheckAttributes()
        {
            List<Error> Errors = new List<Error>();

            foreach (var clAttr in GetType().GetCustomAttributes(true))
            {
                if (FRID.S57Tree.CheckFilter != null)
                    if (!(FRID.S57Tree.CheckFilter?.CheckedAttributes.Contains(clAttr.GetType()) ?? false))//фильтр загрузки атрибутов
                        continue;

                // A single-result rule adds at most one error, and a list rule can add several. A
                // null result means the rule passed.
                if (clAttr is S57ObjectCheckedAttribute s57ObjectChecked)
                {
                    var res = s57ObjectChecked.Check(this);
                    if (res != null)
                    {
                        Errors.Add(res);
                    }
                }
                if (clAttr is S57ObjectCheckedListAttribute s57ListChecked)
                {
                    List<Error> res = s57ListChecked.Check(this);
                    if (res != null)
                    {
                        Errors.AddRange(res);
                    }
                }
            }
            foreach (var prop in GetType().GetProperties())
            {
                foreach (var chAttr in prop.GetCustomAttributes(true))
                {
                    // A missing mandatory value is reported unless it was read as present but
                    // empty. MandAttrVal.Check can add a second error for the same property, and
                    // that error is added even when the value is in unknownProps.
                    if (chAttr is RequiredAttribute req)
                    {
                        var val = prop.GetValue(this);
                        if (!req.IsValid(val))
                        {
                            if (!unknownProps.Contains(prop.Name))
                                Errors.Add(new RequiredField(GetType().Name, prop.Name) { S57Object = this, SpecialTitle = "MissingMandatoryAttribute" });

                            var proj = MandAttrVal.Check(GetType().Name, prop.Name);
                            if (proj != null)
                            {
                                proj.S57Object = this;
                                Errors.Add(proj);
                            }
                        }
                    }
                    // Property checks return an error that is not yet tied to an object, so it is
                    // attached to this object here.
                    if (chAttr is ChekedAttribute cAtr)
                    {
                        var val = prop.GetValue(this);
                        var res = cAtr.Check(val);
                        if (res != null)
                        {
                            res.S57Object = this;
                            Errors.Add(res);
                        }
                    }
                    if (chAttr is ListValidationAttribute lo)
                    {
                        var val = prop.GetValue(this);                        
                        var result = lo.IsValid(val);
                    }
                }
            }

            return Errors;
        }
        // Scans every public string property, including metadata such as RECIND and SORDAT, for
        // the C0 control characters listed below. Each affected property gets one AsciiC0 error.
        // For example, a value containing both a tab and a line feed produces one error naming
        // both hex codes, joined by " and ".
        public List<Error> CheakFields()
        {
            List<Error> Errors = new List<Error>();
            foreach (var pr in GetType().GetProperties())
            {
                if (pr.PropertyType == typeof(string))
                {
                    var v = (string)pr.GetValue(this);
                    // Maps each control character code to the hex label used in the error message.
                    Dictionary<int, string> ascii = new Dictionary<int, string>
                    {
                        { 13,"0x0D" },
                        { 10,"0x0A" },
                        { 8,"0x08" },
                        { 9,"0x09" },
                        { 11,"0x0B" },
                        { 12,"0x0C" }
                    };
                    List<string> smb = new List<string>();
                    foreach (var i in ascii)
                    {
                        if ((v?.Contains((char)i.Key)) == true)
                        {
                            smb.Add(i.Value);
                        }
                    }
                    if (smb.Count > 0)
                    {
                        string syb;
                        if (smb.Count == 1) syb = string.Join("", smb);
                        else syb = string.Join(" and ", smb);
                        Errors.Add(new AsciiC0(pr.Name, syb) { S57Object = this });
                    }
                }
            }
            return Errors;
        }
        // Computed once. The flag is set before the work, so a null result is cached too and later
        // changes to the tree are not seen. A DEPARE always gets null.
        public List<DEPARE> DEPARES()
        {
            if (!IsDEPARESCalculated)
            {
                IsDEPARESCalculated = true;
                if (this is DEPARE)
                {
                    dEPARES = null;
                    return dEPARES;
                }
                dEPARES = OverNavigableWater();
            }
            return dEPARES;
        }
        bool IsDEPARESCalculated = false;
        List<DEPARE> dEPARES;
        // Collects area-primitive DEPARE objects that this object's geometry lies within, crosses
        // or overlaps. It returns null rather than an empty list when there is no valid geometry
        // or no match.
        List<DEPARE> OverNavigableWater()
        {
            if (!(FRID.Geometry?.IsValid ?? false))
                return null;

            if (FRID.S57Tree.DEPARES?.Count < 1)
                return null;

            List<DEPARE> depares = null;
            foreach (var f in FRID.S57Tree.DEPARES)
            {
                if (f.FRID.PRIM == PRIM.A)
                {
                    if (FRID.Geometry.Within(f.FRID.Geometry) ||
                        FRID.Geometry.Crosses(f.FRID.Geometry) ||
                        FRID.Geometry.Overlaps(f.FRID.Geometry))
                    {
                        if (depares == null)
                        {
                            depares = new List<DEPARE>();
                        }
                        depares.Add(f);
                    }
                }
            }
            return depares;
        }

        // Same caching rules as DEPARES, applied to dredged areas. A DRGARE always gets null.
        public List<DRGARE> DRGARES()
        {
            if (!IsDRGARESCalculated)
            {
                IsDRGARESCalculated = true;
                if (this is DRGARE)
                {
                    dRGARES = null;
                    return dRGARES;
                }
                dRGARES = OverNavigableWater2();
            }
            return dRGARES;
        }
        bool IsDRGARESCalculated = false;
        List<DRGARE> dRGARES;
        // Same spatial test as OverNavigableWater, run against the tree's DRGARE list. It returns
        // null when nothing matches.
        List<DRGARE> OverNavigableWater2()
        {
            if (!(FRID.Geometry?.IsValid ?? false))
                return null;

            if (FRID.S57Tree.DRGARES?.Count < 1)
                return null;

            List<DRGARE> depares = null;
            foreach (var f in FRID.S57Tree.DRGARES)
            {
                if (f.FRID.PRIM == PRIM.A)
                {
                    if (FRID.Geometry.Within(f.FRID.Geometry) ||
                        FRID.Geometry.Crosses(f.FRID.Geometry) ||
                        FRID.Geometry.Overlaps(f.FRID.Geometry))
                    {
                        if (depares == null)
                        {
                            depares = new List<DRGARE>();
                        }
                        depares.Add(f);
                    }
                }
            }
            return depares;
        }

        /// <param name="propertyName">Property name</param>
        /// <returns>true if property is null</returns>
        public bool IsNull(string propertyName)
        {
            // A name with no matching property on the runtime type counts as null.
            var propertyInfo = GetType().GetProperty(propertyName);
            if (propertyInfo == null)
            {
                return true;
            }
            // A property read as present but empty counts as not null, even though its value is
            // null.
            return propertyInfo.GetValue(this) == null && !unknownProps.Contains(propertyName);
        }

        // An InvalidObject reports its own feature code. Other objects convert their runtime type
        // name through S57ObjectTypeVldName.
        public string ClassName()
        {
            if(this is InvalidObject)
            {
                return ((InvalidObject)this).FeatureCode();
            }
            return S57ObjectTypeVldName.Convert(this.GetType().Name);
        }
        public int ClassNumber()
        {
            // The runtime type name must match an S57ObjectType member; otherwise Enum.Parse
            // throws ArgumentException.
            return (int)Enum.Parse<S57ObjectType>(this.GetType().Name);
        }
        public virtual string Description
        {
            get
            {
                return string.Empty;
            }
        }
        // Classification is by runtime type only and does not consider the primitive.
        public bool IsMeta()
        {
            return
                this is M_ACCY
                || this is M_COVR
                || this is M_CSCL
                || this is M_HDAT
                || this is M_HOPA
                || this is M_NPUB
                || this is M_NSYS
                || this is M_PROD
                || this is M_QUAL
                || this is M_SDAT
                || this is M_SREL
                || this is M_UNIT
                || this is M_VDAT
                || this is M_SREL;
        }
        public bool IsCollection()
        {
            return
            this is C_AGGR
            || this is C_ASSO
            || this is C_STAC;
        }
        public bool IsCollectionAllowed()
        {
            return
            this is C_AGGR || this is C_ASSO;
        }
        public bool IsCartographic()
        {
            return this is AREAS
                || this is LINES
                || this is CSYMB
                || this is COMPS
                || this is TEXTS;
        }
        // Geographic means any object that is not metadata, a collection or cartographic.
        public bool IsGeo()
        {
            return !IsMeta() && !IsCollection() && !IsCartographic();
        }
        // An object is in group 1 only if it is one of these classes and also an area primitive.
        public bool IsGroup1()
        {
            return (this is DEPARE
                    || this is DRGARE
                    || this is FLODOC
                    || this is HULKES
                    || this is LNDARE
                    || this is PONTON
                    || this is UNSARE)
                && FRID.PRIM == PRIM.A;
        }
        public bool IsWater()
        {
            return
                this is DEPARE
                || this is DRGARE
                || this is UNSARE;
        }
        public bool IsGround()
        {
            return
                this is FLODOC
                || this is HULKES
                || this is LNDARE
                || this is PONTON;
        }
        public bool IsHydrographic()
        {
            return
                this is DEPARE
                || this is DEPCNT
                || this is DRGARE
                || this is LNDARE;
        }
        // Some classes appear both here and in IsEquipment; DAYMAR, for example, counts as both a
        // structure and equipment.
        public bool IsStructure { 
            get
            {
                return
                this is BCNCAR
                || this is BCNISD
                || this is BCNLAT
                || this is BCNSAW
                || this is BCNSPP
                || this is BOYCAR
                || this is BOYINB
                || this is BOYISD
                || this is BOYLAT
                || this is BOYSAW
                || this is BOYSPP
                || this is BRIDGE
                || this is BUISGL
                || this is CRANES
                || this is DAYMAR
                || this is FLODOC
                || this is FORSTC
                || this is FSHFAC
                || this is HULKES
                || this is LITFLT
                || this is LITVES
                || this is LNDMRK
                || this is MORFAC
                || this is OFSPLF
                || this is PILPNT
                || this is PONTON
                || this is PYLONS
                || this is OBSTRN
                || this is SILTNK
                || this is SLCONS
                || this is WRECKS;
            } 
        }
        public bool IsEquipment
        {
            get
            {
                return
                this is DAYMAR
                || this is FOGSIG
                || this is LIGHTS
                || this is RADSTA
                || this is RDOSTA
                || this is RETRFL
                || this is RTPBCN
                || this is SISTAT
                || this is SISTAW
                || this is TOPMAR;
            }
        }

        #region Lookup Masters and Slaves

        // The tree's Slaves map, keyed by a slave's NAME, gives this object's masters. The result
        // is cached after the first call. It stays null, not empty, when the name is absent.
        public List<S57Object> Masters()
        {
            if (!mastersInit)
            {
                mastersInit = true;
                if (FRID.S57Tree.Slaves.ContainsKey(NAME))
                {
                    masters = FRID.S57Tree.Slaves[NAME];
                }
            }
            return masters;
        }
        List<S57Object> masters;
        bool mastersInit = false;
        // The tree's Masters map, keyed by this object's NAME, gives its slaves. The same one-time
        // caching applies, with null when the name is absent.
        public List<S57Object> Slaves()
        {
            if (!slavesInit)
            {
                slavesInit = true;
                if (FRID.S57Tree.Masters.ContainsKey(NAME))
                {
                    slaves = FRID.S57Tree.Masters[NAME];
                }
            }
            return slaves;
        }
        List<S57Object> slaves;
        bool slavesInit = false;

        // A null lookup result compares as false, so an object with no entry is neither master nor
        // slave.
        public bool IsMaster()
        {
            return Slaves()?.Count > 0;
        }
        public bool IsSlave()
        {
            return Masters()?.Count > 0;
        }

        // Always read from the current FRID, so it needs FRID to be set.
        public NAME NAME
        {
            get
            {
                return FRID.NAME;
            }
        }

        #endregion Lookup Masters and Slaves

        public List<S57Object> C_AGGRS { get; set; }

        public bool IsProhibited()
        {
            return
                this is CANBNK //PROHIBITED - Cartography purposes only
                || this is LAKSHR //PROHIBITED - Obsolete
                || this is RIVBNK //PROHIBITED - Cartography purposes only
                || this is SQUARE //PROHIBITED - Only used within C_X (Collection objects)
                || this is M_HDAT
                || this is M_PROD
                || this is M_UNIT
                || this is C_STAC
                || this is AREAS
                || this is LINES
                || this is CSYMB
                || this is COMPS
                || this is TEXTS;
        }

        #region DEPARE, DRGARE
        IEnumerable<S57Object> getSlavesCache = null;
        // Only the deferred query is cached, not its results. Each enumeration scans all objects
        // in the tree again and reads FFPTS at that moment. It selects objects whose FOID matches
        // the LNAM of this record's feature pointers with relationship indicator S.
        public IEnumerable<S57Object> getSlaves()
        {
            if (getSlavesCache == null)
            {
                getSlavesCache = FRID.S57Tree.S57Objects.Where(s =>
                {
                    if (s.FRID.FOID != null)
                    {
                        var storage = FRID.FFPTS;
                        if (storage == null) return false;
                        var nameStorage = storage.Where(f => f.RIND == RIND.S).Select(f => f.LNAM);
                        return nameStorage.Contains(s.FRID.FOID);
                    }
                    return false;
                });
            }
            return getSlavesCache;
        }

        #endregion DEPARE, DRGARE

        // True only when both objects have the same runtime type and every Attr-named property,
        // apart from excluded names, matches. Lists are compared element by element and other
        // values by ToString. Two nulls match, and a null against a value does not. For example,
        // doubles read from "2.5" and "2.50" both print "2.5" and compare equal.
        public static bool ClassAddAttrsEqual(S57Object s57Object, S57Object s57Object1, List<string> excludeAttr = null)
        {
            if (s57Object.GetType() == s57Object1.GetType())
            {
                foreach (var prop in s57Object.GetType().GetProperties())
                {
                    if (Enum.TryParse(typeof(Attr), prop.Name, out var ATTL))
                    {
                        if (excludeAttr != null && excludeAttr.Contains(prop.Name))
                        {
                            continue;
                        }
                        var selfValue = prop.GetValue(s57Object);
                        var otherValue = prop.GetValue(s57Object1);
                        if (selfValue != null && otherValue != null)
                        {
                            if (prop.PropertyType == typeof(List<int>))
                            {
                                var a = ((List<int>)selfValue);
                                var b = ((List<int>)otherValue);

                                if (!a.SequenceEqual(b))
                                {
                                    return false;
                                }

                            }
                            else
                            if (selfValue.ToString() != otherValue.ToString())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (selfValue == null && otherValue != null)
                            {
                                return false;
                            }

                            if (selfValue != null && otherValue == null)
                            {
                                return false;
                            }


                        }
                    }
                }

                return true;
            }
            return false;
        }

        // Holds the first raw string read for each label, as filled by AddAttr.
        public class AttributeDictionary: Dictionary<Attr, string>
        {
            public bool Has(Attr attr)
            {
                return ContainsKey(attr);
            }
            /// <summary>
            /// Known means the label is present with a non-empty value. Unknown means the label is
            /// present with an empty value.
            /// </summary>
            public bool HasKnown(Attr attr)
            {
                return Has(attr) && !string.IsNullOrEmpty(this[attr]);
            }
            public bool HasUnknown(Attr attr)
            {
                return Has(attr) && !HasKnown(attr);
            }

            /// <summary>
            /// Returns true when the value is absent or empty. It returns false when there is no
            /// matching property or the property type is not int?, uint? or double?. Otherwise the
            /// whole string must parse as that type, so "3,7" fails for an int? property even
            /// though ReadProperty stores 3.
            /// </summary>
            public bool IsValidNumericOrNotHasKnown(Attr attr, S57Object s57Object)
            {
                if (!HasKnown(attr))
                {
                    return true;
                }
                var propertyInfo = s57Object.GetType().GetProperty(attr.ToString());
                if (propertyInfo == null)
                {
                    return false;
                }
                if (propertyInfo.PropertyType == typeof(int?))
                {


                    return int.TryParse(this[attr], out var i);
                }
                if (propertyInfo.PropertyType == typeof(uint?))
                {
                   

                    return uint.TryParse(this[attr], out var i);
                }
                if (propertyInfo.PropertyType == typeof(double?))
                {
                    return (double.TryParse(this[attr], NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out var d));                   

                }
                return false;
            }
        }


        // Every raw value for each label, in the order read, including repeats.
        Dictionary<Attr, List<string>> Atts = new Dictionary<Attr, List<string>>();
        public AttributeDictionary Attributes = new AttributeDictionary();
        void AddAttr(Attr attr, string value)
        {
            if (Atts.ContainsKey(attr))
            {
                Atts[attr].Add(value);
            }
            else
            {
                var l = new List<string>
                {
                    value
                };
                Atts.Add(attr, l);
            }

            // Only the first value for each label is kept here; repeats are ignored.
            if (!Attributes.ContainsKey(attr))
            {
                Attributes.Add(attr, value);
            }
        }

        // Null means the object belongs to no duplicate group. The value is assigned outside this
        // class.
        public int? DuplicateClassGeometryGroup = null;

        /// <summary>
        /// Check if two objects belong to the same DuplicateClassGeometryGroup.
        /// </summary>
        public bool IsDublicateClassGeometryGroup(S57Object other)
        {
            if (other == null)
                return false;

            // Two objects are in the same group only when both have a group number and the numbers
            // are equal. A missing number never matches.
            if (DuplicateClassGeometryGroup.HasValue && other.DuplicateClassGeometryGroup.HasValue)
            {
                return DuplicateClassGeometryGroup == other.DuplicateClassGeometryGroup;
            }

            return false;
        }

        /// <summary>
        /// Counts the objects of a collection, counting the members of one DuplicateClassGeometryGroup only once.
        /// </summary>
        public static int UniqueObjectCount(IEnumerable<S57Object> s57Objects)
        {
            if (s57Objects == null) return 0;

            List<S57Object> res = new List<S57Object>();
            foreach (var s57 in s57Objects)
            {
                if (res.Contains(s57))
                    continue;
                if (!s57.DuplicateClassGeometryGroup.HasValue)
                {
                    res.Add(s57);
                    continue;
                }
                if (!res.Exists(s => s.IsDublicateClassGeometryGroup(s57)))
                    res.Add(s57);
            }

            return res.Count();
        }

        /// <summary>
        /// 0 - no lex
        /// 1 - lex1
        /// 2 - lex2
        /// S-57, Edition 3.1.3, Appendix A – IHO Object Catalogue Page A-1-9
        /// Page C-1-10 - S-57, Appendix B.1 Page B-14
        /// </summary>
        public static int LexLevel(string str)
        {
            // Returns 0 for an empty string early; without this, Max on an empty byte list would
            // throw InvalidOperationException.
            if (str == "") return 0;

            // Encoding.Unicode is UTF-16 little-endian, so each code unit is a low byte followed
            // by a high byte.
            byte[] lex2Mask = Encoding.Unicode.GetBytes(str);

            for (int i = 0; i < lex2Mask.Length; i++)
            {
                if (i % 2 != 0)
                {
                    // A nonzero high byte means a character above U+00FF. For example, "Ж"
                    // (U+0416) encodes as 16 04, which gives level 2.
                    if (lex2Mask[i] != 0) return 2;
                }
            }

            // With all high bytes zero, any low byte above 127 gives level 1; for example, "é"
            // encodes as E9 00. Plain ASCII such as "abc" gives level 0.
            return lex2Mask.ToList().Max() <= 127 ? 0 : 1;
        }
        // Default hooks for the SCAMIN rules. Subclasses override them to change permission or
        // supply a scale.
        public virtual bool ScaminNotPermitted()
        {
            return false;
        }
        public virtual bool ScaminMayNotUsed()
        {
            return false;
        }
        public virtual int? ScaminScale()
        {
            return null;
        }
        public bool ScaminMayNotUsedForEquipment()
        {
            // Only the first master is consulted. A slave whose first master has a known SCAMIN
            // returns false; every other case returns true.
            if (IsSlave() && Masters()[0].Attributes.HasKnown(Attr.SCAMIN))
            {
                return false;
            }
            return true;
        }

        public bool FullCoincidentToGroup1()
        {
            // Without spatial pointers there are no edges to compare, so the object is not treated
            // as coincident.
            if (FRID.FSPTS == null) return false;
            // Compares this record's edges with the tree's group 1 edges through
            // Coincident.FullCoincindent.
            return Coincident.FullCoincindent(FRID, FRID.S57Tree.EdgesOfGroup1);
        }
    }
}
