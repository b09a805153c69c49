/*
 * Maps one product group row: an int key, an int Parent column, three optional texts, two bool
 * markers and five single-character flags. It has no associations, so no setter here changes any
 * other object or any key beyond its own field. Every setter compares the new value with the
 * stored one and only on a difference raises PropertyChanging, writes the field and raises
 * PropertyChanged, which is what LINQ to SQL change tracking listens to. A new instance starts
 * with default field values until its properties are set.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.ProductGroupNodes. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.ProductGroupNodes")]
    public partial class ProductGroupNode : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every changing notice from this
        /// class.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Id;
        private int _Parent;
        private string _ObjId;
        private string _Code;
        private string _Text;
        private bool _IsGroup;
        private bool _IsProduct;
        private char _Prescribable;
        private char _HasChildren;
        private char _HasConditions;
        private char _HasPrescribableChild;
        private char _HasVilkarOfType1Or2;

        /// <summary>
        /// The constructor sets nothing, so a new node starts with Id 0, Parent 0, null texts,
        /// false markers and the '\0' character in every flag.
        /// </summary>
        public ProductGroupNode()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An int primary key, unlike the Guid keys of the other row classes. A new object keeps 0
        /// until it is set.
        /// </summary>
        [Column(Storage = "_Id", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int Id
        {
            get { return this._Id; }
            set
            {
                // An equal key raises no events, so the tracker does not record a key change.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Parent is a plain NOT NULL int with no association declared, so assigning it updates
        /// only this field.
        /// </summary>
        [Column(Storage = "_Parent", DbType = "Int NOT NULL")]
        public int Parent
        {
            get { return this._Parent; }
            set
            {
                if (this._Parent != value)
                {
                    this.SendPropertyChanging();
                    this._Parent = value;
                    this.SendPropertyChanged("Parent");
                }
            }
        }

        [Column(Storage = "_ObjId", DbType = "NVarChar(MAX)")]
        public string ObjId
        {
            get { return this._ObjId; }
            set
            {
                // String inequality compares contents, so an equal text raises no events, while
                // null to text counts as a change.
                if (this._ObjId != value)
                {
                    this.SendPropertyChanging();
                    this._ObjId = value;
                    this.SendPropertyChanged("ObjId");
                }
            }
        }

        [Column(Storage = "_Code", DbType = "NVarChar(MAX)")]
        public string Code
        {
            get { return this._Code; }
            set
            {
                if (this._Code != value)
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }

        [Column(Storage = "_Text", DbType = "NVarChar(MAX)")]
        public string Text
        {
            get { return this._Text; }
            set
            {
                if (this._Text != value)
                {
                    this.SendPropertyChanging();
                    this._Text = value;
                    this.SendPropertyChanged("Text");
                }
            }
        }

        /// <summary>
        /// IsGroup and IsProduct are independent columns, and no setter here stops both from being
        /// true or both false.
        /// </summary>
        [Column(Storage = "_IsGroup", DbType = "Bit NOT NULL")]
        public bool IsGroup
        {
            get { return this._IsGroup; }
            set
            {
                if (this._IsGroup != value)
                {
                    this.SendPropertyChanging();
                    this._IsGroup = value;
                    this.SendPropertyChanged("IsGroup");
                }
            }
        }

        [Column(Storage = "_IsProduct", DbType = "Bit NOT NULL")]
        public bool IsProduct
        {
            get { return this._IsProduct; }
            set
            {
                if (this._IsProduct != value)
                {
                    this.SendPropertyChanging();
                    this._IsProduct = value;
                    this.SendPropertyChanged("IsProduct");
                }
            }
        }

        /// <summary>
        /// A Char(1) NOT NULL column held as a char. Nothing here limits which character is stored,
        /// and an unset flag holds '\0'.
        /// </summary>
        [Column(Storage = "_Prescribable", DbType = "Char(1) NOT NULL")]
        public char Prescribable
        {
            get { return this._Prescribable; }
            set
            {
                // Char comparison is by code unit, so 'y' and 'Y' count as different values and
                // the change raises events.
                if (this._Prescribable != value)
                {
                    this.SendPropertyChanging();
                    this._Prescribable = value;
                    this.SendPropertyChanged("Prescribable");
                }
            }
        }

        [Column(Storage = "_HasChildren", DbType = "Char(1) NOT NULL")]
        public char HasChildren
        {
            get { return this._HasChildren; }
            set
            {
                if (this._HasChildren != value)
                {
                    this.SendPropertyChanging();
                    this._HasChildren = value;
                    this.SendPropertyChanged("HasChildren");
                }
            }
        }

        [Column(Storage = "_HasConditions", DbType = "Char(1) NOT NULL")]
        public char HasConditions
        {
            get { return this._HasConditions; }
            set
            {
                if (this._HasConditions != value)
                {
                    this.SendPropertyChanging();
                    this._HasConditions = value;
                    this.SendPropertyChanged("HasConditions");
                }
            }
        }

        [Column(Storage = "_HasPrescribableChild", DbType = "Char(1) NOT NULL")]
        public char HasPrescribableChild
        {
            get { return this._HasPrescribableChild; }
            set
            {
                if (this._HasPrescribableChild != value)
                {
                    this.SendPropertyChanging();
                    this._HasPrescribableChild = value;
                    this.SendPropertyChanged("HasPrescribableChild");
                }
            }
        }

        /// <summary>
        /// Like the other flags, a single character compared by code unit. The digits in the name
        /// are part of the name as declared.
        /// </summary>
        [Column(Storage = "_HasVilkarOfType1Or2", DbType = "Char(1) NOT NULL")]
        public char HasVilkarOfType1Or2
        {
            get { return this._HasVilkarOfType1Or2; }
            set
            {
                if (this._HasVilkarOfType1Or2 != value)
                {
                    this.SendPropertyChanging();
                    this._HasVilkarOfType1Or2 = value;
                    this.SendPropertyChanged("HasVilkarOfType1Or2");
                }
            }
        }


        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the null-conditional call does nothing, so nodes built outside a
            // DataContext raise no errors.
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            // A new args object is built for each call, carrying the name passed by the setter, so
            // listeners can tell which property changed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
