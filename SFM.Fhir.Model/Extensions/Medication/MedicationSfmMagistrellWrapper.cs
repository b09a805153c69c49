/*
 * Wraps a FHIR Medication for a magistral preparation. It passes the magistral profile URL to the
 * base class and exposes name and recipe texts held in two extensions, plus the amount and
 * ingredient list. Name and Recipe read their extension lazily and cache the wrapper. Setting
 * either one replaces the extension on the medication rather than adding a second.
 */
using Hl7.Fhir.Model;
using System.Collections.Generic;

namespace SFM.Fhir.Model.Extensions.Medication
{
    public class MedicationSfmMagistrellWrapper : BaseMedication
    {

        public MedicationSfmMagistrellWrapper(Hl7.Fhir.Model.Medication medication) : base(medication, ValueSets.FhirCanonicalProfileUrls.SFMMagistrellMedication)
        {
        }

        private NameExtension name;
        public string Name
        {
            get
            {
                if (name == null)
                {
                    // Looked up by the sfm-name URL, the same URL that NameExtension stamps on new
                    // extensions.
                    var extension = this.Medication.GetExtension(ValueSets.FhirCanonicalProfileUrls.SFMName);
                    if (extension != null)
                    {
                        name = new NameExtension(extension);
                    }
                }
                return name?.Value;
            }
            set
            {
                // Null or empty is ignored, so the name can't be cleared here.
                if (!string.IsNullOrEmpty(value))
                {
                    // Reading Name first fills the cached field, so name is non-null here and its
                    // URL can be used to remove the old extension. For example, setting "A" and
                    // then "B" first adds one extension, then removes it and adds a new one
                    // holding "B".
                    if (Name != null)
                    {
                        this.Medication.RemoveExtension(name.Extension.Url);
                    }
                    name = new NameExtension
                    {
                        Value = value
                    };
                    Medication.Extension.Add(name.Extension);
                }
            }
        }

        private RecipeExtension recipe;
        public string Recipe
        {
            get
            {
                if (recipe == null)
                {
                    var extension = this.Medication.GetExtension(ValueSets.FhirCanonicalProfileUrls.SFMRecipe);
                    if (extension != null)
                    {
                        recipe = new RecipeExtension(extension);
                    }
                }
                return recipe?.Value;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Same read, remove and add sequence as Name, using the recipe URL.
                    if (Recipe != null)
                    {
                        this.Medication.RemoveExtension(recipe.Extension.Url);
                    }
                    recipe = new RecipeExtension
                    {
                        Value = value
                    };
                    Medication.Extension.Add(recipe.Extension);
                }
            }
        }
        public Ratio Amount
        {
            get
            {
                return Medication.Amount;
            }
            set
            {
                Medication.Amount = value;
            }
        }

        public List<Hl7.Fhir.Model.Medication.IngredientComponent> Ingredients
        {
            get
            {
                return Medication.Ingredient;
            }
            set
            {
                Medication.Ingredient = value;
            }
        }

        public void AddIngredient(Hl7.Fhir.Model.Medication.IngredientComponent ingredient)
        {
            if(Ingredients == null)
            {
                // Creates the list through the Ingredients setter when it is missing, so the new
                // list is stored on the medication itself.
                Ingredients = new List<Hl7.Fhir.Model.Medication.IngredientComponent>();
            }
            Ingredients.Add(ingredient);
        }
    }
}
