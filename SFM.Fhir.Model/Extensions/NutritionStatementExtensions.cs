/*
 * Declares an empty, non-static class with no members, so it adds no extension methods.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions
{
    public class NutritionStatementExtensions
    {
    }
}
