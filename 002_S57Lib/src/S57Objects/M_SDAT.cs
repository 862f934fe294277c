/*
 * Models a sounding-datum area feature whose only required value is VERDAT; the class attributes
 * declare checks across features, and SCAMIN is never permitted.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.M_SDAT;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 sounding datum
    /// </summary>
    [SoundingDatumOverlapChecked]
    [SoundingDatumVdatChecked]
    public class M_SDAT : S57Object, IInfo, IText
    {
        /// <summary>
        /// A null VERDAT fails Required, and VERDATValidation then covers the code itself.
        /// </summary>
        [Required, VERDATValidation]
        public int? VERDAT
        {
            get;
            set;
        }

        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }

        /// <summary>
        /// Shared static list holding only PRIM.A, returned for every instance.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{ PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Sounding datum";

        public override bool ScaminNotPermitted()
        {
            return true;
        }

        public M_SDAT() { }

    }
}
