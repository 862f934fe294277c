/*
 * Models a vertical-datum area feature shaped like M_SDAT: a required VERDAT, free-text
 * information fields, class attributes declaring checks across features, and SCAMIN refused for
 * every instance.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.M_VDAT;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 vertical datum
    /// </summary>
    [VerticalDatumOfDataOverlapChecked]
    [VerticalDatumOfDataVdatChecked]
    public class M_VDAT : S57Object, IInfo, IText
    {
        /// <summary>
        /// Required makes a missing VERDAT a validation failure; VERDATValidation covers the code
        /// itself.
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
        /// Only PRIM.A; the static list is shared by all instances.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Vertical datum of data";

        public override bool ScaminNotPermitted()
        {
            return true;
        }

        public M_VDAT() { }

    }
}
