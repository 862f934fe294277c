/*
 * Flags attributes that AttributeProhibitedHelper.Prohibited lists as prohibited for an object's
 * class. For each object, the first table entry whose Type name equals the object's ClassName() is
 * used. Every listed attribute found among the object's attribute keys yields an
 * AttributeProhibited error in the tree's Errors. The exception is when the FRID's Errors already
 * hold an AttributeNotPermitted error with the same attribute name.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// 禁止されている属性がついているかを指摘する
    /// </summary>
    public class AttributeProhibitedAnalizer : DocumentAnalizer
    {
        public AttributeProhibitedAnalizer(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            foreach (var s57Object in this.S57Tree.S57Objects)
            {
                // Matching is by string name, and FirstOrDefault means a later entry for the same
                // type would be ignored.
                var prohibitedAttr = AttributeProhibitedHelper.Prohibited.Where(p => p.Type.ToString() == s57Object.ClassName()).FirstOrDefault();
                if (prohibitedAttr != null)
                {
                    // Sorting by name puts an object's errors in alphabetical attribute order,
                    // whatever the order in the table.
                    foreach (var attr in prohibitedAttr.Attrs.OrderBy(a => a.ToString()))
                    {
                        if (s57Object.Attributes.Keys.Contains(attr))
                        {
                            // 既に属性が異常だと記録されていない
                            if (!s57Object.FRID.Errors.Where(error =>
                                error is AttributeNotPermitted && ((AttributeNotPermitted)error).AttrName == attr.ToString()).Any())
                            {
                                this.S57Tree.Errors.Add(new AttributeProhibited()
                                {
                                    S57Object = s57Object,
                                    ObjectName = s57Object.ClassName(),
                                    AttributeName = attr.ToString()
                                });
                            }
                        }
                    }
                }
            }

            // Returns true in every case; results are reported only through Errors.
            return true;
        }
    }
}
