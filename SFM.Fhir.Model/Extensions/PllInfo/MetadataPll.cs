/*
 * Builds and reads the PLL information extension. Simple fields are single children, while related
 * parties, package info and delivery information are groups built here and appended to the wrapped
 * extension. PllInfoWrapper finds these extensions on a Basic resource by the Url the constructor
 * sets.
 */
using Hl7.Fhir.Model;
using System;
using System.Collections.Generic;

namespace SFM.Fhir.Model.Extensions.PllInfo {
    public class MetadataPll : BaseExtension {
        public MetadataPll(Extension extension) : base(extension) {
            Extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-pllInformation";
        }

        /// <summary>
        /// Returns every relatedparties child, while PllInfoWrapper.RelatedParties reads only the
        /// first value.
        /// </summary>
        public IEnumerable<Extension> RelatedParties => Extension.GetExtensions("relatedparties");

        /// <summary>
        /// The reference must not be null. Only its Reference string is stored, together with a
        /// fixed type name.
        /// </summary>
        public void AddRelatedParty(ResourceReference reference) {
            Extension.SetResourceExtension("relatedparties", reference.Reference, "sfm-PractitionerRole");
        }

        public string Text {
            get => Extension.GetStringExtension("text");
            set => Extension.SetStringExtensionWithNullCheck("text", value);
        }

        public bool? Substitute {
            get => Extension.GetBoolExtension("substitute");
            set => Extension.SetBooleanExtension("substitute", value);
        }

        public IEnumerable<Extension> PackageInfo => Extension.GetExtensions("packinginfo");

        /// <summary>
        /// Each call appends a new packinginfo group, so several can exist side by side. The
        /// deadline goes through the date-time helper and the two dosing dates go through the date
        /// helper.
        /// </summary>
        public void AddPackageInfo(DateTime mdOrderDeadline, DateTime? firstDosingDate, DateTime? lastDosingDate) {
            var child = new Extension { Url = "packinginfo" };
            child.SetDateTimeExtension("orderdeadline", mdOrderDeadline);
            child.SetDateExtension("firstdosingdate", firstDosingDate);
            child.SetDateExtension("lastdosingdate", lastDosingDate);

            Extension.Extension.Add(child);
        }

        /// <summary>
        /// Builds one deliveryinformation group per call and appends it. Both references must be
        /// non-null because their Reference strings are read. repackage.Item1 becomes the code and
        /// Item2 the display of the repacking coding.
        /// </summary>
        public void AddDeliveryInformation(DateTime? dateOfFirstDose, DateTime? dateOfLastDose, string pictureRef, (string, string) repackage, string refM10, ResourceReference medicationStatementReference, ResourceReference deliveryDocReference) {
            var child = new Extension { Url = "deliveryinformation" };

            child.AddResourceExtension("prescriptionId", medicationStatementReference.Reference, "sfm-MedicationStatement");

            child.SetDateTimeExtension("datefirstdose", dateOfFirstDose);
            child.SetDateTimeExtension("dateLastdose", dateOfLastDose);
            child.SetResourceExtension("deliverydoc", deliveryDocReference.Reference, "sfm-MedicationDispense");
            child.AddUrlExtension("pictureref", pictureRef);

            child.AddCodeableConceptExtension("repacking", "urn:oid:2.16.578.1.12.4.1.1.7492", repackage.Item1, repackage.Item2);
            child.SetStringExtension("refM10", refM10);

            Extension.Extension.Add(child);
        }

        public bool? CreatePll {
            get => Extension.GetBoolExtension("createPLL");
            set => Extension.SetBooleanExtension("createPLL", value);
        }
    }
}
