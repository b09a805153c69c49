/*
 * Collects the usage-area labels (the DN texts of BruksomradeEtikett) for a brand, a package or an
 * active-ingredient medication, each looked up by id through the repository. Each method walks
 * Legemiddel to AdministreringLegemiddel to the label list. It returns an empty sequence when the
 * record isn't found or any link on that path is null or empty, and the brand and
 * active-ingredient methods also do so for a blank id. The package method first maps the package
 * to its brands and merges their labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Medication
{
    public class LegemiddelBruksomradeMapper : ILegemiddelBruksomradeMapper
    {
        private readonly ILegemiddelMapper legemiddelMapper;
        private readonly ILegemiddelRepository legemiddelRepository;

        public LegemiddelBruksomradeMapper(ILegemiddelMapper legemiddelMapper, ILegemiddelRepository legemiddelRepository)
        {
            this.legemiddelMapper = legemiddelMapper;
            this.legemiddelRepository = legemiddelRepository;
        }

        public IEnumerable<string> GetBruksomradeForLegemiddelMerkevareId(string legemiddelMerkevareId)
        {
            var retVal = new List<string>();
            if (!String.IsNullOrWhiteSpace(legemiddelMerkevareId)) 
            {
                // We need to map from the Legemiddelmerkevare to Administreringlegemiddel
                OppfLegemiddelMerkevare legemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(legemiddelMerkevareId);
                
                if (legemiddelMerkevare != null && legemiddelMerkevare.Legemiddel != null && legemiddelMerkevare.Legemiddel.AdministreringLegemiddel != null && 
                    legemiddelMerkevare.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett != null && legemiddelMerkevare.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett.Any())
                    {
                        // Duplicates are removed and labels sorted by default string comparison,
                        // e.g. ["b","a","b"] gives ["a","b"].
                        retVal = legemiddelMerkevare.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett.Select(x => x.DN).Distinct().OrderBy(x => x).ToList();
                    }
            }
            return retVal;
        }

        public IEnumerable<string> GetBruksomradeForLegemiddelpakningId(string legemiddelpakningId)
        {
            List<string> retVal = new List<string>();
            // We need to map from the Legemiddelpakning to Legemiddelmerkevare
            OppfLegemiddelpakning legemiddelpakning = legemiddelRepository.GetLegemiddelpakning(legemiddelpakningId);
            if (legemiddelpakning != null) {
                // A package can map to several brands; each brand's labels are deduplicated and
                // sorted separately before being appended.
                var legemiddelMerkevarer = legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(legemiddelpakning.Legemiddelpakning, false);
                foreach (var legemiddelMerkevare in legemiddelMerkevarer) 
                { 
                    if (legemiddelMerkevare != null && legemiddelMerkevare.Legemiddel != null && legemiddelMerkevare.Legemiddel.AdministreringLegemiddel != null && 
                        legemiddelMerkevare.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett != null && legemiddelMerkevare.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett.Any())
                        {
                            retVal.AddRange(legemiddelMerkevare.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett.Select(x => x.DN).Distinct().OrderBy(x => x).ToList());
                        }
                }
            }
            // Distinct keeps first occurrences in order, so the merged result is sorted per brand,
            // not overall: brands giving ["b","c"] and ["a","b"] yield ["b","c","a"].
            return retVal.Distinct();
        }

        public IEnumerable<string> GetBruksomradeForLegemiddelVirkestoffId(string legemiddelVirkestoffId)
        {
            var retVal = new List<string>();
            // A blank id skips the repository lookup and returns the empty list.
            if (!String.IsNullOrWhiteSpace(legemiddelVirkestoffId))
            {
                OppfLegemiddelVirkestoff legemiddelVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoffId);
                if (legemiddelVirkestoff != null && legemiddelVirkestoff.Legemiddel != null && legemiddelVirkestoff.Legemiddel.AdministreringLegemiddel != null && 
                    legemiddelVirkestoff.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett != null && legemiddelVirkestoff.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett.Any())
                    {
                        // Same shape as the brand case, read from the active-ingredient record
                        // instead.
                        retVal = legemiddelVirkestoff.Legemiddel.AdministreringLegemiddel.BruksomradeEtikett.Select(x => x.DN).Distinct().OrderBy(x => x).ToList();
                    }
            }
            return retVal;
        }
    }
}
