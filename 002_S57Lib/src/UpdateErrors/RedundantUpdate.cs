/*
 * Describes S-58 check 94, flagging an FSPC and FSPT combination in an update file that leaves a
 * feature unchanged. It is the only update error here at Cat E. A caller sets Field to the field
 * kind named in the message.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class RedundantUpdate : Error
    {
        public override string No
        {
            get
            {
                return "94";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For each combination of FSPC and FSPT fields within an ER file that does not modify a feature.";
            }
        }

        public override string Message
        {
            get
            {
                return "ER file contains a redundant combination of FSPC and FSPT fields.";
            }
        }

        public override string XmlMessage
        {
            get
            {
                // Uses FRID directly rather than Name, so FRID must be set even when VRID is
                // present. Field FSPT yields "modify a FSPT field to a value it already contains".
                return $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. Feature contains an update " +
                    $"instruction to modify a {Field} field to a value it already contains.";
            }
        }

        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 94";
            }
        }

        public override string Solution
        {
            get
            {
                return "Remove irrelevant FSPC field from ER file.";
            }
        }

        public override Cat Cat
        {
            get
            {
                return Cat.E;
            }
        }

        public override Category Category
        {
            get
            {
                return Category.DataModel;
            }
        }

        /// <summary>
        /// Checks VRID first, then FRID; XmlMessage does not use this property.
        /// </summary>
        public NAME Name
        {
            get
            {
                if (VRID != null)
                    return VRID.NAME;
                else if (FRID != null)
                    return FRID.NAME;
                return null;
            }
        }
        public string Field { get; set; }
        public override Group Group
        {
            get
            {
                return Group.Feature_and_Geometry_Entries;
            }
        }
    }
}
