/*
 * Compares the DATSTA and DATEND dates of a master that implements IDate with those of each of its
 * slaves that also implements IDate. Each slave can produce up to four errors: a start earlier
 * than the master's, an end later than the master's, or a start or end missing while the master
 * has one. Every error names the slave as its object and the master as its single related object.
 * The method always returns a list, which is empty when the master has no slaves, does not
 * implement IDate, or all dates agree.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// DATSTA : ERROR - Slave time precede master time(s).
    /// DATEND : ERROR - Slave time exceed master time(s).
    /// DATSTA : MISSING ATTRIBUTE - Slave time missing but master time presented.
    /// DATEND : MISSING ATTRIBUTE - Slave time missing but master time presented.
    /// </summary>
    public class DateSlaveMasterChekedListAttribute : S57ObjectCheckedListAttribute
    {
        internal override List<Error>? Check(S57Object s57Object)
        {
            List<Error> errors = new List<Error>();
            if (s57Object is IDate master && s57Object.Slaves() != null)
            {
                // Slaves that do not implement IDate are skipped silently.
                foreach (IDate slave in s57Object.Slaves()!.OfType<IDate>())
                {
                    //Start
                    //slave < master
                    if(!CheckDATSTA(master, slave))
                    {
                        errors.Add(new SlaveTimeBeforeMaster()
                        {
                            S57Object = slave as S57Object,
                            RelatedObjects = new List<S57Object>() { s57Object },
                            Attr = Attr.DATSTA,
                            SpecialTitle = "SlaveDatstaBeforeMaster"
                        });
                    }

                    //End
                    //slave > master
                    if (!CheckDATEND(master,slave))
                    {
                        errors.Add(new SlaveTimeAfterMaster()
                        {
                            S57Object = slave as S57Object,
                            RelatedObjects = new List<S57Object>() { s57Object },
                            Attr = Attr.DATEND,
                            SpecialTitle = "SlaveDatendAfterMaster"
                        });
                    }

                    //Master not null but Slave null
                    if(!CheckMissingDatsta(master,slave))
                    {
                        errors.Add(new SlaveMissingDatsta()
                        {
                            S57Object = slave as S57Object,
                            RelatedObjects = new List<S57Object>() { s57Object }
                        });
                    }

                    //Master not null but Slave null
                    if (!CheckMissingDatend(master, slave))
                    {
                        errors.Add(new SlaveMissingDatend()
                        {
                            S57Object = slave as S57Object,
                            RelatedObjects = new List<S57Object>() { s57Object }
                        });
                    }
                }
            }
            return errors;
        }
        

        private bool CheckDATSTA(IDate master, IDate slave)
        {
            // Fails only when both dates exist and Compare returns a positive value for master
            // against slave.
            return master.DATSTA is null || slave.DATSTA is null || IBaseDate.Compare(master.DATSTA, slave.DATSTA) <= 0;
        }

        private bool CheckDATEND(IDate master, IDate slave)
        {
            // Mirror of the start check: fails only when both dates exist and Compare returns a
            // negative value.
            return master.DATEND is null || slave.DATEND is null || IBaseDate.Compare(master.DATEND, slave.DATEND) >= 0;
        }
       
        private bool CheckMissingDatsta(IDate master, IDate slave)
        {
            // A slave date without a master date passes; only a present master date with a missing
            // slave date fails.
            if (master.DATSTA is not null && slave.DATSTA is null)
                return false;
            return true;
        }
        
        private bool CheckMissingDatend(IDate master, IDate slave)
        {
            if (master.DATEND is not null && slave.DATEND is null)
                return false;
            return true;
        }
    }
}
