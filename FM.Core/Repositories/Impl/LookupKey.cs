/*
 * LINQ to SQL mapping of dbo.LookupKeys rows, each with a required type, KVStore_key, key and
 * value. As in KVStore, no column is marked as primary key, so a DataContext can read these rows
 * but not insert, update or delete them.
 */
namespace FM.Core.Repositories.Impl
{

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LookupKeys")]
	public class LookupKey
	{

		private string _type;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string type
		{
			get
			{
				return _type;
			}
			set
			{
				if (_type != value)
				{
					_type = value;				
				}
			}
		}

		/// <summary>
		/// Same NVarChar(100) size as the key column of KVStore.
		/// </summary>
		private string _KVStore_key;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KVStore_key", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string KVStore_key
		{
			get
			{
				return _KVStore_key;
			}
			set
			{
				if (_KVStore_key != value)
				{
					_KVStore_key = value;				
				}
			}
		}

		private string _key;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[key]", Storage="_key", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string key
		{
			get
			{
				return _key;
			}
			set
			{
				if (_key != value)
				{
					_key = value;				
				}
			}
		}

		/// <summary>
		/// Unlike KVStore.value, this value is required and limited to 1000 characters.
		/// </summary>
		private string _value;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string value
		{
			get
			{
				return _value;
			}
			set
			{
				if (_value != value)
				{
					_value = value;				
				}
			}
		}

	}

}
