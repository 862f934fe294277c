/*
 * Reads an S-57 object's STATUS value list by reflection and runs every status-combination rule
 * from the factory over it, collecting at most one error per rule. Returns null when there is no
 * STATUS property or fewer than two values, otherwise a list that may be empty.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.STATUS.StatusCheckFactory;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.STATUS
{
    internal class InvalidStatusCombinationCheckedAttribute : S57ObjectCheckedListAttribute
    {
        internal override List<Error> Check(S57Object s57Object)
        {
            // The property is found by the Attr member's name, so an object type that lacks it
            // yields null and the check is skipped.
            var statusProperty = s57Object.GetType().GetProperty(Attr.STATUS.ToString());

            if (statusProperty == null)
            {
                return null;
            }

            var statusList = (List<int>)statusProperty.GetValue(s57Object);

            // A single status value cannot form a pair.
            if (statusList == null || statusList.Count < 2)
            {
                return null;
            }

            var errors = new List<Error>();

            // Each call builds a fresh factory and with it all seven executors.
            var statusCheckFactory = new InvalidStatusCombinationFactory();

            foreach (var type in InvalidStatusCombinationFactory.GetTypes())
            {
                var checkedExecutor = statusCheckFactory.getExecutor(type);

                // getExecutor returns null for an unmapped letter, hence the null-conditional
                // call.
                checkedExecutor?.CheckAndAddError(statusList, errors, s57Object);
            }

            return errors;
        }
    }
}
