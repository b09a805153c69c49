using System.Collections.Generic;
using FM.Client.Data;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Framework;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.LocalExpressionHandling;
using FM.Common.Security.UserSettings;
using FM.Client.Services.ImportExportCustomSigning;
using FM.Client.Util;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.v3_0.S00.Dialogs;
using FM.Common.DataModel.ImportExport;
using FM.Common.DataModel.ImportExport.V2018_09_15.M01;
using FM.Common.ImportExport;
using System.ServiceModel;
using FM.Client.Data.ServiceClient;
using FM.Client.ServiceProxy.FileExchange;
using FM.Common.ClientServerApi.FileExchange;
using FM.Client.ServiceProxy;
using FM.Client.Framework.ErrorHandling;
using FM.Client.View.v3_0.S00.Dialogs;
using FM.Client.Dialogs.S00;
using FM.Client.Controls;
using CefSharp;
using FM.Common.DataModel.M28.V2013_10_08.M90;
using FM.Common.DataModel.M28.V2013_10_08;
using FM.Common.DataModel.M28.V2013_10_08.M25;
using FM.Common.M28.V2013_10_08.M90;
using FM.Common.DataModel.HelperClasses.M241.V2013_10_08;
using FM.Client.Framework.Diagnostics;
using FM.Common.DataModel.M241.V2013_10_08;
using FM.Common.M28.Validation;
using FM.Common.DataModel.M28.V2013_10_08.M95;
using FM.Common.ExpressionProvider;
using FM.Common.IO;
using FM.Common.Logging;
using FM.Common.Printing;
using FM.Client.Controls.Enums;
using FM.Client.DataModules;
using FM.Client.Settings;
using FM.Common.DataModel.HelperClasses.Common.Enums;
using FM.Common.DataModel.M28.V2013_10_08.Handlers;
using FM.Common.Language;
using FM.Common.M28.V2013_10_08.M25;
using FM.Common.M28.V2013_10_08.M95;
using FM.Common.UtilityExtensions;
using FM.Client.DeliveryServices;
using FM.Client.DeliveryServices.Handlers.M97.Signing;
using FM.Client.Services.Api;
using FM.Client.NhnCommunication;
using FM.Client.ViewModel.v3_0.S00;
using FM.Common.DataModel.Common;
using FM.Common.DataModel.HelperClasses.M28.V2013_10_08.M97;
using FM.Common.DataModel.HelperClasses.M28.V2013_10_08.M97.M98;
using FM.Common.DataModel.Samstemming;
using FM.Common.DataModel.SamstemmingRecords.FullSamstemming;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.M957.V2013_10_08;
using FM.Common.ExpressionProvider.Configuration;
using FM.Client.ViewModel.ToolBarButtonHandling.S00;
using FM.Common.DataModel.Lifecycle.V2010_06_02;
using FM.Common.ExpressionProvider.Data;
using FM.Common.ExpressionProvider.M9X;
using FM.Client.Dialogs.FullSamstemming;
using FM.Client.Dialogs.Util.SamstemmingRfLookupMessageBuilder;
using FM.Client.ViewModel.v4_0.S05.SamstemmingSelectList;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface ICombineQueries
    {
        /// <summary>
        /// Runs the patient record and registry lookups together. Each response is handed to its
        /// own handler. The consent value decides whether the patient record query may run when
        /// consentNeeded is true.
        /// </summary>
        CombinedLookupResponse LookupPatientMedications(IContext context, bool consentNeeded,
            ConsentValue consentForKjLookup,
            System.Action<RfResponse, bool> m95ResponseHandler,
            System.Action<LookupResponse, bool, List<string>> m911ResponseHandler);
        /// <summary>
        /// Dispatches an already combined response to the two handlers, so a cached response can be
        /// replayed without new queries.
        /// </summary>
        void ProcessM911AndM95Response(CombinedLookupResponse lookupResponse,
        System.Action<RfResponse, bool> m95ResponseHandler, System.Action<LookupResponse, bool, List<string>> m911ResponseHandler);
    }
}
