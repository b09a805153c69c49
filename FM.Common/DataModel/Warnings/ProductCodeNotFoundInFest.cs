/*
 * Data warning with no data of its own. Its constructor adds no actions, and its text comes from a
 * fixed localized resource.
 */
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public sealed class ProductCodeNotFoundInFest : DataWarning
    {
        public ProductCodeNotFoundInFest()
        {
        }

        public string WarningText
        {
            get { return string.Format(I18NProperties.Instance.S50ProductCodeNotFoundWarningText); }
        }
    }
}
