/*
 * Collects the distinct package units (EnhetPakning) that apply to a brand product, a single
 * package or an active-substance product. The brand and substance methods first ask the injected
 * mapper for related packages, passing false, and then scan each package's Pakningsinfo. The
 * package method scans its own Pakningsinfo directly. All three keep first-seen order and drop
 * repeats with List.Contains, which compares through CodedValue's Equals.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Medication
{
    public class LegemiddelUtleveringsenhetMapper : ILegemiddelUtleveringsenhetMapper
    {
        /// <summary>
        /// Used by the brand and substance methods to find related packages; the package method
        /// does not need it.
        /// </summary>
        private readonly ILegemiddelMapper legemiddelMapper;

        public LegemiddelUtleveringsenhetMapper(ILegemiddelMapper legemiddelMapper)
        {
            this.legemiddelMapper = legemiddelMapper;
        }

        /// <summary>
        /// Returnerer utleveringsenheten for det gitte legemiddelbilde
        /// </summary>
        /// <param name="legemiddelMerkevare">Legemiddelet som utleveringsenheten gjelder for</param>
        /// <returns>Objektet som beskriver utleveringsenheten for legemiddelet</returns>
        public IEnumerable<CodedValue> GetUtleveringsenhetForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare)
        {
            List<CodedValue> utleveringsenheter = new List<CodedValue>();
            foreach (var element in legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(legemiddelMerkevare, false))
            {
                foreach (var pakningsInfo in element.Legemiddelpakning.Pakningsinfo)
                {
                    // Contains is a linear scan, so the total cost grows with the square of the
                    // number of distinct units. For example, units A, B, A come out as A, B.
                    if (!utleveringsenheter.Contains(pakningsInfo.EnhetPakning))
                    {
                        utleveringsenheter.Add(pakningsInfo.EnhetPakning);
                    }
                }
            }

            // Returns an empty list, not null, when the mapper finds no packages or none of them
            // have Pakningsinfo.
            return utleveringsenheter;
        }


        /// <summary>
        /// Returnerer utleveringsenheten for den gitte legemiddelpakningen
        /// </summary>
        /// <param name="legemiddelpakning">Legemiddelet som utleveringsenheten gjelder for</param>
        /// <returns>Objektet som beskriver utleveringsenheten for legemiddelet</returns>
        public IEnumerable<CodedValue> GetUtleveringsenhetForLegemiddelpakning(Legemiddelpakning legemiddelpakning)
        {
            List<CodedValue> utleveringsenheter = new List<CodedValue>();
            // Looks only at this one package's entries, so the result cannot include units from
            // other variants of the same product.
            foreach (var pakningsInfo in legemiddelpakning.Pakningsinfo)
            {
                if (!utleveringsenheter.Contains(pakningsInfo.EnhetPakning))
                {
                    utleveringsenheter.Add(pakningsInfo.EnhetPakning);
                }
            }

            return utleveringsenheter;
        }

        /// <summary>
        /// Returnerer utleveringsenheten for det gitte legemiddelet
        /// </summary>
        /// <param name="legemiddelVirkestoff">Legemiddelet som utleveringsenheten gjelder for</param>
        /// <returns>Objektet som beskriver utleveringsenheten for legemiddelet</returns>
        public IEnumerable<CodedValue> GetUtleveringsenhetForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            List<CodedValue> utleveringsenheter = new List<CodedValue>();
            foreach (var element in legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelPakning(legemiddelVirkestoff, false))
            {
                foreach (var pakningsInfo in element.Legemiddelpakning.Pakningsinfo)
                {
                    if (!utleveringsenheter.Contains(pakningsInfo.EnhetPakning))
                    {
                        utleveringsenheter.Add(pakningsInfo.EnhetPakning);
                    }
                }
            }

            return utleveringsenheter;
        }
    }
}
