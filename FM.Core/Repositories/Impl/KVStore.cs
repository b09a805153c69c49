/*
 * LINQ to SQL mapping of dbo.KVStore rows: a required key of up to 100 characters and a nullable
 * value of any length.
 */
namespace FM.Core.Repositories.Impl
{

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KVStore")]
	public class KVStore
	{

		private string _key;
		/// <summary>
		/// The column name is bracketed because KEY is a reserved word in T-SQL.
		/// </summary>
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

		private string _value;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="NVarChar(MAX)")]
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
