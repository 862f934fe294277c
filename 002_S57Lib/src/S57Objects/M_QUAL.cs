/*
 * Models a data-quality area feature as a set of nullable attribute properties, each checked by
 * its own validation attributes. The class-level attributes declare checks that span several
 * properties or other features. Geometry is limited to the single primitive in pRIMs, and SCAMIN
 * is refused for every instance.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.M_QUAL;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 quality
    /// </summary>
    [QualityOfBathyDataPosaccDrval1Checked]
    [QualOverlapsAccyChecked]
    [SouaccDegradesCatzocChecked]
    [MqualSursta1Checked]
    public class M_QUAL : S57Object, ISur, IBaseDate, IInfo, IText, IDrval
    {
        [ForbiddenValidation, CATQUAValidation]
        public int? CATQUA
        {
            get;
            set;
        }


        /// <summary>
        /// Required rejects a null value, so an object without CATZOC fails validation even though
        /// the property type allows null; CATZOCValidation then checks the value itself.
        /// </summary>
        [Required, CATZOCValidation]
        public int? CATZOC
        {
            get;
            set;
        }

        public double? DRVAL1
        {
            get;
            set;
        }

        public double? DRVAL2
        {
            get;
            set;
        }

        public double? POSACC
        {
            get;
            set;
        }

        public double? SOUACC
        {
            get;
            set;
        }

        public string SUREND
        {
            get;
            set;
        }

        public string SURSTA
        {
            get;
            set;
        }

        public string SORDAT
        {
            get;
            set;
        }

        public string SORIND
        {
            get;
            set;
        }

        [TECSOUValidation]
        public List<int> TECSOU
        {
            get;
            set;
        }

        [VERDATValidation]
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
        /// Static, so every M_QUAL shares this one list through ValidPRIMS; adding to it would
        /// change the allowed primitives for all instances.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{ PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Quality of data";

        /// <summary>
        /// Returns true for every instance, whatever the attribute values.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }

        public M_QUAL() { }

    }
}
