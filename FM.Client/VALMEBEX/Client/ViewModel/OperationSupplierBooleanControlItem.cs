/*
 * Configuration row that adds nothing to SystemConfigurationItemBase and passes its id and value
 * straight to the base.
 */
using FM.Common.Framework.I18N;
using FM.Client.ViewModel;

namespace VALMEBEX.Client.ViewModel
{
    public class OperationSupplierBooleanControlItem : SystemConfigurationItemBase
    {
        public OperationSupplierBooleanControlItem(string id, string value) : base(id, value){}
    }
}
