/*
 * Wraps an extension carrying recipe text under the sfm-recipe URL, keeping the text in a nested
 * "recipe" entry.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.Medication
{
    public class RecipeExtension : BaseExtension
    {
        /// <summary>
        /// Starts from a new, empty extension.
        /// </summary>
        public RecipeExtension() : this(new Extension())
        {

        }
        public RecipeExtension(Extension extension) : base(extension)
        {
            Extension.Url = ValueSets.FhirCanonicalProfileUrls.SFMRecipe;
        }

        public string Value
        {
            get => Extension.GetStringExtension("recipe");
            set => ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "recipe", value);
        }
    }
}
