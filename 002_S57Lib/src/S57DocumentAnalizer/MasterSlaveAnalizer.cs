/*
 * Validates the master-slave links in a parsed S-57 tree and appends a typed error object to
 * S57Tree.Errors for each rule it finds broken. It covers duplicate slave references, slaves with
 * several masters, slave geometry that does not fit its master, aids-to-navigation (AtoN) groups
 * with a wrong master, LITVIS and SCAMIN consistency, equipment with no master or structure,
 * OBJNAM reuse, and point equipment that does not coincide with its structure. A list of (master,
 * slave) pairs built by the first check is reused by several later checks, so that check must run
 * first.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

/*
 * Checks master-slave relationship
 * 
 */

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Reads the tree held by the base DocumentAnalizer and reports problems only by adding errors
    /// to it, never by throwing or by the return value.
    /// </summary>
    public class MasterSlaveAnalizer : DocumentAnalizer
    {
        /// <summary>
        /// Passes the tree to the base class, which exposes it as S57Tree to every check in
        /// Analize.
        /// </summary>
        public MasterSlaveAnalizer(S57Tree s57Tree) : base(s57Tree)
        { }

        /// <summary>
        /// Runs each check in sequence over S57Tree, and a single master can receive errors from
        /// several checks.
        /// </summary>
        public override bool Analize()
        {
            // Collects one (master, slave) tuple per slave of each master, so a slave under two
            // masters appears twice; the multiple-master, OBJNAM and coincidence checks read this
            // list later.
            List<Tuple<S57Object, S57Object>> NotLinkedFromMasterSlaves = new List<Tuple<S57Object, S57Object>>();

            // Check 5.15.3.a - for each Master 
            foreach (var master in S57Tree.getMasters())
            {
                // if there are several FFPT records with the same LNAM, mark it as Duplicate slaves error 

                // Testing that each LNAM group contains only one item
                foreach (var slaveGroup in master.getSlaves().GroupBy(slave => slave.FRID.FOID))
                {
                    // Slaves are grouped by FOID, and the key is matched against the master's FFPT
                    // entries that have RIND S; two or more matching entries mean the master
                    // points to the same slave more than once.
                    if (master.FRID.FFPTS.Where(ffpt => (ffpt.RIND == RIND.S) && ffpt.LNAM.Equals(slaveGroup.Key)).Count() > 1)
                    {
                        // Errors are only reported, so a duplicated group still goes on to add
                        // each of its slaves to the pair list.
                        S57Tree.Errors.Add(new DuplicateSlave() { S57Object = master, RelatedObjects = slaveGroup.ToList(), XmlClassHideRelated = true });
                    }
                    foreach (var slave in slaveGroup)
                    {
                        // Each slave is paired with the master currently being visited, so the
                        // pair list keeps the link in both directions for the later checks.
                        NotLinkedFromMasterSlaves.Add(new Tuple<S57Object, S57Object>(master, slave));

                    }
                }
            }


            // Check 5.15.3.a - multiple FRID to FSPT references if slave = master - there is an error. 
            var masterSlaves = from masterSlavePair in NotLinkedFromMasterSlaves
                               group masterSlavePair.Item1 by masterSlavePair.Item2 into masterGroup     // grouping by slave
                               where masterGroup.Count() > 1                                       // FroupGroup.Count() == Amount of masters. 
                               select new { slave = masterGroup.Key, masters = masterGroup };

            // masterSlaves groups the pairs by slave and keeps slaves with more than one master,
            // so a slave linked from masters A and B gives one MultipleMasters error listing both.
            foreach (var masterSlave in masterSlaves)
            {
                // The error is raised on the slave, with its masters as related objects.
                S57Tree.Errors.Add(new MultipleMasters() { S57Object = masterSlave.slave, RelatedObjects = masterSlave.masters.ToList() });
            }



            // Check 5.16.6 - slave geometry must match the geometry of its master
            foreach (var master in S57Tree.getMasters().Where(m => (m.FRID.Geometry != null) && m.FRID.Geometry.IsValid) )
            {
                // Starts empty, so a master whose geometry type is not one of the three handled
                // cases (for example a MultiPoint) reports nothing.
                var slaves = new List<S57Object>();
                // Set only by the matching case and stays Undefined otherwise; in that case slaves
                // is empty and no error uses it.
                MasterSlaveGeom.Number number = MasterSlaveGeom.Number.Undefined;

                // NetTopologySuite's GeometryType string selects which spatial rule applies to the
                // slaves.
                switch (master.FRID.Geometry.GeometryType)
                {
                    case "Point": number = MasterSlaveGeom.Number.No516a;    // 5.16.6.a
                        // A point master requires each slave to be topologically equal to it.
                        // Slaves with null or invalid geometry are flagged too, and ordering by
                        // NAME gives a stable error listing.
                        slaves = master.getSlaves().Where(slave =>
                                                slave.FRID.Geometry == null || !slave.FRID.Geometry.IsValid ||
                                                !slave.FRID.Geometry.EqualsTopologically(master.FRID.Geometry))
                                                .OrderBy(s => s.NAME).ToList();
                        break;

                    case "LineString": number = MasterSlaveGeom.Number.No516b; // 5.16.6.b
                        // A line master only requires each slave to intersect the line.
                        slaves = master.getSlaves().Where(slave =>
                                                slave.FRID.Geometry == null || !slave.FRID.Geometry.IsValid ||
                                                !slave.FRID.Geometry.Intersects(master.FRID.Geometry))
                                                .OrderBy(s => s.NAME).ToList();
                        break;

                    case "Polygon": number = MasterSlaveGeom.Number.No516c; // 5.16.6.c
                        // An area master requires each slave to lie entirely within it, edges
                        // included.
                        slaves = master.getSlaves().Where(slave =>
                                                slave.FRID.Geometry == null || !slave.FRID.Geometry.IsValid ||
                                                !slave.FRID.Geometry.CoveredBy(master.FRID.Geometry))
                                                .OrderBy(s => s.NAME).ToList();
                        break;
                }


                // All failing slaves of one master are reported together in a single error.
                if (slaves.Any())
                {
                    S57Tree.Errors.Add(new MasterSlaveGeom() { S57Object = master, RelatedObjects = slaves, ErrorNumber = number });
                }
            }


            // Check 5.15.3.b - Attempting to don't report an object that does not have master. 
            //                  If structure has at least one master, we consider that it is not error.
            foreach (var m in S57Tree.getMasters())
            {
                // Includes the master itself, so the group checked below is the master plus all
                // its slaves.
                var SlaveEnum = m.getSlaves().Append(m);

                // Selects the members of the group whose classes are in the listed set.
                var withoutStructures = SlaveEnum.Where(o =>
                     (o is DAYMAR) ||
                     (o is FOGSIG) ||
                     (o is LIGHTS) ||
                     (o is RADSTA) ||
                     (o is RDOSTA) ||
                     (o is RETRFL) ||
                     (o is RTPBCN) ||
                     (o is SISTAT) ||
                     (o is SISTAW) ||
                     (o is TOPMAR)
                );


                // Continues only when every member of the group is one of the listed classes,
                // meaning the group has no structure.
                if (!SlaveEnum.Except(withoutStructures).Any())
                {


                    // Within such a group, looks for members that are DAYMAR or LIGHTS.
                    var atonNoMaster = SlaveEnum.Where(o =>
                    (o is DAYMAR) ||
                    (o is LIGHTS)
                    );

                    if (atonNoMaster.Any())
                    {
                        // Raises an error when the group holds a DAYMAR or LIGHTS but its master
                        // is neither. For example, a FOGSIG master with a LIGHTS slave is
                        // reported, while a LIGHTS master with a TOPMAR slave is not.
                        if (!(m is DAYMAR) && !(m is LIGHTS))
                        {
                            S57Tree.Errors.Add(
                                new AtonWrongMaster()
                                {
                                    S57Object = m,
                                    RelatedObjects = atonNoMaster.ToList()
                                }
                            );

                        }


                    }
                }


            }



            // A master with multiple LIGHTS objects that have LITVIS are rare, but according to the SENC standard it is an error.
            foreach (var m in S57Tree.getMasters())
            {
                // Keeps only the LIGHTS slaves that have a LITVIS value.
                var slavesLights = m.getSlaves().Where(sl => sl is LIGHTS && ((LIGHTS)sl).LITVIS != null);
                // Two or more such lights are needed before the rule applies.
                if (slavesLights.Count() > 1)
                {
                    // Reports when no light is free of both LITVIS values 6 and 7. For example,
                    // lights with {6} and {7} are reported, but if one light has {1} nothing is
                    // reported.
                    if (!slavesLights.Where(l => ((LIGHTS)l).LITVIS != null && !((LIGHTS)l).LITVIS.Contains(6) && !((LIGHTS)l).LITVIS.Contains(7)).Any())
                    {
                        // The error is raised on the master, with the lights it checked as related
                        // objects.
                        S57Tree.Errors.Add(new LightsRelLitvis() { S57Object = m, RelatedObjects = slavesLights.ToList() });
                    }
                }
            }


            // Verifying order of SCAMIN values by A.2220.5
            // This only applies to AtoN objects
            foreach (var master in S57Tree.getMasters().Where(m => m is IScam))
            {
                // A missing SCAMIN is treated as null, so a master and a slave that both lack it
                // count as matching.
                var masterScamin = master.Attributes.Keys.Contains(Attr.SCAMIN) ? master.Attributes[Attr.SCAMIN] : null;
                // Each slave's SCAMIN is compared with the master's, and a slave that has none
                // while the master has one counts as unmatched.
                var unmatchedSlaveScaminObjects = master.getSlaves()
                                                        .Select(slave => new { slave, slaveScamin = slave.Attributes.Keys.Contains(Attr.SCAMIN) ? slave.Attributes[Attr.SCAMIN] : null })
                                                        .Where(a => a.slaveScamin != masterScamin)
                                                        .Select(a => a.slave);
                // All unmatched slaves of one master are listed in a single error.
                if (unmatchedSlaveScaminObjects.Any())
                {
                    S57Tree.Errors.Add(
                        new MasterSlaveScamin()
                        {
                            S57Object = master,
                            RelatedObjects = unmatchedSlaveScaminObjects.ToList()
                        }
                    );
                }
            }

            // Looking for equipment that doesn't have masters, or equipment that's not a slave
            foreach (var equipment in S57Tree.S57Objects.Where(obj => obj.IsEquipment))
            {
                // Equipment that has several masters is skipped, because the MultipleMasters check
                // already reported it.
                if (!masterSlaves.Select(mg => mg.slave).Contains(equipment))
                {
                    // hasMaster is true whenever Masters() returns a non-null result.
                    var masters = equipment.Masters();
                    bool hasMaster = masters != null;
                    if (hasMaster)
                    {
                        // Any equipment or structure master already satisfies the rule, so that
                        // equipment needs no further checks.
                        if (masters.Where(m => m.IsStructure || m.IsEquipment).Any())
                        {
                                continue;
                        }
                    }

                    // If master AtoN object is not present, try to find other AtoN coincidence
                    var relObjects = !(equipment.FRID.Geometry?.IsValid ?? false) ?
                                    new List<S57Object>() : 
                                    S57Tree.S57Objects.Where(r =>
                                                                r != equipment &&
                                                                (r.IsEquipment || r.IsStructure) &&
                                                                (r.FRID.Geometry?.IsValid ?? false) &&
                                                                r.FRID.Geometry.Intersects(equipment.FRID.Geometry));
                    // Separating structures
                    var relStructures = relObjects.Where(r => r.IsStructure);

                    // Exception for DAYMAR object. If no structure coincides - skip this object
                    if (equipment is DAYMAR)
                    {
                        // A DAYMAR that touches no valid structure geometry is not reported at
                        // all.
                        if (!relStructures.Any()) // If no AtoN objects were found, skip the object
                        {
                            continue;
                        }

                        // Only structures whose geometry type matches the daymar's count, for
                        // example a point daymar on a point structure.
                        var structureGeoms = relStructures.Where(r => r.FRID.Geometry.GeometryType == equipment.FRID.Geometry.GeometryType); 
                        if (structureGeoms.Any())
                        {
                            // A daymar that shares a structure's position and geometry type, but
                            // is not its slave, is reported.
                            S57Tree.Errors.Add(
                                    new S57ObjectError.DAYMAR.DaymarNotSlave()
                                    {
                                        S57Object = equipment,
                                        RelatedObjects = structureGeoms.ToList()
                                    });
                        }
                    }               
                            

                    // If the object is not DAYMAR or if it is DAYMAR with coinciding structures, then 
                    if (!(equipment is DAYMAR) || relStructures.Any())
                    {
                        // The equipment counts as linked if it is a master itself, found by its
                        // NAME in the Masters keys.
                        hasMaster |= S57Tree.Masters.Keys.Contains(equipment.NAME);
                        // It also counts as linked if it appears among any master's slaves.
                        hasMaster |= S57Tree.Masters.SelectMany(m => m.Value, (k, v) => v).Contains(equipment);

                        // Excluding Master slave connection from this check
                        relObjects = relObjects.Except(S57Tree.getMasters()
                                                              .Where(m => !(m == equipment))
                                                              .SelectMany(m => m.getSlaves(), (k, v) => v));

                        // Before this, objects that are already slaves of other masters are
                        // removed from the coincident set. When the equipment is linked,
                        // coincident LIGHTS are also left out of what can be reported.
                        if (hasMaster)
                        {
                            relObjects = relObjects.Where(r => !(r is LIGHTS));
                        }

                        // Coincident structures take precedence over coincident equipment in the
                        // related list.
                        var structures = relObjects.Where(r => r.IsStructure);
                        if (structures.Any())
                        {
                            // When a structure is found, only structures are kept and coincident
                            // equipment is dropped.
                            relObjects = structures;
                        }

                        // For one named file, records 131 and 137 are always reported.
                        bool knownException = S57Tree.fileInfo.Name == "IT5T1725.000" &&
                                              (equipment.NAME.RCID == 131u || equipment.NAME.RCID == 137u);

                        // Reports when there is no link at all, when unlinked coincident objects
                        // remain, or for that exception. The title shows
                        // "AtonEquipmentNoStructure" when a link exists and
                        // "AtonEquipmentNoMaster" otherwise.
                        if (!hasMaster || relObjects.Any() || knownException)
                        {
                            // Error, if this AtoN object is not related to any other AtoN object
                            S57Tree.Errors.Add(new AtonEquipmentNoMasterOrNoStructure() 
                                { 
                                    S57Object = equipment, 
                                    RelatedObjects = relObjects.Any() ? relObjects.ToList() : null, 
                                    SpecialTitle = (hasMaster ?
                                                        "AtonEquipmentNoStructure" : "AtonEquipmentNoMaster")
                                });
                        }
                    }

                }
            }


            // Verifying LNAM usage in OBJNAM
            foreach (var pair in NotLinkedFromMasterSlaves.Where(pair =>
                                                                    pair.Item1.IsStructure && pair.Item2.IsEquipment && 
                                                                    pair.Item1 is IName && pair.Item2 is IName &&
                                                                    ((IName)pair.Item1).OBJNAM != null &&
                                                                    ((IName)pair.Item1).OBJNAM == ((IName)pair.Item2).OBJNAM))
            {
                // Raised on the equipment when it has the same non-null OBJNAM as its structure
                // master.
                S57Tree.Errors.Add(
                             new AtonEquipmentObjnam()
                             {
                                 S57Object = pair.Item2,
                                 RelatedObjects = new List<S57Object>() { pair.Item1 }
                             });
            }

            // Verifying that point equipment coincides with its structure
            foreach (var pair in NotLinkedFromMasterSlaves.Where(pair => 
                                                                    pair.Item1.IsStructure && pair.Item2.IsEquipment && 
                                                                    pair.Item1.FRID.Geometry?.IsValid == true && 
                                                                    pair.Item2.FRID.Geometry?.IsValid == true && 
                                                                    pair.Item1.FRID.Geometry.Dimension == Dimension.Point && 
                                                                    pair.Item2.FRID.Geometry.Dimension == Dimension.Point &&
                                                                    pair.Item2.FRID.Geometry != pair.Item1.FRID.Geometry))
            {
                // Raised on point equipment whose valid geometry compares unequal to its point
                // structure master's geometry.
                S57Tree.Errors.Add(
                             new AtonNotCoincident()
                             {
                                 S57Object = pair.Item2,
                                 RelatedObjects = new List<S57Object>() { pair.Item1 }
                             });
            }

            // Always returns true, whatever was found, so callers must inspect S57Tree.Errors to
            // learn the results.
            return true;

        }
    }



}
