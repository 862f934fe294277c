/*
 * Line variant 61a: sets its own PdfNo and a description limited to line features that are within
 * or cross land or an intertidal DEPARE.
 */
namespace S57Lib.S57ObjectError.SubmergedFeatureOnLand
{
    public class SubmergedFeatureOnLand1 : SubmergedFeatureOnLand
    {
        public override string PdfNo { get { return "61a"; } }
        public override string Descripton { get { return "For each feature object of geometric primitive line where WATLEV is Equal to 3 (always underwater/submerged) which is WITHIN OR CROSSES a LNDARE feature object of geometric primitive area OR is WITHIN OR CROSSES an inter-tidal area (DEPARE feature object where DRVAL2 is Less than or equal to 0)."; } }
    }
}
