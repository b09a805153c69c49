namespace FM.Common.Framework.I18N
{
    /// <summary>
    /// Texts of the message tree (S35: a prescription's messages and deliveries, MessageNode).
    /// </summary>
    public partial class I18NProperties
    {
        public string S35PrescriptionNodeLabel
        {
            get { return Translate("S35PrescriptionNodeLabel"); }
        }

        public string S35Deliveries
        {
            get { return Translate("S35Deliveries"); }
        }
    }
}
