using System;
using FM.Client.Controls.Dialogs;
using FM.Client.Controls.Enums;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Framework;
using FM.Client.Framework.Diagnostics;
using FM.Client.View.v3_0.S01.Dialogs;
using FM.Client.Util;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.v3_0.S101.Dialogs.EditTemplate;
using FM.Client.ViewModel.v3_0.S15;
using FM.Client.ViewModel.v3_0.S15.ImportItemLib;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.Language;
using FM.Common.Logging;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface ITemplateEditor
    {
        /// <summary>
        /// The Create methods return whether a template was created. Optional ids preselect an
        /// organisation and institution; personalOnly limits the template to the current user.
        /// </summary>
        void OpenTemplateForEditing(BaseTemplateItem template);
        bool CreateNewLibTemplate(Guid? initialOrgId = null, Guid? institutionId =null, bool personalOnly = false);
        bool CreateNewVaccineTemplate(Guid? initialOrgId = null, Guid? institutionId=null, bool personalOnly = false);
        bool CreateNewNibTemplate(Guid? initialOrgId = null, Guid? institutionId=null, bool personalOnly = false);
        bool CreateNewFibTemplate(Guid? initialOrgId = null, Guid? institutionId = null, bool personalOnly = false);
    }
}
