/*
 * Wraps the top-level amendment Extension and maps each of its child extensions to a typed
 * property by key. Dates, flags, strings, quantities and coded values go straight through the
 * BaseExtension helpers, so the wrapped Extension is the only store for them. The nested parts
 * (dispatch request, status, recall info, dispense summary, SLV application and the dosing list)
 * are wrapped lazily on first read and cached in fields. Assigning one appends its Extension to
 * the children, so the cached wrapper and the tree share the same objects. For the dosing list the
 * order of calls matters, because a read fills the cache and blocks a later assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment
{
    public class ReseptAmendment : BaseExtension
    {
        public ReseptAmendment(Extension extension) : base(extension)
        {
            // Overwrites the wrapped extension's Url with the structure-definition URL, whatever
            // it held before.
            Extension.Url = "http://health.example/fhir/StructureDefinition/sfm-reseptamendment";
        }

        public DateTime? ReseptDate
        {
            get
            {
                var value = Extension.GetExtensionValue<Date>("reseptDate");
                return value?.ToDateTimeOffset()?.DateTime;
            }
            set
            {
                Extension.SetDateExtension("reseptDate", value);
            }
        }

        public DateTime? ExpirationDate
        {
            get
            {
                var value = Extension.GetExtensionValue<Date>("expirationdate");
                // Read as a Date, matching the SetDateExtension call in the setter.
                return value?.ToDateTimeOffset()?.DateTime;
            }
            set
            {
                Extension.SetDateExtension("expirationdate", value);
            }
        }

        /// <summary>
        /// Unlike the Date-based properties, this is stored as a FhirDateTime and read at offset
        /// zero. A stored 10:00 at +02:00 comes back as 08:00, and the returned DateTime carries no
        /// offset.
        /// </summary>
        public DateTime? FestUpdate
        {
            get
            {
                var value = Extension.GetExtensionValue<FhirDateTime>("festUpdate");
                return value?.ToDateTimeOffset(TimeSpan.Zero).DateTime;
            }
            set
            {
                Extension.SetDateTimeExtension("festUpdate", value);
            }
        }

        public bool? Conscription
        {
            get { return Extension.GetBoolExtension("conscription"); }
            set { Extension.SetBooleanExtension("conscription", value); }
        }

        public bool? HelfoApplication
        {
            get { return Extension.GetBoolExtension("helfoapplication"); }
            set { Extension.SetBooleanExtension("helfoapplication", value); }
        }

        public bool? FreeCard
        {
            get { return Extension.GetBoolExtension("freecard"); }
            set { Extension.SetBooleanExtension("freecard", value); }
        }

        public bool? GuardianTransparencyReservation
        {
            get { return Extension.GetBoolExtension("guardiantransparencyreservation"); }
            set { Extension.SetBooleanExtension("guardiantransparencyreservation", value); }
        }

        public bool? OwnPractice
        {
            get { return Extension.GetBoolExtension("ownpractice"); }
            set { Extension.SetBooleanExtension("ownpractice", value); }
        }

        public bool? InDoctorsName
        {
            get { return Extension.GetBoolExtension("indoctorsname"); }
            set { Extension.SetBooleanExtension("indoctorsname", value); }
        }

        public string ReferenceNumber
        {
            get { return Extension.GetStringExtension("refnum"); }
            set { Extension.SetStringExtensionWithNullCheck("refnum", value); }
        }

        /// <summary>
        /// Coded properties in this class return the first Coding of the stored concept, or null
        /// when the child or its codings are missing. Their setters keep only Code and Display
        /// under a fixed code system, and they need a non-null value.
        /// </summary>
        public Hl7.Fhir.Model.Coding Speciality
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("speciality");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                // This setter replaces any existing "speciality" child.
                Extension.SetCodeableConceptExtension("speciality", "urn:oid:2.16.578.1.12.4.1.1.7426", value.Code, value.Display);
            }
        }

        private DispatchRequest _dispatchRequest;
        /// <summary>
        /// The first read looks for a "dispatchrequest" child and wraps it, and later reads return
        /// the same wrapper. Assigning a non-null value appends its Extension to the children.
        /// Assigning null clears the cache, so the next read wraps the existing child again.
        /// </summary>
        public DispatchRequest DispatchRequest
        {
            get
            {
                if(_dispatchRequest == null)
                {
                    var extension = Extension.GetExtension("dispatchrequest");
                    if(extension != null)
                    {
                        _dispatchRequest = new DispatchRequest(extension);
                    }
                }

                return _dispatchRequest;
            }
            set
            {
                _dispatchRequest = value;
                
                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }

        public string Dssn
        {
            get { return Extension.GetStringExtension("dssn"); }
            set { Extension.SetStringExtensionWithNullCheck("dssn", value); }
        }

        /// <summary>
        /// Read at offset zero, like FestUpdate. The getter and setter share the "earliestdispence"
        /// key, so changing its spelling in only one place breaks the round trip.
        /// </summary>
        public DateTime? EarliestDispense
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.FhirDateTime>("earliestdispence");
                return value?.ToDateTimeOffset(TimeSpan.Zero).DateTime;
            }
            set
            {
                Extension.SetDateTimeExtension("earliestdispence", value);
            }
        }

        public bool? DischargedHospital
        {
            get { return Extension.GetBoolExtension("dischargedhospital"); }
            set { Extension.SetBooleanExtension("dischargedhospital", value); }
        }

        public bool? LockedResept
        {
            get { return Extension.GetBoolExtension("lockedResept"); }
            set { Extension.SetBooleanExtension("lockedResept", value); }
        }

        public decimal? NumberOfPackages
        {
            get
            {
                return Extension.GetExtensionValue<Hl7.Fhir.Model.FhirDecimal>("numberofpackages")?.Value;
            }
            set 
            { 
                Extension.SetDecimalExtension("numberofpackages", value); 
            }
        }

        public Hl7.Fhir.Model.Coding ItemGroup
        {
            get
            {
                return Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("itemgroup")?.Coding?.FirstOrDefault();
            }
            set
            {
                Extension.SetCodeableConceptExtension("itemgroup", "urn:oid:2.16.578.1.12.4.1.1.7402", value.Code, value.Display);
            }
        }

        public Hl7.Fhir.Model.Coding ReimbursementParagraph
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("reimbursmentparagraph");
                return value?.Coding?.FirstOrDefault();
            }
            set { Extension.SetCodeableConceptExtension("reimbursmentparagraph", "urn:oid:2.16.578.1.12.4.1.1.7427", value.Code, value.Display); }
        }

        public Hl7.Fhir.Model.Coding ReimbursementCode
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("reimbursementcode");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                // Unlike the other coded setters, this one keeps the caller's own System together
                // with Code and Display.
                Extension.SetCodeableConceptExtension("reimbursementcode", value.System , value.Code, value.Display);
            }
        }

        public string MedicationManagement
        {
            get { return Extension.GetStringExtension("plomedicationmanagement"); }
            set { Extension.SetStringExtensionWithNullCheck("plomedicationmanagement", value); }
        }

        /// <summary>
        /// Stored as text: "3" reads back as 3, while a missing or non-numeric value such as "3x"
        /// reads as null instead of throwing. The setter writes the number with ToString.
        /// </summary>
        public int? Reit
        {
            get
            {
                var value = Extension.GetStringExtension("reit");
                return int.TryParse(value, out var tempvalue) ? tempvalue : default(int?);
            }
            set { Extension.SetStringExtensionWithNullCheck("reit", value?.ToString()); }
        }

        public Hl7.Fhir.Model.Quantity Amount
        {
            get { return Extension.GetExtensionValue<Hl7.Fhir.Model.Quantity>("amount"); }
            set { Extension.SetQuantityExtension("amount", value); }
        }

        public string Note
        {
            get { return Extension.GetStringExtension("note"); }
            set { Extension.SetStringExtensionWithNullCheck("note", value); }
        }

        private RfStatus _rfStatus;

        /// <summary>
        /// Same lazy caching as DispatchRequest, keyed by "rfstatus", which is the Url that
        /// RfStatus's constructor gives its extension, so a newly assigned wrapper is found again
        /// by later reads.
        /// </summary>
        public RfStatus RfStatus
        {
            get
            {
                if(_rfStatus == null)
                {
                    var extension = Extension.GetExtension("rfstatus");
                    if(extension != null)
                    {
                         _rfStatus = new RfStatus(extension);
                    }
                }
                return _rfStatus;
            }
            set
            {
                _rfStatus = value;

                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }

        private RecallInfo _recallInfo;

        /// <summary>
        /// Same lazy caching as DispatchRequest, keyed by "recallinfo", which is the Url that
        /// RecallInfo's constructor forces on its extension.
        /// </summary>
        public RecallInfo RecallInfo
        {
            get
            {
                if(_recallInfo == null)
                {
                    var extension = Extension.GetExtension("recallinfo");
                    if (extension != null)
                    {
                        _recallInfo = new RecallInfo(extension);
                    }
                }
                return _recallInfo;
            }
            set
            {
                _recallInfo = value;
                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }

        public bool? CreateEResept
        {
            get { return Extension.GetBoolExtension("createeresept"); }
            set {Extension.SetBooleanExtension("createeresept", value); }
        }

        private DispenseSummary _dispenseSummary;

        /// <summary>
        /// Same lazy caching as DispatchRequest, under the "dispensesummary" key.
        /// </summary>
        public DispenseSummary DispenseSummary
        {
            get
            {
                if (_dispenseSummary == null)
                {
                    var value = Extension.GetExtension("dispensesummary");
                    if (value != null)
                    {
                        _dispenseSummary = new DispenseSummary(value);
                    }
                }
                return _dispenseSummary;
            }
            set
            {
                _dispenseSummary = value;
                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }

        private SlvApplication _slvApplication;

        /// <summary>
        /// Same lazy caching as DispatchRequest, under the mixed-case "slvApplication" key.
        /// </summary>
        public SlvApplication SlvApplication
        {
            get
            {
                if (_slvApplication == null)
                {
                    var value = Extension.GetExtension("slvApplication");
                    if (value != null)
                    {
                        _slvApplication = new SlvApplication(value);
                    }
                }
                return _slvApplication;
            }
            set
            {
                _slvApplication = value;
                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }

        private List<EreseptDosing> _ereseptDosings;
        /// <summary>
        /// The first read builds the list from every "ereseptdosing" child and caches it, and an
        /// absent set gives an empty list. Adding to or removing from the returned list changes
        /// only the cache, not the wrapped Extension.
        /// </summary>
        public List<EreseptDosing> EreseptDosings
        {
            get
            {
                if(_ereseptDosings == null)
                {
                    _ereseptDosings = new List<EreseptDosing>();
                    // Get Extensions
                    var extensions = Extension.GetExtensions("ereseptdosing");
                    if (extensions != null)
                    {
                        foreach (var ext in extensions)
                        {
                            _ereseptDosings.Add(new EreseptDosing(ext));
                        }
                    }
                }
                return _ereseptDosings;
            }
            // A non-null list can be assigned only while nothing is cached. Any read creates a
            // list, even an empty one, so reading EreseptDosings and then assigning a list throws
            // ArgumentException. Assigning null clears the cache, and the next read rebuilds it
            // from the children.
            set
            {
                if(_ereseptDosings != null && value != null)
                {
                    throw new ArgumentException("The dosing information has already been set");
                }
                _ereseptDosings = value;
                if (value != null)
                {
                    Extension.Extension.AddRange(value.Select(x => x.Extension));
                }
            }
                
        }
    }
}
