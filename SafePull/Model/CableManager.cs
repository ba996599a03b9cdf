/*
 * Keeps cables in Cables.dat; FillDefaults only saves the record set, adding no default cables.
 */
namespace SafePull.Model
{
    /// <summary>
    /// This class maintains a list of cables
    /// </summary>
    public class CableManager : Manager
    {
        public CableManager(): base("Cables.dat", RecordType.Cable) { }

        protected override void FillDefaults()
        {
            RecordSet.SaveRecords();
        }

        #region Getters
        /// <summary>
        /// Each call wraps a new Cable around the stored record.
        /// </summary>
        public Cable GetCable(int recordKey)
        {
            return new Cable(RecordSet.GetRecord(recordKey));
        }
        #endregion
    }
}
