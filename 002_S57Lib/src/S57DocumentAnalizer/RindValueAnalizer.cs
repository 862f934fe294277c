/*
 * Checks the RIND values in the FFPT relations of each master object from getMasters. For objects
 * allowed to be collections, relations with a RIND other than P are suspect; for other objects,
 * relations with RIND P are. Suspect relations whose target has a NAME different from the master's
 * are gathered, and each object with any such target gets one error of the matching kind.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class RindValueAnalizer : DocumentAnalizer
    {
        public RindValueAnalizer(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            foreach (var o in S57Tree.getMasters())
            {
                var masterObject = (S57Object)o;
                var relatedObjects = new List<S57Object>();
                if (masterObject.IsCollectionAllowed()) // if the object is collection type.
                {
                    foreach (var ffpt in masterObject.FRID.FFPTS)
                    {
                        // References whose LNAM is not in the index are skipped silently here, and
                        // targets sharing the master's NAME are never reported.
                        if (ffpt.RIND != RIND.P)
                            if (S57Tree.S57ObjectLNAMS.TryGetValue(ffpt.LNAM, out var relatedObject))
                            {
                                if (!relatedObject.NAME.Equals(masterObject.NAME))
                                    relatedObjects.Add(relatedObject);
                            }
                    }
                    if (relatedObjects.Any())
                    {
                        S57Tree.Errors.Add(new S57Lib.S57ObjectError.CollectionFeatureObject.CheckRindValue() { S57Object = masterObject, RelatedObjects = relatedObjects });
                    }
                }
                else
                {
                    // This is the same test with the condition inverted: here a P relation to a
                    // differently named object is what gets reported.
                    foreach (var ffpt in masterObject.FRID.FFPTS)
                    {
                        if (ffpt.RIND == RIND.P)
                            if (S57Tree.S57ObjectLNAMS.TryGetValue(ffpt.LNAM, out var relatedObject))
                            {
                                if (!relatedObject.NAME.Equals(masterObject.NAME))
                                    relatedObjects.Add(relatedObject);
                            }
                    }
                    if (relatedObjects.Any())
                    {
                        S57Tree.Errors.Add(new S57Lib.S57ObjectError.RindValueInvalid() { S57Object = masterObject, RelatedObjects = relatedObjects });
                    }
                }

            }
            return true;
        }
    }
}
