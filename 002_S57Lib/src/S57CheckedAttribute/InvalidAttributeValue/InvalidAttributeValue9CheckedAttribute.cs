/*
 * Checks an object's integer and integer-list attribute properties against their declared ranges
 * and against the values allowed for that attribute on that object class. Properties are found by
 * reflection and kept only when their name parses as an Attr. A value rejected by the property's
 * validation attribute gives an InvalidAttributeValue10. Otherwise, when
 * AttrClassValue.DictionaryAttrClassValue has an entry for the attribute and class, a value
 * outside that entry gives an InvalidAttributeValue9. All errors are gathered into one list.
 */
using System.Reflection;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    public class InvalidAttributeValue9CheckedAttribute : S57ObjectCheckedListAttribute
    {
        internal override List<Error> Check(S57Object s57Object)
        {
            // The object's class name must parse as an S57ObjectType, because that type keys the
            // allowed-value lookup; otherwise null is returned instead of a list.
            if (!Enum.TryParse(s57Object.ClassName(), out S57ObjectType s57ObjectType))
                return null;

            List<Error> listErrors = new();

            foreach (PropertyInfo pi in s57Object.GetType().GetProperties())
            {
                if (!Enum.TryParse(pi.Name, out Attr attr))
                    continue; // not a valid attribute

                object? value = pi.GetValue(s57Object);

                if (value == null)
                    continue;

                if (value is List<int> valuesList) // List<int>
                {
                    ListValidationAttribute? listValidationAttribute = pi.GetCustomAttributes(false)
                        .FirstOrDefault(p => p is ListValidationAttribute) as ListValidationAttribute;

                    // Each list element is tested on its own, so one list can yield several
                    // errors. A value of 0 bypasses the validation attribute and goes straight to
                    // the allowed-value lookup.
                    foreach (var lvalue in valuesList)
                    {
                        // A value that fails the validation attribute is reported only as
                        // InvalidAttributeValue10 and is not also checked against the allowed set.
                        if (lvalue != default(int) && listValidationAttribute is not null
                            && !listValidationAttribute.IsValidInt(lvalue))
                        {
                            listErrors.Add(new InvalidAttributeValue10
                            {
                                S57Object = s57Object,
                                Attr = attr,
                                Value = lvalue,
                            });
                        }
                        else
                        {
                            var valueClass = new AttrClass(attr, s57ObjectType);
                            // With no dictionary entry for this attribute and class, the value is
                            // accepted.
                            if (AttrClassValue.DictionaryAttrClassValue.ContainsKey(valueClass))
                            {
                                if (!AttrClassValue.DictionaryAttrClassValue[valueClass].Contains(lvalue))
                                    listErrors.Add(new InvalidAttributeValue9
                                    {
                                        S57Object = s57Object,
                                        Attr = attr,
                                        Value = lvalue,
                                    });
                            }
                        }
                    }
                }
                else // int
                {
                    // A set int? property arrives boxed as int and passes this test; strings,
                    // doubles and other types are skipped.
                    if (value is not int) // int?
                        continue;

                    int ivalue = (int)value;

                    IntValidationAttribute? intValidationAttribute = pi.GetCustomAttributes(false)
                        .FirstOrDefault(p => p is IntValidationAttribute) as IntValidationAttribute;

                    if (ivalue != default(int) && intValidationAttribute is not null
                        && !intValidationAttribute.IsValid(ivalue))
                    {
                        listErrors.Add(new InvalidAttributeValue10
                        {
                            S57Object = s57Object,
                            Attr = attr,
                            Value = ivalue,
                        });
                    }
                    else
                    {
                        var valueClass = new AttrClass(attr, s57ObjectType);
                        if (AttrClassValue.DictionaryAttrClassValue.ContainsKey(valueClass))
                        {
                            if (!AttrClassValue.DictionaryAttrClassValue[valueClass].Contains(ivalue))
                                listErrors.Add(new InvalidAttributeValue9
                                {
                                    S57Object = s57Object,
                                    Attr = attr,
                                    Value = ivalue,
                                });
                        }
                    }
                }
            }

            return listErrors;
        }
    }
}
