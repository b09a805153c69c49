namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Core.Repositories.Impl;

    using Xunit;

    /// <summary>
    /// The LINQ to SQL mapping of the FM database as FmDataContext declares it: each table has its
    /// own entity class, and every association's keys name mapped columns of both ends with the same
    /// types. (The mapping types are reached late-bound: the test project does not
    /// reference System.Data.Linq.)
    /// </summary>
    public class DataContextMappingTests
    {
        private static IEnumerable<dynamic> Tables()
        {
            var sourceType = Type.GetType("System.Data.Linq.Mapping.AttributeMappingSource, System.Data.Linq, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true);
            dynamic source = Activator.CreateInstance(sourceType);
            dynamic model = source.GetModel(typeof(FmDataContext));
            foreach (var table in model.GetTables())
            {
                yield return table;
            }
        }

        [Fact]
        public void TheContextMapsTheEntityClassesToTheirTables()
        {
            var tables = Tables().ToList();

            Assert.Contains(tables, t => (Type)t.RowType.Type == typeof(UserEntity) && (string)t.TableName == "dbo.Users");
            Assert.Contains(tables, t => (Type)t.RowType.Type == typeof(PatientEntity) && (string)t.TableName == "dbo.Patients");
            Assert.Equal(tables.Count, tables.Select(t => (Type)t.RowType.Type).Distinct().Count());
        }

        [Fact]
        public void EveryAssociationJoinsMappedKeysOfTheSameType()
        {
            foreach (var table in Tables())
            {
                foreach (var association in table.RowType.Associations)
                {
                    int count = association.ThisKey.Count;
                    Assert.Equal(count, (int)association.OtherKey.Count);
                    for (var i = 0; i < count; i++)
                    {
                        Type thisType = association.ThisKey[i].Type;
                        Type otherType = association.OtherKey[i].Type;
                        Assert.True(
                            StripNullable(thisType) == StripNullable(otherType),
                            $"{table.RowType.Name}.{association.ThisMember.Name}: {thisType} vs {otherType}");
                    }
                }
            }
        }

        private static Type StripNullable(Type type) => Nullable.GetUnderlyingType(type) ?? type;
    }
}
