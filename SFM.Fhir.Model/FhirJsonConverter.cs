/*
 * A Newtonsoft.Json converter that hands FHIR resources to the FHIR library's own JSON serializer
 * and parser. FHIR objects can then sit inside ordinary Json.NET-serialized types. CanConvert
 * decides which types reach the two other methods.
 */
using System;
using Hl7.Fhir.Model;
using Hl7.Fhir.Rest;
using Hl7.Fhir.Serialization;
using Newtonsoft.Json;

namespace SFM.Fhir.Model
{
    public class FhirJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var fhirSerializer = new FhirJsonSerializer(null);
            // The cast requires a Resource; any other value throws InvalidCastException.
            // SummaryType.False writes the full resource, not a summary.
            fhirSerializer.Serialize((Resource)value, writer, SummaryType.False, null);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var parser = new FhirJsonParser(null);
            object result = null;
            try
            {
                // The parser reads from the same reader Json.NET is positioned on, producing an
                // instance of the requested objectType.
                result = parser.Parse(reader, objectType);
            }
            catch (Exception exception)
            {
                // Only the message is carried over; the original exception is not attached as the
                // inner exception.
                throw new JsonSerializationException(exception.Message);
            }

            return result;
        }

        public override bool CanConvert(Type objectType)
        {
            // Matches any type derived from Resource, including abstract base types.
            return typeof(OperationOutcome).IsAssignableFrom(objectType) || typeof(Resource).IsAssignableFrom(objectType);
        }
    }
}
