using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: LineSequence
    prefix: 13a

    a) S-58
    CHECK_ID: SHOREL_Representation-13a, RESARE_Representation-13a, CSYMBOL_Representation-13a
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive line which references multiple edges where the vector records are not referenced sequentially.*
    XML message: *Discontinuous edges or edges are negated and in reversed order for {rcnm} {rcid}.*
    Solution: *Amend records to reference edges sequentially.*
    Rule number: *S-58, Ed. 6.1.0, check 13a*
    S-57, Ed. 3.1, Part 3 *§ 4.7.2*
    S-57 ENC Product Specification, Ed. 2.0, *§ 3.8*

    */
    public class LineSequence : Errors.Error
    {
        /// <summary>
        /// Two consecutive edge references with their orientations; the pair is what fails to
        /// chain.
        /// </summary>
        public readonly ORNT ORNT1;
        public readonly VRID VRID1;
        public readonly ORNT ORNT2;
        public readonly VRID VRID2;

        /// <summary>
        /// Order matters: the first pair is the earlier reference and the second is the one that
        /// follows it.
        /// </summary>
        public LineSequence(ORNT oRNT1, VRID vRID1, ORNT oRNT2, VRID vRID2)
        {
            ORNT1 = oRNT1;
            VRID1 = vRID1;
            ORNT2 = oRNT2;
            VRID2 = vRID2;
        }

        public override string No => "13a";
        public override string Descripton => "For each feature object of geometric primitive line which references multiple edges where the vector records are not referenced sequentially.";
        public override string Message => "Edges are not referenced sequentially.";
        public override string Solution => "Amend records to reference edges sequentially.";
        public override Errors.Cat Cat => Errors.Cat.C;
        /// <summary>
        /// Example output: "ORNT1:Forward ORNT2:Reverse" followed by each VRID on its own line.
        /// </summary>
        public override string ObjectsText => string.Format("ORNT1:{0} ORNT2:{1}\n{2}\n{3}", ORNT1, ORNT2, VRID1, VRID2);
        /// <summary>
        /// The XML text and reference stay empty, although a check number is given.
        /// </summary>
        public override string XmlMessage => string.Empty;
        public override string XmlReference => string.Empty;
        /// <summary>
        /// Topology category, because the fault lies in how edges connect, not in attribute values.
        /// </summary>
        public override Errors.Category Category => Errors.Category.Topology;

        private LineSequence() { }
    }
}
