/*
 * Checks seven attribute codes: RECDAT, RECIND, PUNITS, DUNITS, HUNITS, CATQUA and SCAMAX. For
 * each one present on the object, it adds a ProhibitedAttributeCode error naming that attribute.
 * Presence is tested with ContainsKey, so an attribute counts even when its value is empty or
 * unknown.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    class ProhibitedAttributeCodeCheckedListAttribute: S57ObjectCheckedListAttribute
    {
        protected List<Errors.Error> errors { get; set; } = new List<Errors.Error>();

        internal override List<Errors.Error> Check(S57Object s57Object)
        {
            // Each code present gives its own error, so an object carrying both RECDAT and SCAMAX
            // adds two entries.
            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.RECDAT))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.RECDAT });

            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.RECIND))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.RECIND });

            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.PUNITS))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.PUNITS });

            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.DUNITS))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.DUNITS });

            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.HUNITS))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.HUNITS });            

            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.CATQUA))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.CATQUA });

            if (s57Object.Attributes.ContainsKey(S57Attribute.Attr.SCAMAX))
                errors.Add(new ProhibitedAttributeCode() { S57Object = s57Object, Attr = S57Attribute.Attr.SCAMAX });


            // Returns null rather than an empty list when nothing was found, unlike the master and
            // slave period check, which always returns a list.
            if (errors.Count > 0)
                return errors;
            else // if the object hasn't got prohibited attribitues
                return null;
        }
    }
}
