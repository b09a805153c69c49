/*
 * Warning naming a prescriber that offers Renew, RenewWithChange and Cancel. Its text is built
 * from a localized template.
 */
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public sealed class PrivilegeWarning : Warning
    {
        public PrivilegeWarning(string prescriber)
        {
            AllowedActions.Add(Actions.Renew);
            AllowedActions.Add(Actions.RenewWithChange);
            AllowedActions.Add(Actions.Cancel);
            Prescriber = prescriber;
        }

        [DataMember]
        public string Prescriber { get; private set; }

        public string WarningText
        {
            // Prescriber must be non-null, since it is lowercased before it goes into the
            // template.
            get { return string.Format(I18NProperties.Instance.S50PrivilegeWarningText(Prescriber.ToLower())); }
        }
    }
}
