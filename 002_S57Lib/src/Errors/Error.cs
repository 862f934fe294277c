/*
 * Abstract base for one validation finding. Subclasses supply its number, texts, Cat and Category,
 * and the base holds the chart records it concerns: an S57Object, a main FRID or VRID, and lists
 * of related records. The base turns these records into report text. The FRIDS, VRIDS and
 * FRIDsWithVRIDs setters split incoming lists into a main record and related ones. CompareTo sorts
 * findings on Group, Cat, Title, record names, message and related lists.
 */
using NetTopologySuite.Geometries;
using static S57Lib.Geomery.Coords;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.Vld;

namespace S57Lib.Errors
{
    public abstract class Error : IComparable<Error>
    {
        /// <summary>
        /// Defaults to No; a subclass overrides it when its number in the printed document differs,
        /// which makes NoMesRefTilte print both numbers.
        /// </summary>
        public virtual string PdfNo => No;

        /// <summary>
        /// Derived by swapping the edition text inside XmlReference; a reference without that exact
        /// text comes back unchanged.
        /// </summary>
        public virtual string XmlReferenceNew => XmlReference.Replace("S-58, Ed. 6.1.0", "S-58, Ed. 7.0.0");

        public abstract string No { get; }

        public abstract string Descripton { get; }

        public abstract string Message { get; }

        public abstract string XmlMessage { get; }

        public abstract string XmlReference { get; }

        public abstract string Solution { get; }

        public abstract Cat Cat { get; }

        public abstract Category Category { get; }

        public string Text()
        {
            // Stays empty for a Cat other than W, E or C, so the line then shows no severity
            // label.
            var cat = string.Empty;
            
            switch (Cat)
            {
                case Cat.W:
                    cat = "Warning";
                    break;
                case Cat.E:
                    cat = "Error";
                    break;
                case Cat.C:
                    cat = "Critical Error";
                    break;
                default:
                    break;
            }

            
            var e = $"No: {this.No} Error cat: {cat} ";
            e += $"Message: {this.Message} ";
            e += $"Description: {this.Descripton} ";
            e += $"Solution: {this.Solution} ";

            // ObjectsText defaults to empty, so the Objects part appears only for subclasses that
            // override it with text.
            if (this.ObjectsText != string.Empty)
            {
                e += $"Objects: {this.ObjectsText}";
            }

            return e;
        }

        protected Error()
        {

        }

        public S57Objects.S57Object S57Object { get; set; }
        public VRID VRID { get; set; }
        public FRID FRID { get; set; }
        /// <summary>
        /// The related lists stay null rather than empty when there is nothing to relate; Ref and
        /// CompareTo test for null, and the setters below assign a list only when it has entries.
        /// </summary>
        public List<S57Objects.S57Object> RelatedObjects { get; set; } = null;
        public List<FRID> FRIDRelatedObjects { get; set; } = null;
        public List<VRID> VRIDRelatedObjects { get; set; } = null;
        public bool XmlCoordinateShow { get; set; } = false;
        public bool XmlCoordinateShowRelated { get; set; } = false;
        public Coordinate XmlCoordinateAlt { get; set; } = null;
        public IEnumerable<Coordinate> XmlCoordinatesInRelated { get; set; } = null;
        public bool XmlClassHideRelated { get; set; } = false;

        public class XmlRelatedObject
        {
            public S57Objects.S57Object MainObject { get; set; }
            public Coordinate Coordinate { get; set; }
            public string EncObjType { get; set; } = null;
            public string EncObjId { get; set; } = null;
            public string S57ClassToken { get; set; } = null;
            public string S57ClassDescription { get; set; } = null;
        }
        public IEnumerable<XmlRelatedObject> XmlRelatedObjects { get; set; } = null;

        public virtual Group Group { get; } = Group.Feature_and_Geometry_Entries;

        /// <summary>
        /// Tie-breaker used by ErrorComparerForSameClass for errors keyed by a VRID; the default 0
        /// turns the tie-breaker off.
        /// </summary>
        public int OrderInt { get; set; } = 0;

