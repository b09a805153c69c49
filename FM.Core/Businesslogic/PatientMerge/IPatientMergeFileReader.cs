/*
 * Parses an XML text of patient merge requests into a list of PatientMerge records. The reader
 * loads a schema into the injected validator, parses the text, and rejects a document with no root
 * or one that fails validation. It then reads each PatientMerge child of the root in the
 * validator's namespace. Every such element must carry all three identifying attributes with
 * non-blank values, or the whole parse throws an ArgumentException and no partial list is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Core.Utilities;

namespace FM.Core.Businesslogic.PatientMerge
{
    /// <summary>
    /// Plain data holder; the reader fills one for each accepted PatientMerge element.
    /// </summary>
    public class PatientMerge
    {
        public string PrimaryPatientXxxId { get; set; }
        public string SecondaryPatientXxxId { get; set; }
        /// <summary>
        /// Filled from the ResponsibleDoctorHprId attribute, not from an attribute of the same name
        /// as this property.
        /// </summary>
        public string ResponsibleUserHprId { get; set; }
    }

    public class PatientMergeFileReader : IPatientMergeFileReader
    {
        private const string SchemaResourceName = @"FM.Core.Businesslogic.PatientMerge.PatientMerge.xsd";
        private readonly ISchemaValidator validator;

        public PatientMergeFileReader(ISchemaValidator validator)
        {
            this.validator = validator;
        }

        public IList<PatientMerge> ParsePatientMergeFile(string patientMergeFileContents)
        {
            // The schema is loaded on every call, before IsValid and NamespaceName are used below.
            validator.LoadSchema(SchemaResourceName);

            var document = XDocument.Parse(patientMergeFileContents);
            if (document.Root == null)
            {
                throw new ArgumentException("No document root found in patient merge file.", "patientMergeFileContents");
            }

            // IsValid returns a pair: Item1 tells whether the document passed, and Item2 is the
            // message used as the exception text when it did not.
            var validationResult = validator.IsValid(document);
            if (!validationResult.Item1)
            {
                throw new ArgumentException(validationResult.Item2, "patientMergeFileContents");
            }

            List<PatientMerge> result = new List<PatientMerge>();
            // Only direct children of the root in the validator's namespace are read, so elements
            // in another namespace or nested deeper are skipped. A valid root with no such
            // children gives an empty list.
            var mergeElements = document.Root.Elements(XName.Get("PatientMerge", validator.NamespaceName));
            foreach (var mergeElement in mergeElements)
            {
                var primaryPatientXxxId = mergeElement.Attribute("PrimaryPatientXxxId");
                var secondaryPatientXxxId = mergeElement.Attribute("SecondaryPatientXxxId");
                var responsibleUserHprId = mergeElement.Attribute("ResponsibleDoctorHprId");
                // A missing attribute or a whitespace-only value, such as PrimaryPatientXxxId=" ",
                // throws here and discards any merges already collected from earlier elements.
                if (primaryPatientXxxId != null && secondaryPatientXxxId != null && responsibleUserHprId != null &&
                    !string.IsNullOrWhiteSpace(primaryPatientXxxId.Value) &&
                    !string.IsNullOrWhiteSpace(secondaryPatientXxxId.Value) &&
                    !string.IsNullOrWhiteSpace(responsibleUserHprId.Value))
                {
                    result.Add(new PatientMerge()
                    {
                        PrimaryPatientXxxId = primaryPatientXxxId.Value,
                        SecondaryPatientXxxId = secondaryPatientXxxId.Value,
                        ResponsibleUserHprId = responsibleUserHprId.Value,
                    });
                }
                else
                {
                    throw new ArgumentException("Empty elements found in patient merge file.", "patientMergeFileContents");
                }
            }
            return result;
        }
    }
}
