/*
 * Turns a feature record's object-class code into a new instance of the matching S57Object
 * subclass, with one switch case for each S57ObjectType member it supports. Create casts the
 * record's OBJL to S57ObjectType and builds the object for that case. It then links the object to
 * the record by setting the object's FRID and copies the object's Description onto the record's
 * DescriptionForXml. A code with no case produces no object: an InvalidFeatureCode error is added
 * to the record's own Errors list and null is returned, so callers must check for null and read
 * the reason from the FRID. The creator has no fields, so one instance can serve any number of
 * records.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError;

namespace S57Lib.S57Objects
{
    public class S57ObjectCreator
    {
        /// <summary>
        /// Builds a new object on every call. Calling it twice with the same FRID makes two
        /// objects, and the second call overwrites the record's DescriptionForXml. On an unknown
        /// code, a second call adds a second InvalidFeatureCode. It expects a non-null fRID,
        /// because OBJL is read before anything else.
        /// </summary>
        public S57Object? Create(FRID fRID)
        {
            // Starts as null and is assigned in every named case before its break. Only default
            // leaves it unset, and default returns on its own, so after the switch it always holds
            // an object.
            S57Object? s57Object = null;
            // An enum cast checks nothing, so any OBJL value becomes an S57ObjectType whether or
            // not a member is defined for it. A value with no case below, such as one past the
            // last member, falls to default instead of failing here.
            var objl = (S57ObjectType)fRID.OBJL;
            // The compiler allows each enum member as a label only once, so the order of the cases
            // has no effect on the result. To support another object class, add its S57ObjectType
            // member, its S57Object subclass and a case here. Without the case, its records end in
            // default and are reported as invalid.
            switch (objl)
            {
                // Every case has the same shape: a parameterless new of the class spelled like the
                // enum member, then break. No case passes anything to the constructor or reads
                // attributes or geometry, so filling in the object is left to later code.
                case S57ObjectType.ADMARE:
                    s57Object = new ADMARE();
                    break;
                case S57ObjectType.AIRARE:
                    s57Object = new AIRARE();
                    break;
                case S57ObjectType.ACHBRT:
                    s57Object = new ACHBRT();
                    break;
                case S57ObjectType.ACHARE:
                    s57Object = new ACHARE();
                    break;
                case S57ObjectType.BCNCAR:
                    s57Object = new BCNCAR();
                    break;
                case S57ObjectType.BCNISD:
                    s57Object = new BCNISD();
                    break;
                case S57ObjectType.BCNLAT:
                    s57Object = new BCNLAT();
                    break;
                case S57ObjectType.BCNSAW:
                    s57Object = new BCNSAW();
                    break;
                case S57ObjectType.BCNSPP:
                    s57Object = new BCNSPP();
                    break;
                case S57ObjectType.BERTHS:
                    s57Object = new BERTHS();
                    break;
                case S57ObjectType.BRIDGE:
                    s57Object = new BRIDGE();
                    break;
                case S57ObjectType.BUISGL:
                    s57Object = new BUISGL();
                    break;
                case S57ObjectType.BUAARE:
                    s57Object = new BUAARE();
                    break;
                case S57ObjectType.BOYCAR:
                    s57Object = new BOYCAR();
                    break;
                case S57ObjectType.BOYINB:
                    s57Object = new BOYINB();
                    break;
                case S57ObjectType.BOYISD:
                    s57Object = new BOYISD();
                    break;
                case S57ObjectType.BOYLAT:
                    s57Object = new BOYLAT();
                    break;
                case S57ObjectType.BOYSAW:
                    s57Object = new BOYSAW();
                    break;
                case S57ObjectType.BOYSPP:
                    s57Object = new BOYSPP();
                    break;
                case S57ObjectType.CBLARE:
                    s57Object = new CBLARE();
                    break;
                case S57ObjectType.CBLOHD:
                    s57Object = new CBLOHD();
                    break;
                case S57ObjectType.CBLSUB:
                    s57Object = new CBLSUB();
                    break;
                case S57ObjectType.CANALS:
                    s57Object = new CANALS();
                    break;
                case S57ObjectType.CANBNK:
                    s57Object = new CANBNK();
                    break;
                case S57ObjectType.CTSARE:
                    s57Object = new CTSARE();
                    break;
                case S57ObjectType.CAUSWY:
                    s57Object = new CAUSWY();
                    break;
                case S57ObjectType.CTNARE:
                    s57Object = new CTNARE();
                    break;
                case S57ObjectType.CHKPNT:
                    s57Object = new CHKPNT();
                    break;
                case S57ObjectType.CGUSTA:
                    s57Object = new CGUSTA();
                    break;
                case S57ObjectType.COALNE:
                    s57Object = new COALNE();
                    break;
                case S57ObjectType.CONZNE:
                    s57Object = new CONZNE();
                    break;
                case S57ObjectType.COSARE:
                    s57Object = new COSARE();
                    break;
                case S57ObjectType.CTRPNT:
                    s57Object = new CTRPNT();
                    break;
                case S57ObjectType.CONVYR:
                    s57Object = new CONVYR();
                    break;
                case S57ObjectType.CRANES:
                    s57Object = new CRANES();
                    break;
                case S57ObjectType.CURENT:
                    s57Object = new CURENT();
                    break;
                case S57ObjectType.CUSZNE:
                    s57Object = new CUSZNE();
                    break;
                case S57ObjectType.DAMCON:
                    s57Object = new DAMCON();
                    break;
                case S57ObjectType.DAYMAR:
                    s57Object = new DAYMAR();
                    break;
                case S57ObjectType.DWRTCL:
                    s57Object = new DWRTCL();
                    break;
                case S57ObjectType.DWRTPT:
                    s57Object = new DWRTPT();
                    break;
                case S57ObjectType.DEPARE:
                    s57Object = new DEPARE();
                    break;
                case S57ObjectType.DEPCNT:
                    s57Object = new DEPCNT();
                    break;
                case S57ObjectType.DISMAR:
                    s57Object = new DISMAR();
                    break;
                case S57ObjectType.DOCARE:
                    s57Object = new DOCARE();
                    break;
                case S57ObjectType.DRGARE:
                    s57Object = new DRGARE();
                    break;
                case S57ObjectType.DRYDOC:
                    s57Object = new DRYDOC();
                    break;
                case S57ObjectType.DMPGRD:
                    s57Object = new DMPGRD();
                    break;
                case S57ObjectType.DYKCON:
                    s57Object = new DYKCON();
                    break;
                case S57ObjectType.EXEZNE:
                    s57Object = new EXEZNE();
                    break;
                case S57ObjectType.FAIRWY:
                    s57Object = new FAIRWY();
                    break;
                case S57ObjectType.FNCLNE:
                    s57Object = new FNCLNE();
                    break;
                case S57ObjectType.FERYRT:
                    s57Object = new FERYRT();
                    break;
                case S57ObjectType.FSHZNE:
                    s57Object = new FSHZNE();
                    break;
                case S57ObjectType.FSHFAC:
                    s57Object = new FSHFAC();
                    break;
                case S57ObjectType.FSHGRD:
                    s57Object = new FSHGRD();
                    break;
                case S57ObjectType.FLODOC:
                    s57Object = new FLODOC();
                    break;
                case S57ObjectType.FOGSIG:
                    s57Object = new FOGSIG();
                    break;
                case S57ObjectType.FORSTC:
                    s57Object = new FORSTC();
                    break;
                case S57ObjectType.FRPARE:
                    s57Object = new FRPARE();
                    break;
                case S57ObjectType.GATCON:
                    s57Object = new GATCON();
                    break;
                case S57ObjectType.GRIDRN:
                    s57Object = new GRIDRN();
                    break;
                case S57ObjectType.HRBARE:
                    s57Object = new HRBARE();
                    break;
                case S57ObjectType.HRBFAC:
                    s57Object = new HRBFAC();
                    break;
                case S57ObjectType.HULKES:
                    s57Object = new HULKES();
                    break;
                case S57ObjectType.ICEARE:
                    s57Object = new ICEARE();
                    break;
                case S57ObjectType.ICNARE:
                    s57Object = new ICNARE();
                    break;
                case S57ObjectType.ISTZNE:
                    s57Object = new ISTZNE();
                    break;
                case S57ObjectType.LAKARE:
                    s57Object = new LAKARE();
                    break;
                case S57ObjectType.LAKSHR:
                    s57Object = new LAKSHR();
                    break;
                case S57ObjectType.LNDARE:
                    s57Object = new LNDARE();
                    break;
                case S57ObjectType.LNDELV:
                    s57Object = new LNDELV();
                    break;
                case S57ObjectType.LNDRGN:
                    s57Object = new LNDRGN();
                    break;
                case S57ObjectType.LNDMRK:
                    s57Object = new LNDMRK();
                    break;
                case S57ObjectType.LIGHTS:
                    s57Object = new LIGHTS();
                    break;
                case S57ObjectType.LITFLT:
                    s57Object = new LITFLT();
                    break;
                case S57ObjectType.LITVES:
                    s57Object = new LITVES();
                    break;
                case S57ObjectType.LOCMAG:
                    s57Object = new LOCMAG();
                    break;
                case S57ObjectType.LOKBSN:
                    s57Object = new LOKBSN();
                    break;
                case S57ObjectType.LOGPON:
                    s57Object = new LOGPON();
                    break;
                case S57ObjectType.MAGVAR:
                    s57Object = new MAGVAR();
                    break;
                case S57ObjectType.MARCUL:
                    s57Object = new MARCUL();
                    break;
                case S57ObjectType.MIPARE:
                    s57Object = new MIPARE();
                    break;
                case S57ObjectType.MORFAC:
                    s57Object = new MORFAC();
                    break;
                case S57ObjectType.NAVLNE:
                    s57Object = new NAVLNE();
                    break;
                case S57ObjectType.OBSTRN:
                    s57Object = new OBSTRN();
                    break;
                case S57ObjectType.OFSPLF:
                    s57Object = new OFSPLF();
                    break;
                case S57ObjectType.OSPARE:
                    s57Object = new OSPARE();
                    break;
                case S57ObjectType.OILBAR:
                    s57Object = new OILBAR();
                    break;
                case S57ObjectType.PILPNT:
                    s57Object = new PILPNT();
                    break;
                case S57ObjectType.PILBOP:
                    s57Object = new PILBOP();
                    break;
                case S57ObjectType.PIPARE:
                    s57Object = new PIPARE();
                    break;
                case S57ObjectType.PIPOHD:
                    s57Object = new PIPOHD();
                    break;
                case S57ObjectType.PIPSOL:
                    s57Object = new PIPSOL();
                    break;
                case S57ObjectType.PONTON:
                    s57Object = new PONTON();
                    break;
                case S57ObjectType.PRCARE:
                    s57Object = new PRCARE();
                    break;
                case S57ObjectType.PRDARE:
                    s57Object = new PRDARE();
                    break;
                case S57ObjectType.PYLONS:
                    s57Object = new PYLONS();
                    break;
                case S57ObjectType.RADLNE:
                    s57Object = new RADLNE();
                    break;
                case S57ObjectType.RADRNG:
                    s57Object = new RADRNG();
                    break;
                case S57ObjectType.RADRFL:
                    s57Object = new RADRFL();
                    break;
                case S57ObjectType.RADSTA:
                    s57Object = new RADSTA();
                    break;
                case S57ObjectType.RTPBCN:
                    s57Object = new RTPBCN();
                    break;
                case S57ObjectType.RDOCAL:
                    s57Object = new RDOCAL();
                    break;
                case S57ObjectType.RDOSTA:
                    s57Object = new RDOSTA();
                    break;
                case S57ObjectType.RAILWY:
                    s57Object = new RAILWY();
                    break;
                case S57ObjectType.RAPIDS:
                    s57Object = new RAPIDS();
                    break;
                case S57ObjectType.RCRTCL:
                    s57Object = new RCRTCL();
                    break;
                case S57ObjectType.RECTRC:
                    s57Object = new RECTRC();
                    break;
                case S57ObjectType.RCTLPT:
                    s57Object = new RCTLPT();
                    break;
                case S57ObjectType.RSCSTA:
                    s57Object = new RSCSTA();
                    break;
                case S57ObjectType.RESARE:
                    s57Object = new RESARE();
                    break;
                case S57ObjectType.RETRFL:
                    s57Object = new RETRFL();
                    break;
                case S57ObjectType.RIVERS:
                    s57Object = new RIVERS();
                    break;
                case S57ObjectType.RIVBNK:
                    s57Object = new RIVBNK();
                    break;
                case S57ObjectType.ROADWY:
                    s57Object = new ROADWY();
                    break;
                case S57ObjectType.RUNWAY:
                    s57Object = new RUNWAY();
                    break;
                case S57ObjectType.SNDWAV:
                    s57Object = new SNDWAV();
                    break;
                // SEAARE's ValidPRIMS lists only point and area, while SBDARE's two cases further
                // down also lists line. Nothing in this method consults either list, so a record
                // is turned into an object here whatever its geometry.
                case S57ObjectType.SEAARE:
                    s57Object = new SEAARE();
                    break;
                case S57ObjectType.SPLARE:
                    s57Object = new SPLARE();
                    break;
                // Worked trace: an OBJL that casts to S57ObjectType.SBDARE lands here and a new
                // SBDARE is made. After the switch its FRID is set, and the record's
                // DescriptionForXml becomes "Seabed area", the text that SBDARE.Description
                // returns.
                case S57ObjectType.SBDARE:
                    s57Object = new SBDARE();
                    break;
                // Among the classes shown below, SLCONS is the only one whose ScaminNotPermitted
                // returns true. That answer depends on no attribute, so the object made here
                // reports it from the moment it is created.
                case S57ObjectType.SLCONS:
                    s57Object = new SLCONS();
                    break;
                // SISTAT here and SISTAW in the next case both mark their category list
                // [Required]. Since nothing is filled in at creation, a validator run on the
                // object returned straight from Create would find that list null.
                case S57ObjectType.SISTAT:
                    s57Object = new SISTAT();
                    break;
                case S57ObjectType.SISTAW:
                    s57Object = new SISTAW();
                    break;
                // A fresh SILTNK has CONVIS and CONRAD both null, so its ScaminScale returns 1
                // until later code sets either of them to 1, after which it returns 3.
                case S57ObjectType.SILTNK:
                    s57Object = new SILTNK();
                    break;
                case S57ObjectType.SLOTOP:
                    s57Object = new SLOTOP();
                    break;
                case S57ObjectType.SLOGRD:
                    s57Object = new SLOGRD();
                    break;
                case S57ObjectType.SMCFAC:
                    s57Object = new SMCFAC();
                    break;
                case S57ObjectType.SOUNDG:
                    s57Object = new SOUNDG();
                    break;
                case S57ObjectType.SPRING:
                    s57Object = new SPRING();
                    break;
                case S57ObjectType.SQUARE:
                    s57Object = new SQUARE();
                    break;
                case S57ObjectType.STSLNE:
                    s57Object = new STSLNE();
                    break;
                case S57ObjectType.SUBTLN:
                    s57Object = new SUBTLN();
                    break;
                case S57ObjectType.SWPARE:
                    s57Object = new SWPARE();
                    break;
                case S57ObjectType.TESARE:
                    s57Object = new TESARE();
                    break;
                case S57ObjectType.TS_FEB:
                    s57Object = new TS_FEB();
                    break;
                case S57ObjectType.TS_PRH:
                    s57Object = new TS_PRH();
                    break;
                case S57ObjectType.TS_PNH:
                    s57Object = new TS_PNH();
                    break;
                case S57ObjectType.TS_PAD:
                    s57Object = new TS_PAD();
                    break;
                case S57ObjectType.TS_TIS:
                    s57Object = new TS_TIS();
                    break;
                case S57ObjectType.T_HMON:
                    s57Object = new T_HMON();
                    break;
                case S57ObjectType.T_NHMN:
                    s57Object = new T_NHMN();
                    break;
                case S57ObjectType.T_TIMS:
                    s57Object = new T_TIMS();
                    break;
                case S57ObjectType.TIDEWY:
                    s57Object = new TIDEWY();
                    break;
                case S57ObjectType.TOPMAR:
                    s57Object = new TOPMAR();
                    break;
                case S57ObjectType.TSELNE:
                    s57Object = new TSELNE();
                    break;
                case S57ObjectType.TSSBND:
                    s57Object = new TSSBND();
                    break;
                case S57ObjectType.TSSCRS:
                    s57Object = new TSSCRS();
                    break;
                case S57ObjectType.TSSLPT:
                    s57Object = new TSSLPT();
                    break;
                case S57ObjectType.TSSRON:
                    s57Object = new TSSRON();
                    break;
                case S57ObjectType.TSEZNE:
                    s57Object = new TSEZNE();
                    break;
                case S57ObjectType.TWRTPT:
                    s57Object = new TWRTPT();
                    break;
                case S57ObjectType.TUNNEL:
                    s57Object = new TUNNEL();
                    break;
                case S57ObjectType.UWTROC:
                    s57Object = new UWTROC();
                    break;
                case S57ObjectType.UNSARE:
                    s57Object = new UNSARE();
                    break;
                case S57ObjectType.VEGATN:
                    s57Object = new VEGATN();
                    break;
                case S57ObjectType.WATTUR:
                    s57Object = new WATTUR();
                    break;
                case S57ObjectType.WATFAL:
                    s57Object = new WATFAL();
                    break;
                case S57ObjectType.WEDKLP:
                    s57Object = new WEDKLP();
                    break;
                case S57ObjectType.WRECKS:
                    s57Object = new WRECKS();
                    break;
                // The cases from here to C_STAC get no special handling. Their objects are linked
                // and described by the same two steps after the switch as every other case.
                case S57ObjectType.M_ACCY:
                    s57Object = new M_ACCY();
                    break;
                case S57ObjectType.M_CSCL:
                    s57Object = new M_CSCL();
                    break;
                case S57ObjectType.M_COVR:
                    s57Object = new M_COVR();
                    break;
                case S57ObjectType.M_HDAT:
                    s57Object = new M_HDAT();
                    break;
                case S57ObjectType.M_HOPA:
                    s57Object = new M_HOPA();
                    break;
                case S57ObjectType.M_NPUB:
                    s57Object = new M_NPUB();
                    break;
                case S57ObjectType.M_NSYS:
                    s57Object = new M_NSYS();
                    break;
                case S57ObjectType.M_PROD:
                    s57Object = new M_PROD();
                    break;
                case S57ObjectType.M_QUAL:
                    s57Object = new M_QUAL();
                    break;
                case S57ObjectType.M_SDAT:
                    s57Object = new M_SDAT();
                    break;
                case S57ObjectType.M_SREL:
                    s57Object = new M_SREL();
                    break;
                case S57ObjectType.M_UNIT:
                    s57Object = new M_UNIT();
                    break;
                case S57ObjectType.M_VDAT:
                    s57Object = new M_VDAT();
                    break;
                case S57ObjectType.C_AGGR:
                    s57Object = new C_AGGR();
                    break;
                case S57ObjectType.C_ASSO:
                    s57Object = new C_ASSO();
                    break;
                case S57ObjectType.C_STAC:
                    s57Object = new C_STAC();
                    break;
                // AREAS, LINES, CSYMB, COMPS and TEXTS are the five members that
                // S57ObjectTypeVldName writes with a leading "$". Here they are matched by their
                // plain enum names like any other case, so the "$" form plays no part in creating
                // objects.
                case S57ObjectType.AREAS:
                    s57Object = new AREAS();
                    break;
                case S57ObjectType.LINES:
                    s57Object = new LINES();
                    break;
                case S57ObjectType.CSYMB:
                    s57Object = new CSYMB();
                    break;
                case S57ObjectType.COMPS:
                    s57Object = new COMPS();
                    break;
                case S57ObjectType.TEXTS:
                    s57Object = new TEXTS();
                    break;
                case S57ObjectType.ARCSLN:
                    s57Object = new ARCSLN();
                    break;
                case S57ObjectType.ASLXIS:
                    s57Object = new ASLXIS();
                    break;
                // NEWOBJ is the last named case, but position does not matter. Both an
                // out-of-range number and any defined member missing from this list end in
                // default.
                case S57ObjectType.NEWOBJ:
                    s57Object = new NEWOBJ();
                    break;
                default:
                    {
                        // The error wraps the record in a new InvalidObject, so it can point back
                        // to the FRID even though no real object class could be built. It goes
                        // into the record's own Errors list, so nothing is thrown here.
                        fRID.Errors.Add(new InvalidFeatureCode() { S57Object = new InvalidObject() { FRID = fRID } });
                        // Returning here skips the two assignments below, so a rejected record
                        // keeps whatever DescriptionForXml it already had.
                        return null;
                    }
            }
            // Gives the object a reference to the record it was built from. The only thing this
            // method stores on the record is the description copied next.
            s57Object.FRID = fRID;
            // In the classes shown, Description returns fixed text, such as "Silo / tank" for
            // SILTNK, so the record gets a readable label in place of the enum name.
            fRID.DescriptionForXml = s57Object?.Description;
            // Returns the same object whose FRID was just set; null comes back only from the
            // default branch.
            return s57Object;
        }
    }
}
