namespace FM.Core.Repositories.Impl
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Table-wide work on a LINQ to SQL table that the repositories and the database merge do in SQL: the
    /// mapped table and column names, bulk inserts, truncation and deletes by a list of keys. Everything reads
    /// the context's mapping, so the names are the ones the entity classes' attributes give.
    /// </summary>
    public static class TableExtensions
    {
        /// <summary>The mapped name of the entity's table, e.g. "dbo.Prescriptions".</summary>
        public static string GetTableNameForEntity<TEntity>(this Table<TEntity> table) where TEntity : class
        {
            return table.Context.Mapping.GetTable(typeof(TEntity)).TableName;
        }

        /// <summary>
        /// The mapped column names of the entity's table, in the order of the entity's members, each prefixed
        /// with "tablePrefix." when a prefix is given; the columns named in skipColumns are left out.
        /// </summary>
        public static IEnumerable<string> GetTableColumns<TEntity>(this Table<TEntity> table, string tablePrefix = null, IEnumerable<string> skipColumns = null) where TEntity : class
        {
            var skip = new HashSet<string>(skipColumns ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
            return ColumnMembers(table.Context, typeof(TEntity))
                .Select(member => member.MappedName)
                .Where(column => !skip.Contains(column))
                .Select(column => string.IsNullOrEmpty(tablePrefix) ? column : tablePrefix + "." + column)
                .ToList();
        }

        /// <summary>GetTableColumns joined with ", " for a SELECT or INSERT column list.</summary>
        public static string GetTableColumnsAsString<TEntity>(this Table<TEntity> table, string tablePrefix = null, IEnumerable<string> skipColumns = null) where TEntity : class
        {
            return string.Join(", ", table.GetTableColumns(tablePrefix, skipColumns));
        }

        /// <summary>
        /// The SQL type of one column as its mapping declares it, without NULL / NOT NULL / IDENTITY, e.g.
        /// "UniqueIdentifier" or "NVarChar(50)".
        /// </summary>
        public static string GetTableColumnType<TEntity>(this Table<TEntity> table, string columnName) where TEntity : class
        {
            var member = ColumnMembers(table.Context, typeof(TEntity))
                .First(m => string.Equals(m.MappedName, columnName, StringComparison.OrdinalIgnoreCase));
            var dbType = member.DbType ?? string.Empty;
            foreach (var suffix in new[] { " NOT NULL", " NULL", " IDENTITY" })
            {
                var index = dbType.IndexOf(suffix, StringComparison.OrdinalIgnoreCase);
                if (index >= 0)
                {
                    dbType = dbType.Substring(0, index);
                }
            }
            return dbType.Trim();
        }

        /// <summary>Empties the entity's table (TRUNCATE TABLE).</summary>
        public static void TruncateTable<TEntity>(this Table<TEntity> table) where TEntity : class
        {
            table.Context.ExecuteCommand("TRUNCATE TABLE " + table.GetTableNameForEntity());
        }

        /// <summary>
        /// Deletes the rows whose column fieldName holds one of the values, in chunks (see
        /// FmDataContextBase.Chop); the values go in as parameters.
        /// </summary>
        public static void DeleteWhereFieldIn<TEntity, TValue>(this Table<TEntity> table, string fieldName, IEnumerable<TValue> values) where TEntity : class
        {
            var tableName = table.GetTableNameForEntity();
            foreach (var chunk in FmDataContextBase.Chop(values))
            {
                FmDataContextBase.GenerateInQueryPart(chunk, out string parameterList, out object[] parameters);
                table.Context.ExecuteCommand("DELETE FROM " + tableName + " WHERE [" + fieldName + "] IN (" + parameterList + ")", parameters);
            }
        }

        /// <summary>
        /// Inserts the entities with SqlBulkCopy (one round trip per batch instead of one INSERT per row); the
        /// columns are the entity's mapped columns. Nothing is inserted for an empty list.
        /// </summary>
        public static void BulkInsert<TEntity>(this Table<TEntity> table, IEnumerable<TEntity> entities) where TEntity : class
        {
            var members = ColumnMembers(table.Context, typeof(TEntity)).ToList();
            var dataTable = new DataTable();
            foreach (var member in members)
            {
                var type = Nullable.GetUnderlyingType(member.Type) ?? member.Type;
                if (type == typeof(Binary))
                {
                    type = typeof(byte[]);
                }
                else if (type == typeof(char))
                {
                    // Char(1) columns go over as one-character strings.
                    type = typeof(string);
                }
                dataTable.Columns.Add(member.MappedName, type);
            }
            foreach (var entity in entities)
            {
                var row = dataTable.NewRow();
                foreach (var member in members)
                {
                    var value = member.MemberAccessor.GetBoxedValue(entity);
                    row[member.MappedName] = value is Binary binary ? binary.ToArray() : value is char character ? character.ToString() : value ?? DBNull.Value;
                }
                dataTable.Rows.Add(row);
            }
            if (dataTable.Rows.Count == 0)
            {
                return;
            }

            var connection = (SqlConnection)table.Context.Connection;
            var openedHere = connection.State != ConnectionState.Open;
            if (openedHere)
            {
                connection.Open();
            }
            try
            {
                using (var copy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, table.Context.Transaction as SqlTransaction))
                {
                    copy.DestinationTableName = table.GetTableNameForEntity();
                    copy.BulkCopyTimeout = 600;
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        copy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    }
                    copy.WriteToServer(dataTable);
                }
            }
            finally
            {
                if (openedHere)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// A DataTable named tableName (the type's name when none is given) with one column per public readable
        /// property of T (named as the property) and one row per item, for SqlBulkCopy.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(this IEnumerable<T> items, string tableName = null)
        {
            var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead).ToList();
            var dataTable = new DataTable(tableName ?? typeof(T).Name);
            foreach (var property in properties)
            {
                dataTable.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (var item in items)
            {
                dataTable.Rows.Add(properties.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return dataTable;
        }

        private static IEnumerable<MetaDataMember> ColumnMembers(DataContext context, Type entityType)
        {
            return context.Mapping.GetMetaType(entityType).PersistentDataMembers.Where(member => !member.IsAssociation);
        }
    }
}
