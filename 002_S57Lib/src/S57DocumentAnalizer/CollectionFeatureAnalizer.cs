/*
 * Checks collection features, those with FFPTS pointers to other features, for three faults: too
 * few peers, a pointer chain that leads back to the feature itself, and the same peer listed more
 * than once. For each object every FFPT is resolved through S57Tree.S57ObjectLNAMS, and unresolved
 * pointers are ignored. The quantity and duplicate checks apply only when IsCollectionAllowed
 * returns true, while the loop check applies to any object with FFPTS. Errors are appended to
 * S57Tree.Errors and Analize always returns true.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.CollectionFeatureObject;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class CollectionFeatureAnalizer : DocumentAnalizer
    {
        public CollectionFeatureAnalizer(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            foreach ( var s in S57Tree.S57Objects)
            {
                // Allow non collection object create collection dynamic
                // Unless collection only contain one peer
                bool allow = s.IsCollectionAllowed();
                // An object allowed to be a collection but pointing to no feature at all is
                // reported as too small and skipped.
                if (allow && s.FRID.FFPTS == null)
                {
                    // All geometry objects should not be a stand alone collection
                    AddErrorCheckObjectQuantity(s);
                    continue;
                }
                // Ctitical section: collection member should be unique & reference to a peer
                if (s.FRID.FFPTS == null)
                {
                    continue;
                }

                // Set once any pointer chain starting at one of this object's peers reaches the
                // object again.
                bool hasErrorCheckReferenceItselfClass = false;
                // All Peers in this feature
                SortedDictionary<NAME, S57Object> peers = new SortedDictionary<NAME, S57Object>();
                List<S57Object> referencedPeers = new List<S57Object>();
                SortedDictionary<NAME, S57Object> duplicatePeer = new SortedDictionary<NAME, S57Object>();
                // Shared by all pointers of this object, so a feature whose FFPTS have been queued
                // is not expanded a second time; this keeps the walk finite when features
                // reference each other in a ring.
                var doneSearch = new List<NAME>();
                foreach ( var ff in s.FRID.FFPTS)
                {
                    // Point at a peer & it is not designed as its peer
                    if (S57Tree.S57ObjectLNAMS.TryGetValue(ff.LNAM, out S57Object pc))
                    {
                        // A pointer straight to the object itself is not searched; it only counts
                        // as a peer below.
                        if (!s.NAME.Equals(pc.NAME))
                        {
                            // Follow the references of the peer until one points back to this object
                            List<FFPT> current = pc.FRID.FFPTS;
                            // Breadth-first walk: each pass gathers the FFPTS of every feature
                            // reached in the previous pass. Example: S points to A, A to B, B to
                            // S; pass one reads A's pointers and queues B's, pass two finds S and
                            // sets the flag.
                            while (current != null)
                            {
                                List<FFPT> next = new List<FFPT>();
                                foreach (var r in current)
                                {
                                    if (S57Tree.S57ObjectLNAMS.TryGetValue(r.LNAM, out S57Object rc))
                                    {
                                        if (s.NAME.Equals(rc.NAME))
                                        {
                                            hasErrorCheckReferenceItselfClass = true;
                                            referencedPeers.Add(rc);
                                            // Leaves only the foreach over the current level; the
                                            // check after it ends the while loop.
                                            break;
                                        }
                                        if (rc.FRID.FFPTS != null && !doneSearch.Contains(rc.NAME))
                                        {
                                            next.AddRange(rc.FRID.FFPTS);
                                            doneSearch.Add(rc.NAME);
                                        }
                                    }
                                }
                                if (hasErrorCheckReferenceItselfClass || !next.Any())
                                {
                                    break;
                                }
                                current = next;
                            }
                        }
                        // The first pointer to a feature makes it a peer; a later one to the same
                        // NAME marks it as a duplicate, recorded once however often it repeats.
                        if (peers.ContainsKey(pc.NAME))
                        {
                            if (!duplicatePeer.ContainsKey(pc.NAME))
                            {
                                duplicatePeer.Add(pc.NAME, pc);
                            }
                        }
                        else
                        {
                            peers.Add(pc.NAME, pc);
                        }
                    }
                }
                
                // Counts distinct peers, so pointing twice to the same feature still fails.
                // Example: FFPTS to A and A gives one peer and reports both a quantity error and a
                // duplicate.
                if (allow && peers.Count < 2)
                {
                    AddErrorCheckObjectQuantity(s);
                }

                if (hasErrorCheckReferenceItselfClass)
                {
                    // Check Reference itself and its Peer
                    S57Tree.Errors.Add(new CheckReferenceItself()
                    {
                        S57Object = s,
                        RelatedObjects = referencedPeers
                    });
                }

                // Check Duplicate Peer
                if (allow && duplicatePeer.Any())
                {
                    // it use aggreate with group in s52, because it believes that using collection 
                    // with duplicate peer is intenteded
                    // in this scenario, only report one ErrorCheckDuplicatePeerClass
                    foreach (var p in duplicatePeer)
                    {
                        // When the peer's FOID is listed in FOIDRepeatDic, the error names the
                        // list held there for that FOID instead of the single peer.
                        if (S57Tree.FOIDRepeatDic.ContainsKey(p.Value.FRID.FOID))
                        {
                            S57Tree.FOIDRepeatDic.TryGetValue(p.Value.FRID.FOID, out var peersWithSameFoid);
                            S57Tree.Errors.Add(new CheckDuplicatePeer()
                            {
                                S57Object = s,
                                RelatedObjects = peersWithSameFoid,
                                XmlClassHideRelated = true
                            });
                        }
                        else
                        {
                            S57Tree.Errors.Add(new CheckDuplicatePeer()
                            {
                                S57Object = s,
                                RelatedObjects = new List<S57Object>() { p.Value },
                                XmlClassHideRelated = true
                            }) ;
                        }
                    }
                }
            }
            return true;
        }

        private void AddErrorCheckObjectQuantity(S57Object o)
        {
            S57Tree.Errors.Add(new CheckObjectQuantity()
            {
                S57Object = o,
            }) ;
        }
    }
}
