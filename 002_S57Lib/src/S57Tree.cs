using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.Index.Chain;
using S57Lib.Coincindent;
using S57Lib.Geomery;
using S57Lib.MonotoneChainDir;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.FeatureAnalizer;
using S57Lib.Object.Spatial;
using S57Lib.Object.SpatialAnalizer;
using S57Lib.Points;
using S57Lib.Progress;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentAnalizer;
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.EmptyRef;
using S57Lib.S57DocumentError.InvalidRCNM;
using S57Lib.S57Objects;
using System.Reflection;

namespace S57Lib
{
    /// <summary>
    /// One cell (a base with its updates): reads it, builds features and geometry, runs every check
    /// and analyzer and holds the findings in Errors.
    /// </summary>
    public class S57Tree : IAnalized
    {
        public S57Tree(CheckFilter checkFilter = null)
        {
            CheckFilter = checkFilter;
        }

        /// <summary>
        /// The checks and analyzers to run; null runs all.
        /// </summary>
        public CheckFilter CheckFilter { get; set; }
        public bool ScaminPolicy { get; set; }
        public Catalog Catalog { get; set; }
        public StepProgress StepProgress { get; } = new StepProgress();
        public DateTime TimeStart { get; private set; }
        public DateTime TimePreprocessed { get; private set; }
        public DateTime TimeValidated { get; private set; }

        public FileInfo fileInfo { get; private set; }
        public bool IsUpdate { get; private set; }
        public Types.Ddr Ddr { get; private set; }
        public DSID DSID { get; private set; }
        public DSSI DSSI { get; private set; }
        public DSPM DSPM { get; private set; }

        public Dictionary<NAME, VRID> VRIDS { get; } = new Dictionary<NAME, VRID>();
        /// <summary>
        /// Feature records (RCNM = FE), also those of a class that gives no S57Object; records
        /// with another RCNM are kept apart in InvalidRCNMFRIDs.
        /// </summary>
        public Dictionary<NAME, FRID> FRIDS { get; } = new Dictionary<NAME, FRID>();
        public List<FRID> InvalidRCNMFRIDs { get; } = new List<FRID>();
        public List<S57Object> S57Objects { get; } = new List<S57Object>();
        public Dictionary<NAME, S57Object> S57ObjectsNAME { get; } = new Dictionary<NAME, S57Object>();
        public Dictionary<LNAM, S57Object> S57ObjectLNAMS { get; } = new Dictionary<LNAM, S57Object>();
        /// <summary>
        /// The FOIDs held by more than one feature.
        /// </summary>
        public Dictionary<LNAM, List<S57Object>> FOIDRepeatDic { get; } = new Dictionary<LNAM, List<S57Object>>();
        /// <summary>
        /// Masters: a master's NAME to its slaves. Slaves: a slave's NAME to its masters.
        /// </summary>
        public Dictionary<NAME, List<S57Object>> Masters { get; } = new Dictionary<NAME, List<S57Object>>();
        public Dictionary<NAME, List<S57Object>> Slaves { get; } = new Dictionary<NAME, List<S57Object>>();
        public List<S57Object> Group1 { get; private set; } = new List<S57Object>();
        public List<M_COVR> CATCOV1 { get; private set; } = new List<M_COVR>();
        public List<M_COVR> CATCOV2 { get; private set; } = new List<M_COVR>();
        public List<DEPARE> DEPARES { get; private set; } = new List<DEPARE>();
        public List<DRGARE> DRGARES { get; private set; } = new List<DRGARE>();
        public List<M_SDAT> M_SDATS { get; private set; } = new List<M_SDAT>();
        public List<List<S57Object>> DuplicateAttrFeatures { get; private set; } = new List<List<S57Object>>();
        public List<List<S57Object>> DuplicateAttrGeometryFeatures { get; private set; } = new List<List<S57Object>>();