        public virtual string ObjectsText { get; } = string.Empty;

        /// <summary>
        /// Builds a multi-line reference: the S57Object, FRID and VRID one line each, then each
        /// related list under a heading. A newline or heading is added only after earlier text, so
        /// an error with just an S57Object yields the single line "ClassName RCNM RCID".
        /// </summary>
        public string Ref()
        {
            var r = string.Empty;

            if (this.S57Object != null)
            {
                r = $"{this.S57Object.ClassName()} {this.S57Object.FRID.RCNM} {this.S57Object.FRID.RCID}";
            }

            if (this.FRID != null)
            {
                if( r != string.Empty )
                {
                    r += "\n";
                }
                var coord = this.FRID.Coordinate != null ? " (" + PrintCoordinate.Invoke(this.FRID.Coordinate) + ")" : string.Empty;
                r += $"FRID {this.FRID.ClassName()} {this.FRID.RCNM} {this.FRID.RCID}{coord}";
            }

            if( this.VRID != null)
            {
                if (r != string.Empty)
                {
                    r += "\n";
                }
                var coord = this.VRID.Coordinate != null ? " (" + PrintCoordinate.Invoke(this.VRID.Coordinate) + ")" : string.Empty;
                var num = (this.VRID.Num != null) ? $" Num {this.VRID.Num}" : string.Empty;
                r += $"VRID {this.VRID.RCNM} {this.VRID.RCID}{num}{coord}";
            }

            if (this.RelatedObjects != null)
            {
                if(r != string.Empty)
                {
                    r += "\nRelatedObjects";
                }

                foreach (var l in this.RelatedObjects)
                {
                    r += $"\n{l.GetType().Name} {l.FRID.RCNM} {l.FRID.RCID}";
                }
            }

            if (this.FRIDRelatedObjects != null)
            {
                if (r != string.Empty)
                {
                    r += "\nFRIDRelatedObjects";
                }
                foreach (var l in this.FRIDRelatedObjects)
                {
                    var coord = l.Coordinate != null ? " (" + PrintCoordinate.Invoke(l.Coordinate) + ")" : string.Empty;
                    r += $"\n{l.ClassName()} {l.RCNM} {l.RCID}{coord}";
                }
            }

            if (this.VRIDRelatedObjects != null)
            {
                if (r != string.Empty)
                {
                    r += "\nVRIDRelatedObjects";
                }
                foreach (var l in this.VRIDRelatedObjects)
                {
                    var coord = l.Coordinate != null ? " (" + PrintCoordinate.Invoke(l.Coordinate) + ")" : string.Empty;
                    var num = (l.Num != null) ? $" Num {l.Num}" : string.Empty;
                    r += $"\n{l.RCNM} {l.RCID}{num}{coord}";
                }
            }

            return r;
        }

        public string NoMesRefTilte()
        {
            // When PdfNo equals No the first line is just the number; otherwise both are labelled,
            // as "VldNo …" then "PdfNo …", followed by the message, Ref() and Title.
            return this.PdfNo == No ? $"{No}\n{XmlMessage}\n{Ref()}\n{Title}" : $"VldNo {No}\nPdfNo {PdfNo}\n{XmlMessage}\n{Ref()}\n{Title}";
        }

        public string Title => SpecialTitle ?? GetType().Name;

        public string SpecialTitle { get; set; } = null;

        /// <summary>
        /// Takes the first run of digits after any leading non-digits: "Check 42b7" gives 42. A
        /// string with no digits, or a run too long for int, fails TryParse and gives -1.
        /// </summary>
        public static int NoToInt(string str)
        {
            var n = new string(str.SkipWhile(c => !char.IsDigit(c)).TakeWhile(c => char.IsDigit(c)).ToArray());
            if (int.TryParse(n, out var n1))
            {
                return n1;
            }
            return -1;
        }

