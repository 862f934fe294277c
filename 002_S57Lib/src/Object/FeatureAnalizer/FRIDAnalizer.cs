/*
 * Runs a fixed sequence of checks over one feature record and its pointers to spatial records, and
 * records problems in the record's Errors list. Analize first confirms that every pointer resolves
 * in the tree's VRIDS table, which lets the later steps index that table directly. It then runs
 * the subclass check of pointer attributes, a traversal that verifies consecutive edges meet at
 * shared nodes and that area rings close, and a check of the FOID subfields. Only a failed pointer
 * lookup, or a failed subclass check for an area primitive, stops the sequence early; the
 * traversal only adds errors. The subclass CheckGeometry supplies the final result.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using static S57Lib.S57Attribute.Agency;
using S57Lib.Object.FeatureError;
using S57Lib.Object.Validation;

namespace S57Lib.Object.FeatureAnalizer
{
    /// <summary>
    /// Базовый класс для анализа примитивов
    /// </summary>
    public abstract class FRIDAnalizer : IAnalizer
    {
        /// <summary>
        /// Feature record under analysis, set by the constructor; every check reads its pointers
        /// and tree and appends findings to its Errors list.
        /// </summary>
        protected FRID fRID;
        public FRIDAnalizer(FRID fRID)
        {
            this.fRID = fRID;
        }
        /// <summary>
        /// Проверка примитива на соответсвие примитиву
        /// </summary>
        /// <returns></returns>
        public bool Analize()
        {
            long rcid = fRID.RCID;

            // Must come first: later steps index S57Tree.VRIDS by pointer name without checking,
            // and a missing key would throw there.
            if (!this.CheckFspts())
                return false;
            // CheckFsptsFeatures always runs, so its errors are recorded for every primitive, but
            // its false result stops the analysis only for areas.
            if (!this.CheckFsptsFeatures() && (fRID.PRIM == PRIM.A))
                return false; 
            // The result is discarded; gaps between edges surface only as CurvesNotSequential
            // errors, and the geometry is still built afterwards.
            this.CheckCurvesSequence();

            this.CheckFOIDAttribute();

            return this.CheckGeometry();
        }
        /// <summary>
        /// Проверка взаимосвязи ссылочных векторов
        /// </summary>
        /// <returns></returns>
        private bool CheckFspts()
        {
            // Every pointer is visited, and any name absent from VRIDS makes the result false, but
            // NoFeatureGeom is added for it only when the tree is an update.
            var result = true;
            if (fRID.FSPTS != null)
            {
                foreach (var fSPT in fRID.FSPTS)
                {
                    if (!fRID.S57Tree.VRIDS.ContainsKey(fSPT.NAME))
                    {
                        if (fRID.S57Tree.IsUpdate) 
                            fRID.Errors.Add(new NoFeatureGeom { FRID = fRID});
                        result = false;
                    }
                }
            }
            else
            {
                // геометрические объекты и коллекции могут не иметь FSPT
                if (!fRID.IsCollection) fRID.Errors.Add(new NoFeatureGeom { FRID = fRID });
                // A record without pointers always fails, yet only a non-collection gets an error
                // for it.
                return false;
            }
            return result;
        }

        /// <summary>
        /// Returns null when the record has no pointers. Otherwise it returns each name of the
        /// given record type that occurs more than once, listed once, grouped by NAME's equality.
        /// Example: pointers to edges A, B, A, A give [A].
        /// </summary>
        protected List<NAME> GetFSTPSDublicates(RCNM rCNM)
        {
            if (fRID.FSPTS == null) return null;
			var dublicatesNames = fRID.FSPTS.Where(f => f.NAME.RCNM == rCNM).GroupBy(f => f.NAME).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            return dublicatesNames;
        }
        /// <summary>
        /// Resolves names through the VRIDS indexer, so each name must already be a key, which
        /// CheckFspts ensures for pointer names; the output order follows the input list.
        /// </summary>
        protected List<VRID> GetVRIDS(List<NAME> nAMEs)
        {
            List<VRID> result = new List<VRID>();
            foreach(var name in nAMEs)
            {
                result.Add(fRID.S57Tree.VRIDS[name]);
            }
            return result;
		}
        /// <summary>
        /// Проверка связности кривых объекта
        /// </summary>
        /// <returns></returns>
        private bool CheckCurvesSequence() // Должны быть проверены ссылки (VRP уже установлено)
        {
            if (fRID.PRIM == PRIM.P || fRID.PRIM == PRIM.N) return true; // Проверяем только линии и площади
            // result becomes true once any gap is found; the method returns its negation, so true
            // means the edges chain without gaps.
            bool result = false;
            if (fRID.FSPTS == null) return false;
            // проверка на то, что все FSPT имеют ORNT F или R
            int errinORNT = fRID.FSPTS.Where(f => f.ORNT != ORNT.F && f.ORNT != ORNT.R).Count();
            // Any pointer with another orientation ends the check without recording an error here.
            if (errinORNT > 0) return false;

            if (fRID.PRIM == PRIM.L) // Линия?
            {
                // Despite its name, currentcurve holds the node where the previous edge ended, and
                // prevcurve holds that edge.
                VRID currentcurve = null;
                VRID prevcurve = null;
                for (int i = 0; i < fRID.FSPTS.Count; i++)
                {
                    var fspt = fRID.FSPTS[i];
                    var curve = this.fRID.S57Tree.VRIDS[fspt.NAME];
                    if (curve.VRPTS == null)
                    {
                        return false;
                           
                    }
                    // A forward edge is entered at its TOPI B node and a reversed one at its TOPI
                    // E node. Example: edge e1 F with B=n1, E=n2, then e2 R with B=n3, E=n2: e2
                    // starts at n2, which matches e1's end, and leaves at n3.
                    var beginVCTOPI = fspt.ORNT == ORNT.F ? TOPI.B : TOPI.E;
                    var beginVcName = curve.VRPTS.Where(v => v.TOPI == beginVCTOPI).Select(v => v.NAME).FirstOrDefault();
                    if (beginVcName == null)
                    {
                        return false;
                    }
                    if (this.fRID.S57Tree.VRIDS.ContainsKey(beginVcName))
                    {
                        VRID beginVC = this.fRID.S57Tree.VRIDS[beginVcName];
                        // Nodes are compared by reference to the VRID taken from the table; the
                        // first edge has no earlier end to compare with.
                        if (currentcurve != null && beginVC != currentcurve)
                        {
                            // The error lists the previous end node, the previous edge and the
                            // current edge with duplicates removed; the walk goes on, so every gap
                            // is reported.
                            fRID.Errors.Add(new CurvesNotSequential { FRID = fRID, VRIDRelatedObjects = new List<VRID>() { currentcurve, prevcurve, curve }.Distinct().ToList() });
                            result = true;
                        }
                        var endVCTOPI = fspt.ORNT == ORNT.F ? TOPI.E : TOPI.B;
                        var endVcName = curve.VRPTS.Where(v => v.TOPI == endVCTOPI).Select(v => v.NAME).FirstOrDefault();
                        if (endVcName == null)
                        {
                            return false;
                        }
                        // If the end node is not in the table, currentcurve keeps the older node,
                        // and the next edge is compared against that.
                        if (this.fRID.S57Tree.VRIDS.ContainsKey(endVcName))
                        {
                            currentcurve = this.fRID.S57Tree.VRIDS[endVcName];
                            prevcurve =  curve;
                        }
                    }
                }
            }
            else
            {   // Area
                USAG lastUSAG = USAG.N;
                for (int i = 0; i < fRID.FSPTS.Count; i++)
                {
                    var fspt = fRID.FSPTS[i];
                    if (fspt.USAG == USAG.N) // Недопустимый для полигона
                    {
                        return false;
                    }
                    if (i == 0)
                    {
                        if (fspt.USAG != USAG.E && fspt.USAG != USAG.C) // первое кольцо внешнее или кусочно-линейное стостовляющее внешнее
                        {
                            return false;
                        }
                    }
                    else if (lastUSAG == USAG.I)
                    {
                        if (fspt.USAG == USAG.E || fspt.USAG == USAG.C)
                        {
                            return false;
                        }
                    }
                    lastUSAG = fspt.USAG;
                }
                // The second pass traces rings: firstVCOfCurrentRing is the start node of the ring
                // being walked and is null between rings.
                VRID firstVCOfCurrentRing = null;
                VRID currentcurve = null;
                VRID prevcurve = null;
                lastUSAG = USAG.N;
                foreach (var fspt in fRID.FSPTS)
                {
                    // Starting an interior ring forgets the previous ring's end node, so its first
                    // edge is not reported as a gap.
                    if (firstVCOfCurrentRing == null && fspt.USAG == USAG.I)
                    {
                        currentcurve = null;
                        prevcurve = null;
                    }
                    var curve = this.fRID.S57Tree.VRIDS[fspt.NAME];
                    if (curve.VRPTS == null)
                    {
                        return false;
                    }
                    var beginVCTOPI = fspt.ORNT == ORNT.F ? TOPI.B : TOPI.E;
                    var beginVcName = curve.VRPTS.Where(v => v.TOPI == beginVCTOPI).Select(v => v.NAME).FirstOrDefault();
                    if (beginVcName == null)
                    {
                        return false;
                    }
                    if (this.fRID.S57Tree.VRIDS.ContainsKey(beginVcName))
                    {
                        var beginVC = this.fRID.S57Tree.VRIDS[beginVcName];
                        if (currentcurve != null && beginVC != currentcurve)
                        {
                            fRID.Errors.Add(new CurvesNotSequential { FRID = fRID, VRIDRelatedObjects = new List<VRID>() { currentcurve, prevcurve, curve }.Distinct().ToList() });
                            result = true;
                        }
                        var endVCTOPI = fspt.ORNT == ORNT.F ? TOPI.E : TOPI.B;
                        var endVcName = curve.VRPTS.Where(v => v.TOPI == endVCTOPI).Select(v => v.NAME).FirstOrDefault();
                        if (endVcName == null)
                        {
                            return false;
                        }
                        if (this.fRID.S57Tree.VRIDS.ContainsKey(endVcName))
                        {
                            var endVC = this.fRID.S57Tree.VRIDS[endVcName];
                            if (firstVCOfCurrentRing != null)
                            {
                                // Returning to the ring's start node closes the ring, so the next
                                // edge begins a new one.
                                if (endVC == firstVCOfCurrentRing)
                                {
                                    firstVCOfCurrentRing = null;
                                }
                            }
                            else if (endVC != beginVC)
                            {
                                // An edge whose end equals its begin closes on itself and leaves
                                // no ring open; otherwise its begin node starts a new ring.
                                firstVCOfCurrentRing = beginVC;
                            }
                            currentcurve = endVC;
                            prevcurve = curve;
                            lastUSAG = fspt.USAG;
                        }
                    }
                }
            }

            return !result;
        }
        /// <summary>
        /// Checks FIDN and FIDS with the shared range validators and then the producing agency;
        /// each failure adds its own error, so one record can collect up to three.
        /// </summary>
        private void CheckFOIDAttribute()
        {

			uint fidn = fRID.FOID.FIDN;
            if (!UIntValidationAttribute.Valid(fidn))
            {
                fRID.Errors.Add(new InvalidFOID { FRID = fRID, Value = fidn, SubFieldName = "FIDN" });
            }
			ushort idsn = fRID.FOID.FIDS;
			if (!UShortValidationAttribute.Valid(idsn))
			{
				fRID.Errors.Add(new InvalidFOID { FRID = fRID, Value = idsn, SubFieldName = "FIDS" });
			}
			// An agency equal to the dataset's own DSID agency is accepted without a lookup;
			// otherwise the code must match the Num of an entry in Producers.
			if (fRID.S57Tree.DSID != null && fRID.FOID.AGEN == fRID.S57Tree.DSID.AGEN)
                return;
            if (
                    Producers.FirstOrDefault(p => p.Num == fRID.FOID.AGEN) == null
               )
                fRID.Errors.Add(new InvalidFoidAgen { FRID = fRID, Value = fRID.FOID.AGEN });
        }
        #region Abstract members
        #region FSPT's validation
        /// <summary>
        /// Проверка примитивов находящихся по ссылке (FSPT) на соответствие 
        /// типу примитива
        /// </summary>
        /// <returns></returns>
        public abstract bool CheckFsptsFeatures();
        /// <summary>
        /// Проверка допустимости описания атрибута USAG у примитива, находящегося по ссылке
        /// </summary>
        /// <param name="fSPT"></param>
        /// <returns></returns>
        public abstract bool CheckUSAG(FSPT fSPT);
        /// <summary>
        /// Проверка допустимости описания атрибута ORNT у примитива, находящегося по ссылке
        /// </summary>
        /// <param name="fSPT"></param>
        /// <returns></returns>
        public abstract bool CheckORNT(FSPT fSPT);
        /// <summary>
        /// Проверка допустимости описания атрибута MASK у примитива, находящегося по ссылке
        /// </summary>
        /// <param name="fSPT"></param>
        /// <returns></returns>
        public abstract bool CheckMASK(FSPT fSPT);
        #endregion
        #region Geometry validation
        /// <summary>
        /// Проверка целостности геометрии объекта
        /// </summary>
        /// <returns></returns>
        public abstract bool CheckGeometry();
        #endregion
        #endregion //Abstract members
    }
}
