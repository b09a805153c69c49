/*
 * A card variant that shows a fixed display name and treats every virtual instance as equal, with
 * hash zero, whatever its certificate.
 */
namespace FM.Client.Model.SmartCard
{
    public class VirtualSmartCardInfo : SmartCardInfo
    {
        public override string CertificateDisplayName
        {
            get
            {
                return "Virtual Smartcard";
            }
        }

        public override bool Equals(SmartCardInfo other)
        {
            return other is VirtualSmartCardInfo;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
