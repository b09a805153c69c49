/*
 * Typed view of a delivery-summary extension whose children hold a Quantity, two strings, two
 * decimal counts and a last-delivery timestamp. Each property reads and writes its own child under
 * the key shown.
 */
using Hl7.Fhir.Model;
using System;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {
    public class DeliverySummary : BaseExtension {
        public DeliverySummary(Extension extension) : base(extension) {
            extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-deliverysummary";
        }

        public Quantity PackageString {
            get => Extension.GetExtensionValue<Quantity>("pakningsstr");
            set => Extension.SetExtension("pakningsstr", value);
        }

        public string ProductNumber {
            get => Extension.GetStringExtension("varenummer");
            set => Extension.SetStringExtensionWithNullCheck("varenummer",value);
        }

        public string ProductName {
            get => Extension.GetStringExtension("varenavn");
            set => Extension.SetStringExtensionWithNullCheck("varenavn", value);
        }

        /// <summary>
        /// Reads the nullable Value of the stored FhirDecimal, so a missing child gives null rather
        /// than zero.
        /// </summary>
        public decimal? TotalAmount {
            get => Extension.GetExtensionValue<FhirDecimal>("antallpkntotalt")?.Value;
            set => Extension.SetDecimalExtension("antallpkntotalt", value);
        }

        public decimal? LastTotalAmount {
            get => Extension.GetExtensionValue<FhirDecimal>("antallpknsiste")?.Value;
            set => Extension.SetDecimalExtension("antallpknsiste", value);
        }

        /// <summary>
        /// The stored timestamp is converted to offset zero before DateTime is taken. A value
        /// stored at 10:00 with offset +02:00 reads back as 08:00, and the offset itself is lost.
        /// </summary>
        public DateTime? LastDeliveryDate {
            get => Extension.GetExtensionValue<FhirDateTime>("sistutlevert")?.ToDateTimeOffset(TimeSpan.Zero).DateTime;
            set => Extension.SetDateTimeExtension("sistutlevert", value);
        }
    }
}
