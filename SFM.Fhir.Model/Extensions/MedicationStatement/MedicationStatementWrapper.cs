/*
 * Wraps an HL7 FHIR MedicationStatement and maps its identifiers, references, status, dosage and
 * custom extensions to typed properties that write straight into the wrapped resource.
 * Extension-backed objects such as the resept amendment, administration details and
 * discontinuation are found by URL on first get and cached in private fields. Setting one caches
 * it and appends its extension to the resource. Comments, registration info and delivery summaries
 * are appended through Add methods, while AddStatus derives the status from a chain position and
 * from start and stop dates compared with the current time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EnsureThat;
using Hl7.Fhir.Model;
using Hl7.Fhir.Rest;
using SFM.Fhir.Model.ValueSets;
using static Hl7.Fhir.Model.MedicationStatement.MedicationStatementStatusCodes;

namespace SFM.Fhir.Model.Extensions.MedicationStatement
{
    using ReseptAmendment;

    public class MedicationStatementWrapper
    {
        public Hl7.Fhir.Model.MedicationStatement MedicationStatement { get; }

        /// <summary>
        /// Once one of these caches is filled, later gets return the cached object instead of
        /// looking at the resource again.
        /// </summary>
        private SFM.Fhir.Model.Extensions.ReseptAmendment.ReseptAmendment reseptInfo;
        private AdministrationDetails administrationDetails;
        private GenericSubstitution genericSubstitution;
        private Discontinuation discontinuation;
        private DosageWrapper sfmDosage;

        public MedicationStatementWrapper(Hl7.Fhir.Model.MedicationStatement medicationStatement)
        {
            EnsureArg.IsNotNull(medicationStatement);
            MedicationStatement = medicationStatement;
        }


        public SFM.Fhir.Model.Extensions.ReseptAmendment.ReseptAmendment ReseptInfo
        {
			get {
				// The lookup repeats on each get until the extension is present.
				if (reseptInfo == null)
				{
					var extension = MedicationStatement.GetExtension("http://alnotec.no/fhir/StructureDefinition/sfm-reseptamendment");
					if (extension != null)
						reseptInfo = new SFM.Fhir.Model.Extensions.ReseptAmendment.ReseptAmendment(extension);
				}

				return reseptInfo;
			}
			set {
				// Each non-null set appends another extension; setting null only resets the cache,
				// so an extension already on the resource stays there.
				reseptInfo = value;	
				if (value != null)
					MedicationStatement.Extension.Add(value.Extension);
			}
        }


        /// <summary>
        /// Built fresh on every enumeration, so each pass yields new Comment wrappers over the same
        /// extensions.
        /// </summary>
        public IEnumerable<Comment> Comment =>	MedicationStatement.GetExtensions("http://alnotec.no/fhir/StructureDefinition/sfm-libitemcomment")
	            .Select(e => new Comment(e));

	    public void AddComment(Comment comment)
			{
	            MedicationStatement.Extension.Add(comment.Extension);
	        }

        #region Identifiers

        public string TreatmentIdentifier
        {
            // The three identifier properties share one pattern keyed by Type.Text ("treatmentId",
            // "ReseptId", "PLL") and compared ignoring case; a null value leaves the list as it
            // is.
            get => MedicationStatement.Identifier?.FirstOrDefault(x => string.Compare(x.Type?.Text, "treatmentId", true) == 0)?.Value;
            set
            {
	            if(value == null)
					return;

                // Removing before adding keeps one identifier per key, so a new value replaces the
                // old one instead of sitting beside it.
                MedicationStatement.Identifier?.RemoveAll(x => string.Compare(x.Type?.Text, "treatmentId", true) == 0);

                MedicationStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "treatmentId"),
                    Value = value
                });
            }
        }

        public string ReseptIdentifier
        {
	        get => MedicationStatement.Identifier?.FirstOrDefault(x => string.Compare(x.Type?.Text, "ReseptId", true) == 0)?.Value;
            set
            {
	            if(value == null)
					return;

                MedicationStatement.Identifier?.RemoveAll(x => string.Compare(x.Type?.Text, "ReseptId", true) == 0);

                MedicationStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "ReseptId"),
                    Value = value
                });
            }
        }

		public string PllIdentifier
        {
	        get => MedicationStatement.Identifier?.FirstOrDefault(x => string.Compare(x.Type?.Text, "PLL", true) == 0)?.Value;
            set
            {
	            if(value == null)
					return;

                MedicationStatement.Identifier?.RemoveAll(x => string.Compare(x.Type?.Text, "PLL", true) == 0);

                MedicationStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "PLL"),
                    Value = value
                });
            }
        }

        #endregion

		public AdministrationDetails AdministrationDetails
        {
			get {
				if (administrationDetails == null)
				{
					var extension = MedicationStatement.GetExtension("http://alnotec.no/fhir/StructureDefinition/sfm-administration");
					if (extension != null)
						administrationDetails = new AdministrationDetails(extension);
				}

				return administrationDetails;
			}
			set {
				administrationDetails = value;	
				if (value != null)
					MedicationStatement.Extension.Add(value.Extension);
			}
        }


		public System.Collections.Generic.List<RegInfo> RegInfo
		{
			// A new list is built on every get, so adding to it does not change the resource;
			// AddRegInfo is the way to add an entry.
			get => MedicationStatement.GetExtensions("http://alnotec.no/fhir/StructureDefinition/sfm-regInfo")
		            .Select(x => new RegInfo(x))
		            .ToList();
		}

		public void AddRegInfo(Coding type, ResourceReference helsePersonReference, DateTime? timestamp)
		{
			// Status is always the first Coding of SfmRegistrationStatus.Godkjent, and each call
			// appends another regInfo extension.
			var regInfo = new RegInfo(new Extension())
			{
				Status = SfmRegistrationStatus.Godkjent.Coding.FirstOrDefault(),
				Type = type,
				HelsePerson = helsePersonReference,
				TimeStamp = timestamp
			};
			MedicationStatement.Extension.Add(regInfo.Extension);
		}

		public void AddDeliverySummary(DeliverySummary deliverySummary)
		{
			MedicationStatement.Extension.Add(deliverySummary.Extension);
		}


		public GenericSubstitution GenericSubstitution
		{
			// The getter never reads the resource, so it returns null until a value is set through
			// this wrapper.
			get => genericSubstitution;
			set
			{
				genericSubstitution = value;	
				if(value != null)
					MedicationStatement.Extension.Add(value.Extension);
			}
		}

		public Discontinuation Discontinuation
		{
			get {
				if (discontinuation == null)
				{
					var extension = MedicationStatement.GetExtension("http://alnotec.no/fhir/StructureDefinition/sfm-discontinuation");
					if (extension != null)
						discontinuation = new Discontinuation(extension);
				}

				return discontinuation;
			}
			set {
				discontinuation = value;	
				if (value != null)
					MedicationStatement.Extension.Add(value.Extension);
			}
		}

		public ResourceReference Medication
		{
			// Null when the medication is held in some form other than a reference.
			get => MedicationStatement.Medication as ResourceReference;
			set
			{
				MedicationStatement.Medication = value;
			}
		}

		public string Subject
		{
			// Write-only; the given value is the reference and the fixed text "sfm-Patient" is
			// passed as the second argument.
			set => MedicationStatement.Subject = new ResourceReference(value, "sfm-Patient");
		}

        public void AddStatus(bool isHeadOfChain, DateTime startDate, DateTime? stopDate)
        {
            // A statement that is not at the head of its chain is marked completed, whatever its
            // dates.
            if (!isHeadOfChain)
            {
	            MedicationStatement.Status = Completed;
            }
            else
            {
                // Example: started a day ago with no stop date gives Active; stopped a day ago
                // gives Stopped; a start still in the future with no past stop matches neither
                // branch and leaves Status unchanged.
                var now = FhirDateTime.Now().ToDateTimeOffset(TimeSpan.Zero);

                if (startDate < now && (!stopDate.HasValue || (DateTimeOffset?)stopDate > now))
                    MedicationStatement.Status = Active;
                else if (stopDate.HasValue && (DateTimeOffset?)stopDate < now)
                    MedicationStatement.Status = Stopped;
            }
        }

        public DosageWrapper SfmDosage
        {
	        get
	        {
		        // When the resource has no dosage, the wrapper is built around null and still
		        // cached.
		        if (sfmDosage == null)
			        sfmDosage = new DosageWrapper(MedicationStatement.Dosage?.FirstOrDefault());

		        return sfmDosage;
	        }
            set
            {
                sfmDosage = value;
                // Appends to the Dosage list, so the getter's first dosage is this one only when
                // the list was empty before.
                if(value != null)
                    MedicationStatement.Dosage.Add(value.Dosage);
            }
        }

        public void PartOf(ResourceIdentity referencedMedication)
        {
		    if (MedicationStatement.PartOf == null)
			    MedicationStatement.PartOf = new List<ResourceReference>();

		    // Each call adds another reference built from the absolute URI of the given identity.
		    MedicationStatement.PartOf.Add(new ResourceReference(referencedMedication.AbsoluteUri, ResourceType.MedicationStatement.ToString()));
	    }

        /// <summary>
        /// Reads the text child of an extension on the first dosage; null when any step is missing.
        /// </summary>
        public string Application => MedicationStatement.Dosage?.FirstOrDefault()?.GetExtension(@"http://example.org/fhir/StructureDefinition/sfm-application-area")?.GetStringExtension("text");

	    /// <summary>
	    /// Reads the flag straight from the resource's extension, not through the
	    /// GenericSubstitution property's cached field.
	    /// </summary>
	    public bool? GenericSubstituionAllowed => MedicationStatement.GetExtension("http://alnotec.no/fhir/StructureDefinition/sfm-generic-substitution")
                ?.GetBoolExtension("genericSubstitutionAccepted");
    }
}