        /// <summary>
        /// Unions of the valid area geometries of the classes named: Water is DEPARE, DRGARE and
        /// UNSARE, Ground is FLODOC, HULKES, LNDARE and PONTON, Coverage is M_COVR with CATCOV = 1,
        /// FullCoverage every M_COVR (the cell extent), Skin the skin of the earth (Group1).
        /// </summary>
        public Geometry LndareGeometry { get; private set; }
        public Geometry WaterGeometry { get; private set; }
        public Geometry GroundGeometry { get; private set; }
        public Geometry UNSAREsGeometry { get; private set; }
        public Geometry DEPAREsUNSAREsGeometry { get; private set; }
        public Geometry DEPAREsDRGAREsGeometry { get; private set; }
        public Geometry OspareGeometry { get; private set; }
        public Geometry M_QUALSGeometry { get; private set; }
        public Geometry M_ACCYSGeometry { get; private set; }
        public Geometry M_SDATSGeometry { get; private set; }
        public Geometry Coverage { get; private set; }
        public Geometry FullCoverage { get; private set; }
        public Geometry Skin { get; private set; }

        public NAME[] EdgesOfGroup1 { get; private set; } = new NAME[0];
        public NAME[] COALNE_ves { get; private set; } = new NAME[0];
        public List<VRID> BathymetricSkinOfTheEarth { get; private set; } = new List<VRID>();
        public STRtree<VRID> EdgesSTRtree { get; } = new STRtree<VRID>();
        public STRtree<S57Object> STRtree { get; } = new STRtree<S57Object>();
        public ICoincindent Coincindent { get; private set; }
        public List<SoundgPoint> SoundgPoints { get; } = new List<SoundgPoint>();
        public Dictionary<SoundgPoint, List<SoundgPoint>> CloseSoundgPoints { get; } = new Dictionary<SoundgPoint, List<SoundgPoint>>();
        public Dictionary<BasePoint, List<SoundgPoint>> UwtrocIntersectsSoundg { get; } = new Dictionary<BasePoint, List<SoundgPoint>>();
        /// <summary>
        /// The least DRVAL1 and the greatest DRVAL2 of the depth areas.
        /// </summary>
        public double? ShallowestDEPARE { get; private set; }
        public double? DeepestDEPARE { get; private set; }

        /// <summary>
        /// Features that point to a slave through an FFPT with RIND = S.
        /// </summary>
        public IEnumerable<S57Object> getMasters()
        {
            return S57Objects.Where(s => s.FRID.FFPTS?.Any(f => f.RIND == RIND.S) == true);
        }

