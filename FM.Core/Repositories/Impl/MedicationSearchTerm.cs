/*
 * Maps rows of dbo.MedicationSearchTerms to a plain LINQ to SQL class holding an Id and a search
 * term. It raises no change notifications; its setters only skip writes of equal values. Because
 * no column is marked as primary key, a DataContext can query these rows but cannot insert, update
 * or delete them through SubmitChanges.
 */
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.MedicationSearchTerms")]
    public class MedicationSearchTerm
    {
        #region Private fields

        /// <summary>Backing field for Id</summary>
        private string _Id;

        /// <summary>Backing field for Term</summary>
        private string _Term;

        #endregion

        public MedicationSearchTerm()
        {
        }

        #region Column mappings

        /// <summary>Column mapping for Id</summary>
        [Column(Storage = "_Id", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Id
        {
            get => _Id;
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                }
            }
        }

        /// <summary>Column mapping for Term</summary>
        [Column(Storage = "_Term", DbType = "NVarChar(450)")]
        public string Term
        {
            get => _Term;
            set
            {
                if (_Term != value)
                {
                    _Term = value;
                }
            }
        }

        #endregion
    }
}
