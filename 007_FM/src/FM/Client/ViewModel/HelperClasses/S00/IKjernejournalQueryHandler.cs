using System.Xml.Xsl;
using FM.Client.Controls.Popups;
using FM.Client.Data;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Debugging;
using FM.Client.Framework;
using FM.Client.Framework.Diagnostics;
using FM.Client.Framework.ErrorHandling;
using FM.Client.ServiceProxy;
using FM.Client.ServiceProxy.M28_02;
using FM.Client.SystemStates;
using FM.Client.Util;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.v3_0.S09.Dialogs;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.ExtensionMethods.MessageHeader.V2006_05_24;
using FM.Common.DataModel.M28.V2013_10_08;
using FM.Common.DataModel.M28.V2013_10_08.M25;
using FM.Common.DataModel.M28.V2013_10_08.M30;
using FM.Common.DataModel.M28.V2013_10_08.M90;
using FM.Common.DataModel.M28.V2013_10_08.M911;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.M957.V2013_10_08;
using FM.Common.ExpressionProvider;
using FM.Common.ExpressionProvider.Data;
using FM.Common.ExpressionProvider.M9X;
using FM.Common.Language;
using FM.Common.LocalExpressionHandling;
using FM.Common.Logging;
using FM.Common.M28.Validation;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface IKjernejournalQueryHandler
    {
        /// <summary>
        /// Queries the national patient record. Each consent value governs access to its own class
        /// of information. forceKjAuthentication requires authentication even when it could
        /// otherwise be skipped.
        /// </summary>
        LookupResponse LookupPatientMedications(IContext context,
            bool isAutomaticLookup,
            bool consentNeeded,
            ConsentValue patientConsent,
            ConsentValue restrictedMedicationsConsent,
            ConsentValue lockedPrescriptionsConsent,
            bool forceKjAuthentication);

        /// <summary>
        /// Returns whether the latest lookup is recent enough to open reconciliation without a new
        /// query.
        /// </summary>
        bool LatestKjLookupWithinOpenSamstemmingTimeout(IContext context);
    }
}
