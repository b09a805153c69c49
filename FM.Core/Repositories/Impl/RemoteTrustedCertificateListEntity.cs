/*
 * Maps rows of dbo.RemoteTrustedCertificateList, each keyed by a certificate thumbprint with an
 * optional CN value. The class implements no change-notification interfaces, so LINQ to SQL
 * detects edits by comparing against copies of the original values.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = @"dbo.RemoteTrustedCertificateList")]
    public class RemoteTrustedCertificateListEntity 
    {
        private string _Thumbprint;
        private string _CN;

        public RemoteTrustedCertificateListEntity()
        {
        }

       
        /// <summary>
        /// Primary key, required and at most 255 characters; the setter only stores a differing
        /// value and raises no events.
        /// </summary>
        [Column(Storage = @"_Thumbprint", DbType = @"NVarChar(255) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Thumbprint
        {
            get
            {
                return _Thumbprint;
            }
            set
            {
                if (_Thumbprint != value)
                {
                    
                    _Thumbprint = value;
                    
                }
            }
        }
        
        /// <summary>
        /// Nullable column, also up to 255 characters.
        /// </summary>
        [Column(Storage = @"_CN", DbType = @"NVarChar(255)")]
        public string CN
        {
            get
            {
                return _CN;
            }
            set
            {
                if (_CN != value)
                {
                    
                    _CN = value;
                    
                }
            }
        }
    }
}
