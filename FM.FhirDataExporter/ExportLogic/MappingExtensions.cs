using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using FastMember;

namespace FM.FhirDataExporter.ExportLogic
{
    public static class MappingExtensions
    {
        /// <summary>
        /// Takes a reader and an object to populate. This method does not call read on the reader, leaving this up to the caller.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="obj"></param>
        public static void MapToObject<T>(this SqlDataReader reader, T obj)
        {
            // Members are looked up by name, so a column is mapped only when the model has a
            // property with exactly the same name.
            var accessor = TypeAccessor.Create(obj.GetType());
            Dictionary<string, Type> memberInfo = accessor.GetMembers()
                .Select(p => new KeyValuePair<string, Type>(p.Name, p.Type)).ToDictionary(x => x.Key, x => x.Value);
            for (var i = 0; i < reader.FieldCount; i++)
            {
                var fieldName = reader.GetName(i);
                if (memberInfo.ContainsKey(fieldName))
                {
                    // Stream members get the column as a stream, Guid columns become text for
                    // string members, and database nulls become null.
                    accessor[obj, fieldName] = memberInfo[fieldName] == typeof(Stream)
                        ? reader.IsDBNull(i)
                            ? null
                            : (object)reader.GetStream(i)
                        : reader.IsDBNull(i)
                            ? null
                            : reader.GetFieldType(i) == typeof(Guid) && memberInfo[fieldName] == typeof(string)
                                ? reader.GetGuid(i).ToString()
                                : reader.GetValue(i);
                }
            }
        }
    }
}
