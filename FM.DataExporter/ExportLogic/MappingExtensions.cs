/*
 * Copies the current row of a SqlDataReader onto any object by matching column names to the
 * object's member names, and declares a small holder for a message id and an optional document id.
 */
using FM.FhirDataExporter.ExportLogic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using FastMember;

namespace FM.DataExporter.ExportLogic
{
    public static class MappingExtensions
    {
        public static void MapToObject<T>(this SqlDataReader reader, T obj)
        {
            TypeAccessor accessor = TypeAccessor.Create(obj.GetType());
            // Member names map to their types; a column with no member of exactly the same name is
            // skipped, since the dictionary uses case-sensitive keys.
            var memberInfo = accessor.GetMembers().Select(p => new KeyValuePair<String, Type>(p.Name, p.Type)).ToDictionary(x => x.Key, x => x.Value);
            for (var x = 0; x < reader.FieldCount; x++)
            {
                var pName = reader.GetName(x);
                if (memberInfo.ContainsKey(pName))
                    accessor[obj, pName] = memberInfo[pName] == typeof(Stream) ? (reader.IsDBNull(x) ? null : reader.GetStream(x)) : (reader.IsDBNull(x)
                        ? null
                        : reader.GetFieldType(x) == typeof(Guid) && memberInfo[pName] == typeof(String)
                            ? reader.GetGuid(x).ToString()
                            : reader.GetValue(x));
            }
        }
    }

    public class TwoIds
    {
        public string MessageId { get; set; }
        public Guid? DocumentId { get; set; }
    }
}
