using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SOUNDG;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Sounding
    /// </summary>
    [SoundgPartCovSDatChecked]
    [SoundgDepthCheckedList]
    [SoundgDoesntUse3DCoordsCheck]

    public class SOUNDG : S57Object, IName, IInfo, IText, IScam
    {

        /// <summary>
        /// Exposition of sounding, coded
        /// </summary>
        [EXPSOUValidation]
        public int? EXPSOU { get; set; }


        /// <summary>
        /// Name in national language, only to be used where the alphabet of that language contains accents or mutated vowels, or is not 
        /// </summary>
        public string NOBJNM { get; set; }


        /// <summary>
        /// Name
        /// </summary>
        public string OBJNAM { get; set; }


        /// <summary>
        /// Quality of sounding measurement, coded   
        /// </summary>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }


        /// <summary>
        /// Quality of horizontal measurement of sounding (metres)
        /// </summary>
        public double? SOUACC { get; set; }


        /// <summary>
        /// Status, coded
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }


        /// <summary>
        /// Technique of sounding measurement, coded
        /// </summary>
        [TECSOUValidation]
        public List<int> TECSOU { get; set; }


        /// <summary>
        /// Vertical datum, coded
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }


        /// <summary>
        /// Textual information
        /// </summary>
        public string INFORM { get; set; }


        /// <summary>
        /// Textual information, national language
        /// </summary>
        public string NINFOM { get; set; }


        /// <summary>
        /// Associated text file
        /// </summary>
        public string NTXTDS { get; set; }


        /// <summary>
        /// Text file, national language
        /// </summary>
        public string TXTDSC { get; set; }


        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }


        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }



        /// <summary>
        /// Readonly stops the field from being reassigned, but the list contents can still be
        /// changed. Only the point primitive is listed.
        /// </summary>
        private static readonly List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.P
        };

        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Sounding";

        /// <summary>
        /// Splits a multipoint sounding into one VRID per coordinate. It returns null for every
        /// other case: no spatial pointer, a name missing from the tree, a null or invalid
        /// geometry, a single Point, a one-member MultiPoint, or any other geometry type.
        /// </summary>
        public List<VRID> FullGeometry()
        {
            VRID tmp1;

            // A null FSPTS makes the comparison null, and a null comparison counts as false, so
            // null and empty pointer lists both return null here.
            if (!(FRID.FSPTS?.Count > 0))
                return null;
            if (!FRID.S57Tree.VRIDS.ContainsKey(FRID.FSPTS[0].NAME))
                return null;

            // Only the first spatial pointer is used. Any further pointers in FSPTS are ignored.
            tmp1 = FRID.S57Tree.VRIDS[FRID.FSPTS[0].NAME];

            NetTopologySuite.Geometries.Geometry geometry = tmp1.Geometry;

            // A null geometry gives null from ?. and counts as invalid through ?? false.
            if (!(tmp1.Geometry?.IsValid ?? false))
                return null;
            if (tmp1.Geometry is NetTopologySuite.Geometries.Point)
                return null;

            if (geometry is NetTopologySuite.Geometries.MultiPoint)
            {
                NetTopologySuite.Geometries.MultiPoint multiPoint = (NetTopologySuite.Geometries.MultiPoint)geometry;
                // A multipoint holding one point is not split, just as a plain Point is not.
                if (multiPoint.Count == 1)
                    return null;

                List<VRID> vRIDs = new List<VRID>();

                for (int i = 0; i < multiPoint.Coordinates.Count(); i++)
                {
                    // Indexes passed to CloneForXml start at 1. For example, three coordinates
                    // give VRIDs cloned with 1, 2 and 3.
                    vRIDs.Add(tmp1.CloneForXml(i + 1, multiPoint.Coordinates[i]));
                }
                return vRIDs;
            }
            else
                return null;
        }

        /// <summary>
        /// Follows the same path and checks as FullGeometry but passes a null coordinate. The two
        /// lists must match index for index, so change both methods together.
        /// </summary>
        public List<VRID> FullGeometryWithoutCoordinate()
        {
            VRID tmp1;

            if (!(FRID.FSPTS?.Count > 0))
                return null;
            if (!FRID.S57Tree.VRIDS.ContainsKey(FRID.FSPTS[0].NAME))
                return null;

            tmp1 = FRID.S57Tree.VRIDS[FRID.FSPTS[0].NAME];

            NetTopologySuite.Geometries.Geometry geometry = tmp1.Geometry;

            if (!(tmp1.Geometry?.IsValid ?? false))
                return null;
            if (tmp1.Geometry is NetTopologySuite.Geometries.Point)
                return null;

            if (geometry is NetTopologySuite.Geometries.MultiPoint)
            {
                NetTopologySuite.Geometries.MultiPoint multiPoint = (NetTopologySuite.Geometries.MultiPoint)geometry;
                if (multiPoint.Count == 1)
                    return null;

                List<VRID> vRIDs = new List<VRID>();

                for (int i = 0; i < multiPoint.Coordinates.Count(); i++)
                {
                    vRIDs.Add(tmp1.CloneForXml(i + 1, null));
                }
                return vRIDs;
            }
            else
                return null;
        }

        /// <summary>
        /// A constant category of 1, whatever EXPSOU, QUASOU or the other attributes hold.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