        /// <summary>
        /// Write-only. It sorts the list with SortFRIDs, then takes the entry whose NAME matches
        /// Item1 as the main FRID and removes it, so the main FRID is not also listed as related.
        /// If no entry matches, Item1 itself becomes the main FRID. A null Item1 leaves everything
        /// unset.
        /// </summary>
        public Tuple<FRID, List<FRID>> FRIDS
        {
            set
            {
                var l = Error.SortFRIDs(value.Item2);

                if (value.Item1 != null)
                {
                    var i = l.FindIndex(r => r.NAME.Equals(value.Item1.NAME));
                    if (i >= 0)
                    {
                        this.FRID = l[i];
                        l.RemoveAt(i);
                    }
                    else
                    {
                        this.FRID = value.Item1;
                    }

                    if (l.Count > 0)
                    {
                        this.FRIDRelatedObjects = l;
                    }
                }
            }
        }


        /// <summary>
        /// Same split as FRIDS but without sorting, and on the caller's own list: the match is
        /// removed from Item2, and that same list object is kept as VRIDRelatedObjects.
        /// </summary>
        public Tuple<VRID, List<VRID>> VRIDS
        {
            set
            {
                if (value.Item1 != null)
                {
                    var i = value.Item2.FindIndex(r => r.NAME.Equals(value.Item1.NAME));
                    if (i >= 0)
                    {
                        this.VRID = value.Item2[i];
                        value.Item2.RemoveAt(i);
                    }
                    else
                    {
                        this.VRID = value.Item1;
                    }

                    if (value.Item2.Count > 0)
                    {
                        this.VRIDRelatedObjects = value.Item2;
                    }
                }
            }
        }

