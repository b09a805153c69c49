/*
 * Hands out a reference number for the current institution, or an empty string when there is no
 * institution information, no current institution, or RF is not enabled for it. The number is read
 * from the repository by the institution's HerId. When none is stored, the fetcher is asked for
 * new numbers and the repository is read once more. Errors from that fetch are turned into
 * FaultExceptions. The two VibItemShouldHaveRefNumber overloads apply one rule for when a
 * prescription item needs a reference number.
 */
using System;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework.I18N;
using FM.Core.Repositories;
using System.ServiceModel;
using FM.Core.Businesslogic.Resept;
using FM.Core.Exceptions;

namespace FM.Core.Businesslogic.RefNumbers
{
    public class ProvideReferenceNumber : IProvideReferenceNumber
    {
        private readonly IReferenceNumberRepository referenceNumberRepository;
        private readonly IFetchNewReferenceNumbers fetchNewReferenceNumbers;
        private readonly IInstitutionInformation institutionInformation;
        private readonly I18NProperties i18N;

        public ProvideReferenceNumber(IReferenceNumberRepository referenceNumberRepository,
            IFetchNewReferenceNumbers fetchNewReferenceNumbers, IInstitutionInformation institutionInformation)
        {
            this.referenceNumberRepository = referenceNumberRepository;
            this.fetchNewReferenceNumbers = fetchNewReferenceNumbers;
            this.institutionInformation = institutionInformation;
            i18N = I18NProperties.Instance;
        }

        public string GetReferenceNumber()
        {
            /*
                This should not happen in the test env, but i MEDAPPS-9530 they had a test enviorment set up without connection to RF. 
                We added this if so that that integration test would run anyway.
            */
            if (this.institutionInformation == null)
            {
                return String.Empty;
            }

            Institution currentInstitution = this.institutionInformation.GetCurrentInstitution();
            if ((currentInstitution == null) || (!currentInstitution.RfEnabled))
            {
                return string.Empty;
            }

            // HerId is the repository lookup key, so an enabled institution without one fails with
            // a localized fault.
            if (String.IsNullOrWhiteSpace(currentInstitution.HerId))
            {
                throw new FaultException(i18N.AppServerInstitutionHerIdMissing);
            }

            string referenceNumber = this.referenceNumberRepository.GetReferenceNumber(currentInstitution.HerId);
            // Null means no number is stored for this HerId.
            if (referenceNumber == null)
            {
                try
                {
                    this.fetchNewReferenceNumbers.Fetch(currentInstitution);
                }
                catch (FaultException)
                {
                    throw;
                }
                catch (BusinessLogicException e)
                {
                    // When AppRec is null the exception is dropped, and the second repository read
                    // below still runs and can return null.
                    if (e.AppRec != null)
                    {
                        throw new FaultException(string.Format("Negative apprek received when requesting reference numbers from RF.\n{0}", e.AppRec));
                    }
                }
                catch (Exception e)
                {
                    throw new FaultException(string.Format("Unexpected error when requesting reference numbers from RF.\n{0}", e.Message));
                }

                // This read works only if Fetch has stored new numbers for the same HerId.
                referenceNumber = this.referenceNumberRepository.GetReferenceNumber(currentInstitution.HerId);
            }

            return referenceNumber;
        }

        /// <summary>
        /// True if any one condition holds: the item is locked, RekvLegensNavn is true, delivery is
        /// Collect, or a patient is known with neither Fnr nor Dnr. For example, an unlocked item
        /// with RekvLegensNavn null and no EkspAnm still qualifies when the patient lacks both
        /// numbers. A null vibItem gives false.
        /// </summary>
        public bool VibItemShouldHaveRefNumber(VibItem vibItem, PatientItem pat)
        {
            if (vibItem != null)
            {
                return (vibItem.PrescriptionProperties.IsLocked ||
                        (vibItem.Prescription.RekvLegensNavn.HasValue && vibItem.Prescription.RekvLegensNavn.Value) ||
                        (vibItem.Prescription.EkspAnm != null && vibItem.Prescription.EkspAnm.MetodeEkspedering == MethodOfDelivery.Collect) ||
                        (pat != null && pat.Patient != null && pat.Patient.Fnr == null && pat.Patient.Dnr == null));
            }
            return false;
        }

        /// <summary>
        /// Applies the same rule as the overload above to values the caller has already pulled out,
        /// so rekvLegensNavn is a plain bool here.
        /// </summary>
        public bool VibItemShouldHaveRefNumber(bool isLocked, bool rekvLegensNavn, CodedString metodeEkspedering, PatientItem pat)
        {
            return (isLocked ||
                rekvLegensNavn ||
                metodeEkspedering == MethodOfDelivery.Collect ||
                (pat != null && pat.Patient != null && pat.Patient.Fnr == null && pat.Patient.Dnr == null));
        }
    }
}
