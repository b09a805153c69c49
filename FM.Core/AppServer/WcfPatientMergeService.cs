using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Core.Businesslogic.PatientMerge;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Thin WCF facade over the patient merge: the EPJ's merge of two patients and the merge file an
    /// administrator loads; all work (and the notice to the responsible doctor) happens there.
    /// </summary>
    public class WcfPatientMergeService : IWcfPatientMergeService
    {
        private readonly IMergePatients mergePatients;

        public WcfPatientMergeService(IMergePatients mergePatients)
        {
            this.mergePatients = mergePatients;
        }

        public PatientMergeResultInfo MergePatients(XElement primary, XElement secondary, string ansvarligLegeHprId, bool isEpjMerged = false)
        {
            return mergePatients.Merge((Pasient)primary, (Pasient)secondary, ansvarligLegeHprId, isEpjMerged);
        }

        /// <summary>
        /// The merge's text log, one part per pair in the file.
        /// </summary>
        public string MergePatientsFromFile(string patientMergeFileContents, bool isEpjMErged = false)
        {
            return mergePatients.Merge(patientMergeFileContents, isEpjMErged);
        }
    }
}
