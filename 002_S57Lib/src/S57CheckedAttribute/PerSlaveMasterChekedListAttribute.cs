/*
 * Compares the PERSTA and PEREND values of a master object that implements IPer with those of each
 * slave that also implements IPer. Up to four errors can be added per slave. Each error is
 * attached to the slave, with the master as its related object. The returned list is empty, not
 * null, when the object is not an IPer or Slaves() gives null.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class PerSlaveMasterChekedListAttribute : S57ObjectCheckedListAttribute
    {
        internal override List<Error> Check(S57Object s57Object)
        {
            List<Error> errors = new List<Error>();
            var rcid = s57Object.FRID.RCID;
            // Slaves() is called again for the loop, and slaves that do not implement IPer are
            // skipped by OfType.
            if (s57Object is IPer master && s57Object.Slaves() != null)
            {
                foreach (var item in s57Object.Slaves().OfType<IPer>())
                {
                    if (!CheckPERSTA(master, item))
                    {
                        errors.Add(new SlaveTimeBeforeMaster() { S57Object = (S57Object)item, RelatedObjects = new List<S57Object>() { s57Object }, Attr = S57Attribute.Attr.PERSTA, SpecialTitle = "SlavePerstaBeforeMaster"});
                    }
                    if (!CheckPEREND(master, item))
                    {
                        errors.Add(new SlaveTimeAfterMaster() { S57Object = (S57Object)item, RelatedObjects = new List<S57Object>() { s57Object }, Attr = S57Attribute.Attr.PEREND, SpecialTitle = "SlavePerendAfterMaster"});
                    }
                    if (!CheckMissingPersta(master, item))
                    {
                        errors.Add(new SlaveMissingPersta() { S57Object = (S57Object)item, RelatedObjects = new List<S57Object>() { s57Object } });
                    }
                    if (!CheckMissingPerend(master, item))
                    {
                        errors.Add(new SlaveMissingPerend() { S57Object = (S57Object)item, RelatedObjects = new List<S57Object>() { s57Object } });
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Passes when either value is null or IPer.Compare reports that the two values cannot be
        /// compared. Otherwise it passes only when the result cp1 is zero or negative.
        /// </summary>
        private bool CheckPERSTA(IPer master, IPer slave)
        {
            return master.PERSTA == null || slave.PERSTA == null || !IPer.Compare(master.PERSTA, slave.PERSTA, out int cp1) || cp1 <= 0; 
        }

        /// <summary>
        /// Same as CheckPERSTA but for PEREND: it fails only when both values exist, compare
        /// successfully and give cp2 below zero.
        /// </summary>
        private bool CheckPEREND(IPer master, IPer slave)
        {
            return master.PEREND == null || slave.PEREND == null || !IPer.Compare(master.PEREND, slave.PEREND, out int cp2) || cp2 >= 0;
        }

        /// <summary>
        /// The two time checks pass when the slave value is null, so this check and the next one
        /// are what report a slave value missing where the master has one.
        /// </summary>
        private bool CheckMissingPersta(IPer master, IPer slave)
        {
            //PERSTA podrejene == <<prazno)>, če PERSTA nadrejene != <<prazno)>
            if (master.PERSTA != null && slave.PERSTA == null) return false;
            return true;
        }

        private bool CheckMissingPerend(IPer master, IPer slave)
        {
            //PEREND podrejene == <<prazno)>, če PEREND nadrejene != <<prazno)>
            if (master.PEREND != null && slave.PEREND == null) return false;
            return true;
        }
    }
}
