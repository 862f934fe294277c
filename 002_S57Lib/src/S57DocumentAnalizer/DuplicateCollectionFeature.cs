/*
 * Reports C_AGGR objects with identical AggegateMembers and C_ASSO objects with identical
 * AssociatedMembers, checking each class separately. Every object is compared with all later
 * objects of its class. One DuplicateCollectionFeature error lists its later matches, so three
 * equal collections A, B and C give A with [B, C] and B with [C].
 */
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using System.Linq.Expressions;

namespace S57Lib.S57DocumentAnalizer
{
    public class DuplicateCollectionFeature : DocumentAnalizer
    {
        public DuplicateCollectionFeature(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {

            var c_AGGRs = S57Tree.S57Objects.OfType<C_AGGR>().ToList();

            // comparing c_AGGR AggegateMembers to other
            for (int i = 0; i < c_AGGRs.Count() - 1; i++)
            {
                var c_AGGR = c_AGGRs[i];
                // A collection with null members is never compared, on either side of a pair.
                if (c_AGGR.AggegateMembers != null)
                {
                    var relatedObjects = new List<S57Object>();
                    // Starting after i visits each pair once; the outer loop stops one short
                    // because the last item has no later partner.
                    for (int j = i + 1; j < c_AGGRs.Count(); j++)
                    {
                        var other = c_AGGRs[j];

                        if (other.AggegateMembers != null)
                        {
                            // SequenceEqual is order-sensitive, so the same members listed in a
                            // different order are not reported.
                            if (c_AGGR.AggegateMembers.SequenceEqual(other.AggegateMembers))
                            {
                                relatedObjects.Add(other);
                            }
                        }
                    }

                    // A collection with no matching later collection adds no error.
                    if (relatedObjects.Count > 0)
                    {
                        S57Tree.Errors.Add(new S57DocumentError.DuplicateCollectionFeature()
                        {
                            S57Object = c_AGGR,
                            RelatedObjects = relatedObjects
                        });
                    }
                }
            }

            // comparing c_ASSO AssociatedMembers to other

            var c_Assos = S57Tree.S57Objects.OfType<C_ASSO>().ToList();

            // The same pairwise scheme is used for C_ASSO, kept apart so a C_AGGR is never matched
            // against a C_ASSO.
            for (int i = 0; i < c_Assos.Count() - 1; i++)
            {
                var c_ASSO = c_Assos[i];
                if (c_ASSO.AssociatedMembers != null)
                {
                    var relatedObjects = new List<S57Object>();
                    for (int j = i + 1; j < c_Assos.Count(); j++)
                    {
                        var other = c_Assos[j];

                        if (other.AssociatedMembers != null)
                        {
                            if (c_ASSO.AssociatedMembers.SequenceEqual(other.AssociatedMembers))
                            {
                                relatedObjects.Add(other);
                            }
                        }
                    }

                    if (relatedObjects.Count > 0)
                    {
                        S57Tree.Errors.Add(new S57DocumentError.DuplicateCollectionFeature()
                        {
                            S57Object = c_ASSO,
                            RelatedObjects = relatedObjects
                        });
                    }
                }
            }


            return true;
        }
    }
}
