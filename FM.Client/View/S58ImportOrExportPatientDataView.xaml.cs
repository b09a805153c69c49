using System.Windows;

namespace FM.Client.View
{
    /// <summary>
    /// Generate Xml file containing the current section of the patient database,
    /// or update current database with Xml file
    /// </summary>
    public partial class S58ImportOrExportPatientDataView
    {

        /// <summary>
        /// Only loads the markup; the view handles no events itself.
        /// </summary>
        public S58ImportOrExportPatientDataView()
        {
            InitializeComponent();
        }
    }
}