        public Tuple<FRID, List<FRID>, List<VRID>> FRIDsWithVRIDs
        {
            set
            {
                this.FRIDS = new Tuple<FRID, List<FRID>>(value.Item1, value.Item2);

                // A null or empty Item3 makes this test false. Otherwise the vertices are kept,
                // with duplicates removed by Distinct, unless DeleteVRIDs reports that the related
                // features already make up the main feature exactly.
                if (value.Item3?.Count > 0)
                {
                    if (!this.DeleteVRIDs(value.Item1, value.Item2))
                    {
                        this.VRIDRelatedObjects = value.Item3.Distinct().ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the features in fRIDs fit together without overlap and their
        /// NetTopologySuite union equals fRID's geometry, so a separate vertex list adds nothing.
        /// An empty list throws ArgumentException, and any feature with a point Coordinate gives
        /// false at once.
        /// </summary>
        public bool DeleteVRIDs(FRID fRID, List<FRID> fRIDs)
        {
            if (fRIDs?.Count == 0)
            {
                throw new ArgumentException("The feature list is empty.", nameof(fRIDs));
            }
            else if (fRIDs.Exists(f => f.Coordinate != null))
            {
                return false;
            }

            // Each unordered pair is tested once, so three features give the pairs (0,1), (0,2)
            // and (1,2). An overlap, or one geometry lying wholly inside the other in either
            // direction, returns false.
            for (var i = 0; i < fRIDs.Count - 1; i++)
            {
                for (var j = i + 1; j < fRIDs.Count; j++)
                {
                    if (fRIDs[i].Geometry.Overlaps(fRIDs[j].Geometry) ||
                        fRIDs[i].Geometry.Within(fRIDs[j].Geometry) ||
                        fRIDs[i].Geometry.Contains(fRIDs[j].Geometry))
                    {
                        return false;
                    }
                }
            }

            if (new NetTopologySuite.Operation.Union.UnaryUnionOp(fRIDs.Select(f => f.Geometry)).Union().Equals(fRID.Geometry))
            {
                return true;
            }
            return false;
        }

        public virtual int MaxVldNum => 0;

        public delegate void Hook(LogEntry entry, object parameters);

        /// <summary>
        /// Starts as a no-op, so code can call EntryHook without a null check.
        /// </summary>
        public Hook EntryHook = new Hook(NoHook);

        private static void NoHook(LogEntry entry, object parameters)
        {
        }

        /// <summary>
        /// Returns a new list: features with a Coordinate come first, by X then Y, then those
        /// without, in input order. For example (2,1), (1,5), none, (1,3) becomes (1,3), (1,5),
        /// (2,1), none.
        /// </summary>
        public static List<FRID> SortFRIDs(List<FRID> fRIDs)
        {
            var l = fRIDs.Where(f => f.Coordinate != null).OrderBy(f => f.Coordinate.X).ThenBy(f => f.Coordinate.Y).ToList();
            var n = fRIDs.Where(f => f.Coordinate == null).ToList();
            l.AddRange(n);
            return l;
        }

        /// <summary>
        /// Sorts by Group (its value from Utils.GetXmlEnum), then Cat, Title, the main record NAME
        /// and XmlMessage. Last come the related FRID, S57Object and VRID lists, entry by entry,
        /// and the first key that differs decides.
        /// </summary>
        public int CompareTo(Error other)
        {
            var tCompare = S57Lib.Vld.Utils.GetXmlEnum(typeof(Group), Group).CompareTo(Vld.Utils.GetXmlEnum(typeof(Group), other.Group));
            if (tCompare != 0)
            {
                return tCompare;
            }

            var catCompare = this.Cat.CompareTo(other.Cat);
            if (catCompare != 0)
            {
                return catCompare;
            }

            var titleCompare = Title.CompareTo(other.Title);
            if (titleCompare != 0)
            {
                return titleCompare;
            }

            // The main NAME comes from the S57Object if set, else the FRID, else the VRID; when
            // this error has none but the other has one, this one sorts after it.
            NAME fNAME = this.S57Object?.NAME ?? FRID?.NAME ?? VRID?.NAME;
            NAME fOtherNAME = other.S57Object?.NAME ?? other.FRID?.NAME ?? other.VRID?.NAME;
            if( fNAME != null )
            {
                var fNameCompare = fNAME.CompareTo(fOtherNAME);
                if( fNameCompare != 0)
                {
                    return fNameCompare;
                }
            }
            else if( fOtherNAME != null)
            {
                return 1;
            }

            // A null message sorts first; string.CompareTo(null) returns 1 for a non-null message,
            // so the order holds from both sides.
            if(this.XmlMessage == null)
            {
                return (other.XmlMessage == null) ? 0 : -1;
            }

            var mesCompare = this.XmlMessage.CompareTo(other.XmlMessage);
            if (mesCompare != 0)
            {
                return mesCompare;
            }

            if (this.FRIDRelatedObjects != null)
            {
                // Entries are compared by position and NAME; when this list runs past the other's
                // end, or the other has no list, this error sorts after it.
                for (var i = 0; i < this.FRIDRelatedObjects.Count(); i++)
                {
                    if (other.FRIDRelatedObjects == null || i >= other.FRIDRelatedObjects.Count())
                    {
                        return 1;
                    }

                    var fr = this.FRIDRelatedObjects[i];
                    var fro = other.FRIDRelatedObjects[i];

                    var r = fr.NAME.CompareTo(fro.NAME);
                    if(r != 0)
                    {
                        return r;
                    }
                }
            }

            if (this.RelatedObjects != null)
            {
                for (var i = 0; i < this.RelatedObjects.Count(); i++)
                {
                    if (other.RelatedObjects == null || i >= other.RelatedObjects.Count())
                    {
                        return 1;
                    }

                    var s57 = this.RelatedObjects[i];
                    var o57 = other.RelatedObjects[i];

                    var r = s57.NAME.CompareTo(o57.NAME);
                    if (r != 0)
                    {
                        return r;
                    }
                }
            }

            if (this.VRIDRelatedObjects != null)
            {
                for (var i = 0; i < this.VRIDRelatedObjects.Count(); i++)
                {
                    if (other.VRIDRelatedObjects == null || i >= other.VRIDRelatedObjects.Count())
                    {
                        return 1;
                    }

                    var vr = this.VRIDRelatedObjects[i];
                    var vro = other.VRIDRelatedObjects[i];

                    var r = vr.NAME.CompareTo(vro.NAME);
                    if (r != 0)
                    {
                        return r;
                    }
                }
            }

            return 0;
        }

        public virtual bool IsCompareable => true;
    }
}
