/*
 * Service credentials behavior that loads the server certificate from a PFX resource embedded in
 * this assembly. Its token manager is SystemServiceCredentialsSecurityTokenManager, so incoming
 * user-name tokens go through the custom authenticator. The anonymous-access flag and service name
 * are stored so token managers and clones get the same settings.
 */
using System.IdentityModel.Selectors;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Description;

namespace FM.Core.Framework.Wcf
{
    public class WcfServiceCredentialsBehavior : ServiceCredentials
    {
        private readonly bool allowAnonymousAccess;
        private readonly string serviceName;

        public WcfServiceCredentialsBehavior(bool allowAnonymousAccess, string serviceName)
        {
            using (Stream certFile = Assembly.GetExecutingAssembly().GetManifestResourceStream("FM.Core.Framework.Wcf.ServerKey.pfx"))
            {
                // If the resource is missing, no service certificate is set and construction still
                // succeeds.
                if (certFile != null)
                {
                    X509Certificate2 cert = new X509Certificate2(ReadFully(certFile), "PFX_PASSWORD_PLACEHOLDER");
                    ServiceCertificate.Certificate = cert;
                    certFile.Close();
                }
            }            
            this.allowAnonymousAccess = allowAnonymousAccess;
            this.serviceName = serviceName;
        }

        /// <summary>
        /// Copies the stream into a byte array in 16 KB chunks until Read returns 0, because the
        /// certificate constructor takes the whole file as bytes.
        /// </summary>
        private static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        public override SecurityTokenManager CreateSecurityTokenManager()
        {
            return new SystemServiceCredentialsSecurityTokenManager(this, this.allowAnonymousAccess, this.serviceName);
        }

        /// <summary>
        /// The copy is rebuilt through the constructor, so it loads the certificate again and keeps
        /// the same flag and service name.
        /// </summary>
        protected override ServiceCredentials CloneCore()
        {
            return new WcfServiceCredentialsBehavior(this.allowAnonymousAccess, this.serviceName);
        }
    }
}
