/*
 * Validates the class definition of a NEWOBJ feature against a fixed table of accepted virtual
 * AtoN definitions. A SYMINS containing a space is rejected first, with its own message. Otherwise
 * the feature passes only when its CLSDEF, CLSNAM and SYMINS all equal one table row exactly, and
 * any other combination gives a plain NewobjDefn error.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.NEWOBJ;

namespace S57Lib.S57CheckedAttribute.NEWOBJ
{
    public class NewobjDefnValidationAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Each row is one accepted triple, and all three strings are compared by exact,
        /// case-sensitive equality, so a change in spacing, case or symbol name stops a row from
        /// matching. The two Port Lateral rows and the two Starboard Lateral rows share CLSDEF and
        /// CLSNAM but differ in SYMINS, so either symbol is accepted. The Special Purpose and Wreck
        /// Marking rows share SYMINS but differ in CLSDEF and CLSNAM.
        /// </summary>
        static Defenition[] defenitions = new[]
        {
            new Defenition
            {
                // No row's SYMINS contains a space, so the space check never rejects a triple that
                // the table would accept.
                CLSDEF="A Virtual object which indicates navigable water lies northwards",
                CLSNAM = "Virtual AtoN, North Cardinal",
                SYMINS = "SY(BRTHNO01);SY(BCNCAR01);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object which indicates navigable water lies eastwards",
                CLSNAM = "Virtual AtoN, East Cardinal",
                SYMINS = "SY(BRTHNO01);SY(BCNCAR02);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object which indicates navigable water lies southwards",
                CLSNAM = "Virtual AtoN, South Cardinal",
                SYMINS = "SY(BRTHNO01);SY(BCNCAR03);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object which indicates navigable water lies westwards",
                CLSNAM = "Virtual AtoN, West Cardinal",
                SYMINS = "SY(BRTHNO01);SY(BCNCAR04);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking the port side of a channel",
                CLSNAM = "Virtual AtoN, Port Lateral",
                SYMINS = "SY(BRTHNO01);SY(BOYLAT24);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking the starboard side of a channel",
                CLSNAM = "Virtual AtoN, Starboard Lateral",
                SYMINS = "SY(BRTHNO01);SY(BOYLAT13);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking the port side of a channel",
                CLSNAM = "Virtual AtoN, Port Lateral",
                SYMINS = "SY(BRTHNO01);SY(BOYLAT23);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking the starboard side of a channel",
                CLSNAM = "Virtual AtoN, Starboard Lateral",
                SYMINS = "SY(BRTHNO01);SY(BOYLAT14);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking an isolated danger",
                CLSNAM = "Virtual AtoN, Isolated Danger",
                SYMINS = "SY(BRTHNO01);SY(BCNISD21);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking safe water",
                CLSNAM = "Virtual AtoN, Safe Water",
                SYMINS = "SY(BRTHNO01);SY(BOYSAW12);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object used to mark an area or feature referred to in nautical documents",
                CLSNAM = "Virtual AtoN, Special Purpose",
                SYMINS = "SY(BRTHNO01);SY(BOYSPP11);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            },
            new Defenition
            {
                CLSDEF="A Virtual object marking a wreck",
                CLSNAM = "Virtual AtoN, Wreck Marking",
                SYMINS = "SY(BRTHNO01);SY(BOYSPP11);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)"
            }
        };

        internal override Error Check(S57Object s57Object)
        {
            // The cast throws for other classes, so this check must only run on NEWOBJ objects.
            var newobj = (S57Objects.NEWOBJ)s57Object;

            //***Appendix C.1 (28)***
            if (newobj.SYMINS?.Contains(' ') ?? false)
            {
                return new NewobjDefn
                {
                    S57Object = s57Object,
                    SpecialXmlMessage = "SYMINS contains a space character. The definition of this NEWOBJ feature, as defined by CLSNAM, CLSDEF and SYMINS, does not reflect the encoding guidance."
                };
            }
            // A null SYMINS skips the space branch but then matches no row, so it still ends in
            // the generic error. The first fully matching row ends the check with no error, so row
            // order does not matter.
            foreach (var item in defenitions)
            {
                if(newobj.CLSDEF == item.CLSDEF && newobj.CLSNAM  == item.CLSNAM && newobj.SYMINS == item.SYMINS)
                    return null;
            }

            return new NewobjDefn
            {
                S57Object = s57Object
            };
        }

        /// <summary>
        /// Plain value holder for one table row; the public fields let the initializers above set
        /// them.
        /// </summary>
        internal struct Defenition
        {
            public string CLSDEF;
            public string CLSNAM;
            public string SYMINS;
        }
    }
}
