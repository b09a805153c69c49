/*
 * Maps one row of dbo.ActiveIngredients, keyed by a string Id, to an object with four text columns
 * for LINQ to SQL. Each setter ignores a value equal to the current one. Otherwise it raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name, so a
 * DataContext tracking the object can record the old row state before it changes.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.ActiveIngredients. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.ActiveIngredients")]
    public partial class ActiveIngredientEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every notification from every instance reuses this one object, because PropertyChanging
        /// here never names the property; sharing it avoids an allocation on each set.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private string _Id;
        private string _FestId;
        private string _GroupId;
        private string _Name;

        public ActiveIngredientEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is the only column declared CanBeNull = false, and as the primary key it is what
        /// LINQ to SQL uses to identify the row when updating or deleting it.
        /// </summary>
        [Column(Storage = "_Id", DbType = "NVarChar(MAX)", IsPrimaryKey = true, CanBeNull = false)]
        public string Id
        {
            get { return this._Id; }
            set
            {
                // String != compares ordinally and case-sensitively, so changing "abc" to "ABC"
                // counts as a change and fires both events, while setting null over null fires
                // none.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_FestId", DbType = "NVarChar(MAX)")]
        public string FestId
        {
            get { return this._FestId; }
            set
            {
                if (this._FestId != value)
                {
                    this.SendPropertyChanging();
                    this._FestId = value;
                    this.SendPropertyChanged("FestId");
                }
            }
        }

        [Column(Storage = "_GroupId", DbType = "NVarChar(MAX)")]
        public string GroupId
        {
            get { return this._GroupId; }
            set
            {
                if (this._GroupId != value)
                {
                    this.SendPropertyChanging();
                    this._GroupId = value;
                    this.SendPropertyChanged("GroupId");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(MAX)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }


        /// <summary>
        /// Called before the field is written; if the assignment came first, a tracker listening
        /// here would see the new value as the original.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
