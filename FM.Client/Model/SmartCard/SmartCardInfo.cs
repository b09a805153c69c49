/*
 * Holds one smart card certificate together with the PIN cached for it and whether it is linked to
 * the current user. Setting the PIN or the link flag raises the matching change event. Equality
 * and hashing come from the certificate alone, so cards fetched in separate lookups can be matched
 * with Contains, as the signing code does with the last used card.
 */
namespace FM.Client.Model.SmartCard
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography.X509Certificates;

    public class SmartCardInfo : IEquatable<SmartCardInfo>
    {
        private string cachedPinCode;

        private bool isAssociatedWithCurrentUser;

        /// <summary>
        /// Selve Smartkortet.
        /// </summary>
        public X509Certificate2 Certificate { get; set; }

        /// <summary>
        /// Visingsnavn for brukeren som kortet tilhører.
        /// </summary>
        public virtual string CertificateDisplayName
        {
            get
            {
                // Falls back from the certificate's simple name to the full subject name, then to
                // the certificate's own text. The result is lower-cased and then title-cased, so
                // "CARD HOLDER" is shown as "Card Holder".
                var name = this.Certificate.GetNameInfo(X509NameType.SimpleName, forIssuer: false) ??
                           this.Certificate.SubjectName.Name ??
                           this.Certificate.ToString(false);

                return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
            }
        }

        /// <summary>
        /// Var pinkoden som ligger cachet på kortet.
        /// </summary>
        public string CachedPinCode
        {
            get
            {
                return this.cachedPinCode;
            }

            set
            {
                this.cachedPinCode = value;
                // Raised on every assignment, even when the new PIN equals the old one.
                if (this.PinCodeChanged != null)
                {
                    this.PinCodeChanged(this, new EventArgs());
                }
            }
        }

        public EventHandler PinCodeChanged;

        /// <summary>
        /// Om Smartkortet er tilknytet brukeren eller ikke.
        /// </summary>
        public bool IsAssociatedWithCurrentUser
        {
            get
            {
                return this.isAssociatedWithCurrentUser;
            }

            set
            {
                this.isAssociatedWithCurrentUser = value;
                if (this.IsAssociatedWithCurrentUserChanged != null)
                {
                    this.IsAssociatedWithCurrentUserChanged(this, new EventArgs());
                }
            }
        }

        public EventHandler IsAssociatedWithCurrentUserChanged;

        /// <summary>
        /// Two infos are equal when their certificates are equal; the PIN and the association flag
        /// play no part.
        /// </summary>
        public virtual bool Equals(SmartCardInfo other)
        {
            return this.Certificate.Equals(other.Certificate);
        }

        public override int GetHashCode()
        {
            return this.Certificate.GetHashCode();
        }
    }
}
