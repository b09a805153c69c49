/*
 * Stores FHIR resources as compact XML rows in a target database, each tagged with a numeric
 * resource type id. SeedDbIfNeededAsync must run first. It loads the ResourceType table into a
 * lowercase name-to-id map, and when the profile entries are absent it inserts them and adds their
 * ids to the map. StoreAsync refuses to run unless the map holds exactly the expected total. It
 * then resolves the type id from the resource's first profile or its type name, serializes the
 * resource, inserts the row, and returns the log text extended with timing lines.
 */
namespace FM.FhirDataExporter.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;

    using EnsureThat;

    using FM.FhirDataExporter.ExportLogic;
    using FM.FhirDataExporter.Framework;

    using Hl7.Fhir.Serialization;

    /// <summary>
    ///     Repository class for resources
    /// </summary>
    /// <seealso cref="FM.FhirDataExporter.Repositories.IResourceRepository" />
    public class ResourceRepository : IResourceRepository
    {
        private readonly ITargetConnectionString targetConnectionString;

        /// <summary>
        /// Keys are lowercase, so lookups ignore case. Only SeedDbIfNeededAsync fills the map, and
        /// it is never cleared, so a second seed keeps the earlier entries and adds only new names.
        /// </summary>
        private Dictionary<string, short> ResourceTypes = new Dictionary<string, short>();

        public ResourceRepository(ITargetConnectionString targetConnectionString)
        {
            this.targetConnectionString = targetConnectionString;
        }

        public async Task SeedDbIfNeededAsync()
        {
            using (var connection = new SqlConnection(targetConnectionString.ConnectionString))
            {
                using (var cmd = new SqlCommand(@"SELECT * FROM ResourceType", connection))
                {
                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync().ConfigureAwait(false))
                            {
                                // Ids are parsed from their text form, so a value outside
                                // -32768..32767 throws OverflowException. Names are lowercased,
                                // and if the table repeats a name in a different case, the first
                                // id read wins.
                                var id = short.Parse(reader["id"].ToString());
                                var name = reader["name"].ToString().ToLower();

                                if (!this.ResourceTypes.ContainsKey(name))
                                {
                                    this.ResourceTypes.Add(name, id);
                                }
                            }
                        }
                    }
                }

                // An empty table stops seeding here, before any insert is attempted.
                if (this.ResourceTypes.Count == 0)
                {
                    throw new ArgumentException("Cannot populate Resource types from table. Table is empty.");
                }

                // Profiles are inserted only when "sfm-patient" is missing and the table holds
                // exactly the base resource count. A table with some profiles but no "sfm-patient"
                // fails that count check, so nothing is inserted.
                if (!this.ResourceTypes.ContainsKey("sfm-Patient".ToLower()))
                {
                    if (this.ResourceTypes.Count != SqlCommandStrings.TotalNumberOfBaseResources)
                    {
                        throw new ArgumentException($"Cannot populate Resource types from table. Table does not have correct predefined resources ({SqlCommandStrings.TotalNumberOfBaseResources})");
                    }

                    using (var cmd = new SqlCommand(SqlCommandStrings.InsertSFMProfiles, connection))
                    {
                        if (connection.State != System.Data.ConnectionState.Open)
                        {
                            connection.Open();
                        }

                        await cmd.ExecuteNonQueryAsync();
                    }

                    // These ids are not read back from the table, so they must match the ids the
                    // insert command assigns. The 15 profiles take ids 149 to 163. Add throws if a
                    // name is already in the map. If the insert above throws, the map stays
                    // unchanged.
                    this.ResourceTypes.Add("sfm-bandaprescription", 149);
                    this.ResourceTypes.Add("sfm-pllinformation", 150);
                    this.ResourceTypes.Add("sfm-medicationstatement", 151);
                    this.ResourceTypes.Add("sfm-nutritionstatement", 152);
                    this.ResourceTypes.Add("sfm-task", 153);
                    this.ResourceTypes.Add("sfm-medicationcomposition", 154);
                    this.ResourceTypes.Add("sfm-medicationbundle", 155);
                    this.ResourceTypes.Add("sfm-medicationdispense", 156);
                    this.ResourceTypes.Add("sfm-generaldispense", 157);
                    this.ResourceTypes.Add("sfm-recallinfo", 158);
                    this.ResourceTypes.Add("sfm-practitioner", 159);
                    this.ResourceTypes.Add("sfm-practitionerrole", 160);
                    this.ResourceTypes.Add("sfm-organization", 161);
                    this.ResourceTypes.Add("sfm-person", 162);
                    this.ResourceTypes.Add("sfm-patient", 163);
                }
            }
        }

        /// <summary>
        ///     Stores the <paramref name="resource"/> resource into the database.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="logText"> The logtext.</param>
        public async Task<string> StoreAsync(Hl7.Fhir.Model.Resource resource, string logText)
        {
            EnsureArg.IsNotNull(resource);
            EnsureArg.HasItems(this.ResourceTypes);

            // Storing depends on a completed seed: with an empty map, HasItems throws first, and a
            // map of any other size throws here, before any serializing or database work.
            if (this.ResourceTypes.Count != SqlCommandStrings.TotalNumberOfResourcesAndProfiles)
            {
                throw new ArgumentException("Invalid number of registered resources and profiles");
            }

            // The type id is resolved before serializing, so an unknown type fails before any work
            // is done.
            var resourceTypeId = GetResourceTypeId(resource);

            // Compact XML: no indentation, whitespace in values kept, no trailing newline.
            var settings = new SerializerSettings { Pretty = false, TrimWhiteSpacesInXml = false, AppendNewLine = false };
            var serializer = new FhirXmlSerializer(settings);
            // logText is a string, so the caller sees these added lines only through the returned
            // value.
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Started serializing resource";
            var serializedResource = serializer.SerializeToString(resource);

            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Done serializing. Storing resource";

            using (var connection = new SqlConnection(targetConnectionString.ConnectionString))
            {
                var cmdText = "INSERT INTO [ResourceData] ([created], [resource_type], [resource_data]) VALUES (@created, @resource_type, @resource_data)";

                using (var command = new SqlCommand(cmdText, connection))
                {
                    // The created column receives local time, not UTC.
                    command.Parameters.AddWithValue("@created", DateTime.Now);
                    command.Parameters.AddWithValue("@resource_type", resourceTypeId);
                    command.Parameters.AddWithValue("@resource_data", serializedResource);

                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    await command.ExecuteNonQueryAsync();
                }
            }

            return logText;
        }

        private short GetResourceTypeId(Hl7.Fhir.Model.Resource resource)
        {
            // Only the first profile is tried, using its last path segment lowercased. For
            // example, a profile ending in "/sfm-Patient" gives "sfm-patient", which maps to 163
            // after seeding.
            var profile = resource.Meta?.Profile?.FirstOrDefault();

            if (!string.IsNullOrWhiteSpace(profile))
            {
                // A profile ending in '/' gives an empty last segment, and an unmapped segment
                // also falls through. In both cases the resource's type name is used instead, for
                // example "Patient" becomes "patient"; if that name is unknown too,
                // ArgumentException is thrown.
                var typeName = profile.Split('/').Last()?.ToLower();

                if (!string.IsNullOrWhiteSpace(typeName) && this.ResourceTypes.ContainsKey(typeName))
                {
                    return this.ResourceTypes[typeName];
                }
            }

            var resourceTypeName = resource.TypeName;

            if (this.ResourceTypes.ContainsKey(resourceTypeName.ToLower()))
            {
                return this.ResourceTypes[resourceTypeName.ToLower()];
            }

            throw new ArgumentException($"Unknown resource type: {resourceTypeName.ToLower()}");
        }
    }
}
