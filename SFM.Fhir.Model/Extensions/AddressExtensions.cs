/*
 * Reads and writes Norwegian-basis address extensions on a FHIR Address through the library's
 * extension helpers, each keyed by a fixed StructureDefinition URL. The setters for the official
 * flag and the urban district return the same address so calls can be chained. Property
 * information is read back as a list of every matching extension and written by appending entries.
 */
using Hl7.Fhir.Model;
using System.Collections.Generic;
using System.Linq;

namespace SFM.Fhir.Model.Extensions
{
    public static class AddressExtensions
    {
        public static bool? Official(this Address address)
        {
            return address.GetBoolExtension("http://hl7.no/fhir/StructureDefinition/no-basis-address-official");
        }

        public static Address Official(this Address address, bool value)
        {
            address.SetBoolExtension("http://hl7.no/fhir/StructureDefinition/no-basis-address-official", value);
            return address;
        }

        public static Coding UrbanDistrict(this Address address)
        {
            return address.GetExtensionValue<Coding>("http://hl7.no/fhir/StructureDefinition/no-basis-urban-district");
        }


        public static Address UrbanDistrict(this Address address, Coding value)
        {
            address.SetExtension("http://hl7.no/fhir/StructureDefinition/no-basis-urban-district", value);

            return address;
        }

        public static List<Extension> PropertyInformation(this Address address)
        {
            return address.GetExtensions("http://hl7.no/fhir/StructureDefinition/no-basis-propertyinformation")
                .ToList();
        }

        /// <summary>
        /// Existing property-information extensions are kept, so calling this twice with the same
        /// list adds each entry again; a null list throws at the foreach.
        /// </summary>
        public static void PropertyInformation(this Address address, List<Extension> propertyInfos)
        {
            foreach (var e in propertyInfos)
            {
                address.AddExtension("http://hl7.no/fhir/StructureDefinition/no-basis-propertyinformation", e);
            }
        }
    }
}