        /// <summary>
        /// Reads the cell (X.000, or X.00n with updates 1..n applied), builds its features and
        /// geometry, runs every check and gathers the findings in Errors. A cell that cannot be read
        /// gives false with whatever was read; reading never throws on a bad cell.
        /// </summary>
        public bool ReadFile(string fileName)
        {
            TimeStart = DateTime.Now;
            fileInfo = new FileInfo(fileName);
            StepProgress.Step = Step.ISO8221;
            var map = new Map();
            try
            {
                var read = map.ReadMap(fileName);
                Ddr = map.Ddr;
                DSID = map.DSID;
                DSSI = map.DSSI;
                DSPM = map.DSPM;
                IsUpdate = map.IsUpdate;
                foreach (var error in map.Errors)
                    Errors.Add(error);
                StepProgress.Progress = 1;
                if (!read)
                    return false;
                IndexRecords(map.Objects, map.BaseAgency);
                if (DSPM != null && !LowWaterDatums.Contains(DSPM.SDAT))
                    Errors.Add(new SdatNotLowWater());
                if (DSPM != null && !HighWaterDatums.Contains(DSPM.VDAT))
                    Errors.Add(new VdatNotHighWater());
                if (map.IsDeletedCell)
                    return true;

                BuildVectors();
                BuildFeatures();
                Generate();
                TimePreprocessed = DateTime.Now;

                Analize();
                StepProgress.Step = Step.Attribute;
                StepProgress.MaxProgress = S57Objects.Count;
                foreach (var s57Object in S57Objects)
                {
                    // A feature whose checks fail on a bad cell loses only its own findings.
                    try
                    {
                        foreach (var error in s57Object.Check())
                            Errors.Add(error);
                    }
                    catch (Exception)
                    {
                    }
                    StepProgress.Progress++;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                foreach (var error in map.Objects.OfType<VRID>().SelectMany(v => v.Errors).Concat(map.Objects.OfType<FRID>().SelectMany(f => f.Errors)))
                    Errors.Add(error);
                TimeValidated = DateTime.Now;
            }
        }

        /// <summary>
        /// Indexes the records by NAME, attaches this tree to them and reports the record-level
        /// errors: a repeated NAME (check 3), an RCNM outside table 2.2 (check 4), an RCID out of
        /// range (check 5), and a FOID/AGEN other than the base's.
        /// </summary>
        private void IndexRecords(List<object> objects, ushort baseAgency)
        {
            foreach (var vRID in objects.OfType<VRID>())
            {
                vRID.S57Tree = this;
                CheckRCID(vRID.NAME, "VRID", null, vRID);
                if (vRID.RCNM != RCNM.VI && vRID.RCNM != RCNM.VC && vRID.RCNM != RCNM.VE)
                    Errors.Add(new InvalidRCNMVRID { NAME = vRID.NAME, VRID = vRID });
                else if (!VRIDS.TryAdd(vRID.NAME, vRID))
                    Errors.Add(new DuplicateRcnmRcid(vRID.NAME) { VRID = vRID });
            }
            foreach (var fRID in objects.OfType<FRID>())
            {
                fRID.S57Tree = this;
                CheckRCID(fRID.NAME, "FRID", fRID, null);
                if (fRID.RCNM != RCNM.FE)
                {
                    Errors.Add(new InvalidRCNMFRID { NAME = fRID.NAME, FRID = fRID });
                    InvalidRCNMFRIDs.Add(fRID);
                }
                else if (!FRIDS.TryAdd(fRID.NAME, fRID))
                    Errors.Add(new DuplicateRcnmRcid(fRID.NAME) { FRID = fRID });
                if (fRID.FOID != null && fRID.FOID.AGEN != baseAgency)
                    Errors.Add(new FoidAgenDoesntMatchBase { FRID = fRID, RealAgen = baseAgency });
            }
        }

        /// <summary>
        /// S-57 VERDAT values of the low and of the high water datums, each with 24, local datum.
        /// </summary>
        private static readonly byte[] LowWaterDatums = { 1, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 22, 23, 24, 27 };
        private static readonly byte[] HighWaterDatums = { 16, 17, 18, 20, 21, 24, 28, 29, 30 };

        private void CheckRCID(NAME nAME, string field, FRID fRID, VRID vRID)
        {
            if (nAME.RCID < 1 || nAME.RCID > 4294967294)
                Errors.Add(new InvalidRCID { NAME = nAME, objType = field, FRID = fRID, VRID = vRID });
        }

        /// <summary>
        /// Node geometry first, then the edges, which read their nodes' geometry.
        /// </summary>
        private void BuildVectors()
        {
            StepProgress.Step = Step.VRIDS;
            StepProgress.MaxProgress = VRIDS.Count;
            foreach (var vRID in VRIDS.Values.OrderBy(v => v.RCNM == RCNM.VE))
            {
                VRIDAnalizer analizer = vRID.RCNM switch
                {
                    RCNM.VI => new VIAnalizer(vRID),
                    RCNM.VC => new VCAnalizer(vRID),
                    _ => new VEAnalizer(vRID),
                };
                Run(analizer);
                StepProgress.Progress++;
            }
        }

        /// <summary>
        /// Feature geometry by PRIM, then the typed feature; records of unknown class give none.
        /// </summary>
        private void BuildFeatures()
        {
            StepProgress.Step = Step.FRIDS;
            StepProgress.MaxProgress = FRIDS.Count;
            var creator = new S57ObjectCreator();
            foreach (var fRID in FRIDS.Values)
            {
                FRIDAnalizer analizer = fRID.PRIM switch
                {
                    PRIM.P => new PAnalizer(fRID),
                    PRIM.L => new LAnalizer(fRID),
                    PRIM.A => new AAnalizer(fRID),
                    _ => null,
                };
                if (analizer != null)
                    Run(analizer);
                var s57Object = creator.Create(fRID);
                if (s57Object != null)
                    S57Objects.Add(s57Object);
                StepProgress.Progress++;
            }
        }

        /// <summary>
        /// Builds the indexes, unions, edge sets and point sets the checks read, and the feature
        /// state that depends on other features.
        /// </summary>
        private void Generate()
        {
            StepProgress.Step = Step.Generate;
            var steps = new Action[] { Relations, Classes, Geometries, Edges, Soundings, Duplicates, Depths };
            StepProgress.MaxProgress = steps.Length;
            foreach (var step in steps)
            {
                step();
                StepProgress.Progress++;
            }
        }

        private void Relations()
        {
            foreach (var s57Object in S57Objects)
            {
                S57ObjectsNAME[s57Object.NAME] = s57Object;
                var fOID = s57Object.FRID.FOID;
                if (fOID == null)
                    continue;
                if (!S57ObjectLNAMS.TryAdd(fOID, s57Object))
                {
                    if (!FOIDRepeatDic.ContainsKey(fOID))
                        FOIDRepeatDic[fOID] = new List<S57Object> { S57ObjectLNAMS[fOID] };
                    FOIDRepeatDic[fOID].Add(s57Object);
                }
            }
            foreach (var s57Object in S57Objects.Where(s => s.FRID.FFPTS != null))
            {
                foreach (var fFPT in s57Object.FRID.FFPTS)
                {
                    if (fFPT.LNAM == null || !S57ObjectLNAMS.TryGetValue(fFPT.LNAM, out var related))
                        continue;
                    if (fFPT.RIND == RIND.S)
                    {
                        AddTo(Masters, s57Object.NAME, related);
                        AddTo(Slaves, related.NAME, s57Object);
                    }
                    if (s57Object is C_AGGR c_AGGR)
                    {
                        c_AGGR.AggegateMembers.Add(related);
                        related.C_AGGRS ??= new List<S57Object>();
                        related.C_AGGRS.Add(c_AGGR);
                    }
                    if (s57Object is C_ASSO c_ASSO)
                        c_ASSO.AssociatedMembers.Add(related);
                }
            }
        }

        private static void AddTo(Dictionary<NAME, List<S57Object>> dictionary, NAME key, S57Object value)
        {
            if (!dictionary.TryGetValue(key, out var list))
                dictionary[key] = list = new List<S57Object>();
            list.Add(value);
        }

        private void Classes()
        {
            Group1 = S57Objects.Where(s => s.IsGroup1()).ToList();
            CATCOV1 = S57Objects.OfType<M_COVR>().Where(m => m.CATCOV == 1).ToList();
            CATCOV2 = S57Objects.OfType<M_COVR>().Where(m => m.CATCOV == 2).ToList();
            DEPARES = S57Objects.OfType<DEPARE>().ToList();
            DRGARES = S57Objects.OfType<DRGARE>().ToList();
            M_SDATS = S57Objects.OfType<M_SDAT>().ToList();
            ShallowestDEPARE = DEPARES.Min(d => d.DRVAL1);
            DeepestDEPARE = DEPARES.Max(d => d.DRVAL2);
            foreach (var s57Object in S57Objects.Where(s => s.FRID.Geometry != null))
                STRtree.Insert(s57Object.FRID.Geometry.EnvelopeInternal, s57Object);
            STRtree.Build();
        }

        /// <summary>
        /// Union of the valid area geometries of the features that match.
        /// </summary>
        private Geometry AreaUnion(Func<S57Object, bool> match)
        {
            return NtsOperations.Union(S57Objects.Where(s => s.FRID.PRIM == PRIM.A && match(s)).ToList());
        }

        private void Geometries()
        {
            LndareGeometry = AreaUnion(s => s is LNDARE);
            WaterGeometry = AreaUnion(s => s.IsWater());
            GroundGeometry = AreaUnion(s => s.IsGround());
            UNSAREsGeometry = AreaUnion(s => s is UNSARE);
            DEPAREsUNSAREsGeometry = AreaUnion(s => s is DEPARE || s is UNSARE);
            DEPAREsDRGAREsGeometry = AreaUnion(s => s is DEPARE || s is DRGARE);
            OspareGeometry = AreaUnion(s => s is OSPARE);
            M_QUALSGeometry = AreaUnion(s => s is M_QUAL);
            M_ACCYSGeometry = AreaUnion(s => s is M_ACCY);
            M_SDATSGeometry = AreaUnion(s => s is M_SDAT);
            Coverage = AreaUnion(s => s is M_COVR { CATCOV: 1 });
            FullCoverage = AreaUnion(s => s is M_COVR);
            Skin = AreaUnion(s => s.IsGroup1());
        }

        private static NAME[] EdgeNames(IEnumerable<S57Object> s57Objects)
        {
            var names = s57Objects.Where(s => s.FRID.FSPTS != null).SelectMany(s => s.FRID.FSPTS)
                .Select(f => f.NAME).Where(n => n.RCNM == RCNM.VE).Distinct().ToArray();
            Array.Sort(names);
            return names;
        }

        /// <summary>
        /// Edge sets and the edge index. The bathymetric skin is the edges shared by two depth or
        /// dredged areas; a depth contour lies on the boundary when all its edges bound skin of
        /// the earth areas. Edges that lie on one another (from VRIDMonotoneChainOverlapAction) are
        /// equal when each lies wholly on the other, otherwise overlapping.
        /// </summary>
        private void Edges()
        {
            EdgesOfGroup1 = EdgeNames(Group1);
            COALNE_ves = EdgeNames(S57Objects.OfType<COALNE>());
            BathymetricSkinOfTheEarth = S57Objects.Where(s => (s is DEPARE || s is DRGARE) && s.FRID.PRIM == PRIM.A && s.FRID.FSPTS != null)
                .SelectMany(s => s.FRID.FSPTS.Select(f => f.NAME).Distinct())
                .GroupBy(n => n).Where(g => g.Count() > 1 && VRIDS.ContainsKey(g.Key) && VRIDS[g.Key].Geometry != null)
                .Select(g => VRIDS[g.Key]).ToList();
            foreach (var depcnt in S57Objects.OfType<DEPCNT>())
                depcnt.IsLocatedOnBoundary = depcnt.FullCoincidentToGroup1();

            var edges = VRIDS.Values.Where(v => v.RCNM == RCNM.VE && v.Geometry is LineString).ToList();
            foreach (var edge in edges)
                EdgesSTRtree.Insert(edge.Geometry.EnvelopeInternal, edge);
            EdgesSTRtree.Build();

            var geo = new Geo(this);
            var chains = edges.ToDictionary(e => e, e => MonotoneChainBuilder.GetChains(e.Geometry.Coordinates, e));
            var problemSegments = new Dictionary<uint, Dictionary<uint, List<int>>>();
            foreach (var edge in edges)
            {
                var envelope = new Envelope(edge.Geometry.EnvelopeInternal);
                envelope.ExpandBy(OverlapTolerance);
                // Each pair is taken in both orders: of two segments of equal length the action
                // records only the first one's.
                foreach (var other in EdgesSTRtree.Query(envelope).Where(o => o != edge))
                {
                    var action = new VRIDMonotoneChainOverlapAction(edge, other, problemSegments, geo);
                    foreach (var mc1 in chains[edge])
                        foreach (var mc2 in chains[other])
                            mc1.ComputeOverlaps(mc2, OverlapTolerance, action);
                }
            }
            var segments = edges.ToDictionary(e => e.RCID, e => e.Geometry.NumPoints - 1);
            bool Lies(uint a, uint b) => problemSegments.TryGetValue(a, out var on) && on.TryGetValue(b, out var starts) && starts.Distinct().Count() == segments[a];
            var equalEdges = new Dictionary<uint, List<uint>>();
            var overlapsEdges = new Dictionary<uint, List<uint>>();
            foreach (var (a, b) in problemSegments.SelectMany(p => p.Value.Keys.Select(k => (p.Key, k))))
            {
                var target = Lies(a, b) && Lies(b, a) ? equalEdges : overlapsEdges;
                AddEdge(target, a, b);
                AddEdge(target, b, a);
            }
            Coincindent = new CoincindentWithProblemVRID(equalEdges, overlapsEdges);
        }

        /// <summary>
        /// Envelope margin in degrees for the search of edges lying on one another (about 0.1 m).
        /// </summary>
        private const double OverlapTolerance = 1e-6;

        private static void AddEdge(Dictionary<uint, List<uint>> edges, uint a, uint b)
        {
            if (!edges.TryGetValue(a, out var list))
                edges[a] = list = new List<uint>();
            if (!list.Contains(b))
                list.Add(b);
        }

        /// <summary>
        /// Every sounding point with the depth area it lies in; soundings sharing a position
        /// (check 81), and underwater rocks at the position of a sounding (check 1641).
        /// </summary>
        private void Soundings()
        {
            foreach (var soundg in S57Objects.OfType<SOUNDG>().Where(s => s.FRID.Geometry != null))
            {
                var coordinates = soundg.FRID.Geometry.Coordinates;
                for (int i = 0; i < coordinates.Length; i++)
                {
                    var point = new Point(coordinates[i]);
                    SoundgPoints.Add(new SoundgPoint
                    {
                        S57Object = soundg,
                        Coordinate = coordinates[i],
                        Index = i + 1,
                        DRVAL = (IDrval)STRtree.Query(point.EnvelopeInternal).FirstOrDefault(d => (d is DEPARE || d is DRGARE)
                            && d.FRID.PRIM == PRIM.A && (d.FRID.Geometry?.IsValid ?? false) && d.FRID.Geometry.Covers(point)),
                    });
                }
            }
            foreach (var group in SoundgPoints.GroupBy(p => (p.Coordinate.X, p.Coordinate.Y)).Where(g => g.Count() > 1))
            {
                var first = group.First();
                foreach (var other in group.Skip(1))
                {
                    // Soundings of one feature are told apart by index, soundings of different
                    // features at feature level.
                    var key = other.S57Object == first.S57Object ? first
                        : new SoundgPoint { S57Object = first.S57Object, Coordinate = first.Coordinate, DRVAL = first.DRVAL };
                    if (!CloseSoundgPoints.TryGetValue(key, out var list))
                        CloseSoundgPoints[key] = list = new List<SoundgPoint>();
                    list.Add(other);
                }
            }
            var positions = SoundgPoints.ToLookup(p => (p.Coordinate.X, p.Coordinate.Y));
            foreach (var uwtroc in S57Objects.OfType<UWTROC>().Where(u => u.FRID.PRIM == PRIM.P && u.FRID.Geometry != null))
            {
                var coordinate = uwtroc.FRID.Geometry.Coordinate;
                var soundings = positions[(coordinate.X, coordinate.Y)].ToList();
                if (soundings.Count > 0)
                    UwtrocIntersectsSoundg[new BasePoint { S57Object = uwtroc, Coordinate = coordinate }] = soundings;
            }
        }

        /// <summary>
        /// Groups of features of one class with equal attributes (check 45b), and within them
        /// those with equal geometry too (check 67a), whose members share DuplicateClassGeometryGroup.
        /// </summary>
        private void Duplicates()
        {
            DuplicateAttrFeatures = S57Objects.GroupBy(AttributesKey).Where(g => g.Count() > 1).Select(g => g.ToList()).ToList();
            DuplicateAttrGeometryFeatures = DuplicateAttrFeatures
                .SelectMany(g => g.Where(s => s.FRID.Geometry != null).GroupBy(s => (s.FRID.PRIM, GeometryKey(s.FRID.Geometry))))
                .Where(g => g.Count() > 1).Select(g => g.ToList()).ToList();
            for (int i = 0; i < DuplicateAttrGeometryFeatures.Count; i++)
                foreach (var s57Object in DuplicateAttrGeometryFeatures[i])
                    s57Object.DuplicateClassGeometryGroup = i;
        }

        /// <summary>
        /// Class and the values of its attribute properties, compared as S57Object.ClassAddAttrsEqual does.
        /// </summary>
        private static string AttributesKey(S57Object s57Object)
        {
            var values = s57Object.GetType().GetProperties().Where(p => Enum.IsDefined(typeof(Attr), p.Name)).OrderBy(p => p.Name)
                .Select(p => p.GetValue(s57Object) switch
                {
                    null => "\u0001",
                    List<int> list => string.Join(",", list),
                    var value => value.ToString(),
                });
            return s57Object.GetType().Name + "\u0000" + string.Join("\u0000", values);
        }

        private static string GeometryKey(Geometry geometry)
        {
            var copy = geometry.Copy();
            copy.Normalize();
            return copy.AsText();
        }

        /// <summary>
        /// A depth area without holes whose outline lies wholly on other depth areas is isolated:
        /// shallow when they are all deeper, deep when they are all shallower.
        /// </summary>
        private void Depths()
        {
            foreach (var depare in DEPARES.Where(d => d.FRID.PRIM == PRIM.A && d.DRVAL1 != null && d.FRID.Geometry is Polygon { NumInteriorRings: 0, IsValid: true }))
            {
                var ring = ((Polygon)depare.FRID.Geometry).ExteriorRing;
                var neighbours = STRtree.Query(ring.EnvelopeInternal).OfType<DEPARE>()
                    .Where(n => n != depare && n.FRID.PRIM == PRIM.A && n.DRVAL1 != null && (n.FRID.Geometry?.IsValid ?? false) && n.FRID.Geometry.Intersects(ring))
                    .ToList();
                if (neighbours.Count == 0 || !ring.CoveredBy(NtsOperations.Union(neighbours.Select(n => n.FRID.Geometry))))
                    continue;
                if (neighbours.All(n => n.DRVAL1 > depare.DRVAL1))
                    depare.DEPAREType = DEPAREType.IsolatedShallow;
                else if (neighbours.All(n => n.DRVAL1 < depare.DRVAL1))
                    depare.DEPAREType = DEPAREType.IsolatedDeep;
            }
        }

        /// <summary>
        /// Every document analyzer, built by reflection from its (S57Tree) constructor. Of two that
        /// raise the same error only the fuller runs: COALNE's CoalneNoLndare, VertexDensityAnalizer,
        /// and InvalidSubfieldFormat for UpdateDsidUadt.
        /// </summary>
        protected override void CreateAnalizers()
        {
            var replaced = new[] { typeof(S57DocumentAnalizer.CoalneNoLndare), typeof(S57DocumentAnalizer.VertexDensity), typeof(S57DocumentAnalizer.UpdateDsidUadt) };
            foreach (var type in typeof(DocumentAnalizer).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(DocumentAnalizer)) && !t.IsAbstract && !replaced.Contains(t)))
            {
                Analizers.Add((IAnalizer)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null));
            }
        }
    }
}
