/*
 * Fills a Basic resource with prescription data for consumables. Detail and info extensions are
 * appended to its Extension list, and the item-group code goes on Code. Every call appends a new
 * extension, so repeated calls leave duplicates.
 */
namespace SFM.Fhir.Model.Extensions
{
    using Hl7.Fhir.Model;

    using SFM.Fhir.Model.Extensions;
    using SFM.Fhir.Model.ValueSets;

    public static class ConsumablePrescriptionExtension 
    {
        /// <summary>
        /// Adds the caller's extension as it is, with no check for an existing one that has the
        /// same URL.
        /// </summary>
        public static void ConsumableReseptDetails(this Basic bandaPrescription, Extension reseptDetails)
        {
            bandaPrescription.Extension.Add(reseptDetails);
        }

        /// <summary>
        /// Builds one parent extension and nests optional children inside it. The parent is added
        /// even when both children are skipped, leaving an extension that holds only its Url.
        /// </summary>
        public static void ConsumableReseptInfo(this Basic bandaPrescription, string productGroupCode, string productGroupDisplay, string productNumber)
        {
            var extension = new Extension
            {
                Url = "http://ehelse.no/fhir/StructureDefinition/sfm-reseptdocbanda"
            };

            // A null or empty group code skips the product-group child entirely;
            // productGroupDisplay is then ignored.
            if (!string.IsNullOrEmpty(productGroupCode))
            {
                extension.SetCodeableConceptExtension("productgroup", FhirCodeSystemsIds.ProductGroup, productGroupCode, productGroupDisplay);
            }

            // Only null is excluded here, so an empty productNumber still reaches the helper.
            if (productNumber != null)
            {
                extension.SetStringExtensionWithNullCheck("productnumber", productNumber);
            }

            bandaPrescription.Extension.Add(extension);
        }

        public static void ConsumableCode(this Basic bandaPrescription, string code, string display)
        {
            // A null or empty code leaves any existing Code untouched instead of clearing it.
            if (!string.IsNullOrEmpty(code))
            {
                bandaPrescription.Code = new CodeableConcept(FhirCodeSystemsIds.ItemGroup, code, display);
            }
        }
    }
}
