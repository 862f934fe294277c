/*
 * Area variant 61c: sets its own PdfNo and a description limited to area features that are within
 * or overlap land or an intertidal DEPARE.
 */
namespace S57Lib.S57ObjectError.SubmergedFeatureOnLand
{
    public class SubmergedFeatureOnLand3 : SubmergedFeatureOnLand
    {
        public override string PdfNo { get { return "61c"; } }
        public override string Descripton { get { return "For each feature object of geometric primitive area where WATLEV is Equal to 3 (always underwater/submerged) which is WITHIN OR OVERLAPS a LNDARE feature object of geometric primitive area OR is WITHIN OR OVERLAPS an inter-tidal area (DEPARE feature object where DRVAL2 is Less than or equal to 0)."; } }
    }
}
