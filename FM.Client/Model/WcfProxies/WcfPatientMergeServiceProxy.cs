/*
 * Forwards patient merge requests to the server through the inherited Execute. One method takes
 * two patient XML elements plus an id, and the other takes the raw contents of a merge file. Both
 * pass an optional EPJ flag that defaults to false.
 */
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPatientMergeServiceProxy : WcfServiceProxy<IWcfPatientMergeService>, IWcfPatientMergeService

    {
        public WcfPatientMergeServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// These defaults apply only when a caller's static type is this class. Calls made through
        /// the interface use the interface's own defaults.
        /// </summary>
        public PatientMergeResultInfo MergePatients(XElement primary, XElement secondary, string ansvarligLegeHprId, bool isEpjMerged = false)
        {
            return Execute(x => x.MergePatients(primary, secondary, ansvarligLegeHprId, isEpjMerged));
        }

        public string MergePatientsFromFile(string patientMergeFileContents, bool isEpjMErged = false)
        {
            return Execute(x => x.MergePatientsFromFile(patientMergeFileContents, isEpjMErged));
        }
    }
}
