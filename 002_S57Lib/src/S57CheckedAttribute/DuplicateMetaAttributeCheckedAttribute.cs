/*
 * Finds M_QUAL objects that carry the same TECSOU list as the checked object and whose geometry
 * covers it, and reports them as duplicates in a DuplicateMetaAttribute error. The checked object
 * needs a valid geometry, a known TECSOU and a type with a non-null TECSOU property. Only M_QUAL
 * objects with valid geometry are compared.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// TECSOU : ERROR - Duplicate Meta attribute records.
    /// </summary>
    internal class DuplicateMetaAttributeCheckedAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;

            if(!s57Object.Attributes.HasKnown(Attr.TECSOU))
                return null;

            var prop = s57Object.GetType().GetProperty(Attr.TECSOU.ToString());
            if (prop == null)
                return null;
            List<int> tecsouValues = (List<int>)prop.GetValue(s57Object);
            if (tecsouValues == null)
                return null;

            List<S57Object> relatedDuplicateObj = new List<S57Object>();
            // When the checked object is itself an M_QUAL, it appears in this sequence too.
            var metaObjs = s57Object.FRID.S57Tree.S57Objects.Where(m => m is S57Objects.M_QUAL)
                                                            .Where( m => m.FRID.Geometry?.IsValid ?? false);
            foreach (S57Object metaObj in metaObjs.ToList())
            {
                //M_QUAL attribute TECSOU values not equal.
                S57Objects.M_QUAL? m_qual = metaObj as S57Objects.M_QUAL;
                // SequenceEqual is order-sensitive, so [1, 3] and [3, 1] are not treated as
                // duplicates.
                if (m_qual?.TECSOU == null || !m_qual.TECSOU.SequenceEqual(tecsouValues))
                    continue;

                // An M_QUAL checked against itself covers itself, so it is skipped and not listed
                // as its own duplicate.
                if(!ReferenceEquals(metaObj, s57Object) && s57Object.FRID.Geometry.CoveredBy(metaObj.FRID.Geometry))
                    relatedDuplicateObj.Add(metaObj);
            }

            // With no covering match, the method returns null.
            if (relatedDuplicateObj.Count == 0)
                return null;

            return new DuplicateMetaAttribute
            {
                S57Object = s57Object,
                RelatedObjects = relatedDuplicateObj
            };
        }
    }
}
