/*
 * Turns an ILegemiddel of any of three kinds into a single LegemiddelMerkevare. It asks the
 * medication service for candidate OppfLegemiddelMerkevare entries and, when several match, lets
 * the user choose one through the S11 search presenter. Map picks the service lookup from the
 * runtime type of its argument, and ProcessMapping reduces the returned list to one result.
 */
using System;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework.I18N;
using FM.Client.Model;
using FM.Client.View.Presenters;
using LegemiddelPakning = FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client
{
    public class LegemiddelToMerkevareMapper : ILegemiddelToMerkevareMapper
    {
        private readonly IMedicationService medicationService;
        private readonly S11MedicationSearchPresenter s11MedicationSearchPresenter;

        public LegemiddelToMerkevareMapper(IMedicationService medicationService, S11MedicationSearchPresenter s11MedicationSearchPresenter)
        {
            this.medicationService = medicationService;
            this.s11MedicationSearchPresenter = s11MedicationSearchPresenter;
        }

        public LegemiddelMerkevare Map(ILegemiddel legemiddel, bool passthroughForMerkevare)
        {
            // The type checks are tried in order, and the first one that matches decides which
            // service lookup and dialog title are used.
            var lmv = legemiddel as LegemiddelMerkevare;
            if (lmv != null)
            {
                // A LegemiddelMerkevare with a blank Id, or any LegemiddelMerkevare when
                // passthroughForMerkevare is true, is returned unchanged with no service call.
                // Otherwise its Id is looked up, so the result can be a different
                // LegemiddelMerkevare.
                return string.IsNullOrWhiteSpace(lmv.Id) || passthroughForMerkevare
                    ? lmv
                    : this.ProcessMapping(
                        this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(lmv.Id),
                        I18NProperties.Instance.S16SelectLegemiddelMerkevareForLegemiddelMerkevareTitle);
            }

            var lmpv = legemiddel as LegemiddelPakning;
            if (lmpv != null)
            {
                return this.ProcessMapping(
                    this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(lmpv.Varenr),
                    I18NProperties.Instance.S16SelectLegemiddelMerkevareForLegemiddelpakningTitle);
            }

            var lvsv = legemiddel as LegemiddelVirkestoff;
            if (lvsv != null)
            {
                return this.ProcessMapping(
                    this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(lvsv.Id),
                    I18NProperties.Instance.S16SelectLegemiddelMerkevareForLegemiddelVirkestoffTitle);
            }
            // This is reached for null or any other ILegemiddel type, and the message names the
            // actual runtime type or "<null>".
            throw new ArgumentException(string.Format("legemiddel must be either LegemiddelMerkevare, Legemiddelpakning or LegemiddelVirkestoff, but was '{0}'", legemiddel == null ? "<null>" : legemiddel.GetType().ToString()), "legemiddel");
        }

        private LegemiddelMerkevare ProcessMapping(System.Collections.Generic.IList<OppfLegemiddelMerkevare> merkevares, string s11Title)
        {
            // Zero candidates raises an application error with localized title and message instead
            // of returning null.
            if (merkevares.Count == 0)
            {
                throw new ApplicationErrorException(I18NProperties.Instance.S16NoMappingToLegemiddelMerkevareErrorTitle,
                    I18NProperties.Instance.S16NoMappingToLegemiddelMerkevareErrorMessage);
            }

            // With exactly one candidate it is returned directly, and no dialog is shown.
            if (merkevares.Count == 1)
            {
                return merkevares.First().LegemiddelMerkevare;
            }

            // Each candidate is passed as its Id paired with Guid.Empty, with
            // MedicineTypeFilter.All. For example, three candidates give a list of three tuples.
            var result = this.s11MedicationSearchPresenter.ShowS11ForLimitedResultSet(s11Title, merkevares.Select(x => new Tuple<string, Guid>(x.LegemiddelMerkevare.Id, Guid.Empty)).ToList(), MedicineTypeFilter.All);
            // When the presenter returns null, Map returns null as well, so callers must handle a
            // null result.
            return result != null ? result.SelectedLegemiddelMerkevare : null;
        }
    }
}
