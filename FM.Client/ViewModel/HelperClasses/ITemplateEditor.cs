/*
 * Opens an existing template for editing, or creates a new Lib, vaccine, Nib or Fib template. Each
 * create method returns a bool and takes an optional starting organisation, an optional
 * institution and a personalOnly flag that defaults to false.
 */
using System;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface ITemplateEditor
    {
        /// <summary>
        /// Returns nothing, unlike the create methods.
        /// </summary>
        void OpenTemplateForEditing(BaseTemplateItem template);
        bool CreateNewLibTemplate(Guid? initialOrgId = null, Guid? institutionId =null, bool personalOnly = false);
        bool CreateNewVaccineTemplate(Guid? initialOrgId = null, Guid? institutionId=null, bool personalOnly = false);
        bool CreateNewNibTemplate(Guid? initialOrgId = null, Guid? institutionId=null, bool personalOnly = false);
        bool CreateNewFibTemplate(Guid? initialOrgId = null, Guid? institutionId = null, bool personalOnly = false);
    }
}
