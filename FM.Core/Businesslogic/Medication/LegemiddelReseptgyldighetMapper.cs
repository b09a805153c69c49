using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System.Linq;

namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Resolves prescription validity for a patient's sex, falling back to a sex-neutral rule and
    /// taking the shortest period across related variants.
    /// </summary>
    public class LegemiddelReseptgyldighetMapper : ILegemiddelReseptgyldighetMapper
    {
        private readonly ILegemiddelMapper legemiddelMapper;

        public LegemiddelReseptgyldighetMapper(ILegemiddelMapper legemiddelMapper)
        {
            this.legemiddelMapper = legemiddelMapper;
        }

        /// <summary>
        /// Returnerer reseptgyldigheten for det gitte legemiddelbilde
        /// </summary>
        /// <param name="legemiddelMerkevare">Legemiddelet som reseptgyldigheten gjelder for</param>
        /// <param name="gender">Pasientens kjønn</param>
        /// <returns>Objektet som beskriver reseptgyldigheten for legemiddelet</returns>
        public Reseptgyldighet GetReseptgyldighetForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare, 
            CodedString gender)
        {
            // A rule for the patient's own sex takes precedence; FirstOrDefault means only the
            // first matching entry is used if several exist.
            Reseptgyldighet reseptgyldighet = legemiddelMerkevare.Reseptgyldighet.Where(item => item.Kjonn == gender)
                .FirstOrDefault();
            if (reseptgyldighet == null)
            {
                // Falls back to the sex-neutral rule. If neither a sex-specific nor a neutral
                // entry exists, the result is null.
                reseptgyldighet = legemiddelMerkevare.Reseptgyldighet.Where(item => item.Kjonn == Gender.NotSpecified)
                    .FirstOrDefault();
            }
            return reseptgyldighet;
        }

        /// <summary>
        /// Returnerer reseptgyldigheten for det gitte legemiddelbilde. En pakning kan representere ulike varianter av et legemiddelbilde,
        /// men mest vanlig en LMB; blandes disse legemiddelbildene forskjellige reseptgyldigheter, skal den lengste av den laveste verdien brukes.
        /// F.eks: Pakning med to LMB, ene LMB har 365d reseptgyldighet for alle (NotSpecified) og den andre har 3år for kvinner og 365d for menn, skal
        /// den laveste verdien brukes, altså 365 dager.
        /// </summary>
        /// <param name="legemiddelpakning">Legemiddelet som reseptgyldigheten gjelder for</param>
        /// <param name="gender">Pasientens kjønn</param>
        /// <returns>Objektet som beskriver reseptgyldigheten for legemiddelet</returns>
        public Reseptgyldighet GetReseptgyldighetForLegemiddelpakning(Legemiddelpakning legemiddelpakning, 
            CodedString gender)
        {
            // Each variant first resolves its own sex-specific or neutral validity, and then the
            // shortest duration wins. For example, 365 days for one variant and 3 years for
            // another gives 365 days. An empty mapping result returns null, and a variant with no
            // matching rule is skipped.
            return legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(legemiddelpakning, false)
                .Select(item => GetReseptgyldighetForLegemiddelMerkevare(item.LegemiddelMerkevare, gender)).Where(item => item != null)
                    .OrderBy(item => item.Varighet.TotalSeconds).FirstOrDefault();
        }

        /// <summary>
        /// Returnerer reseptgyldigheten for det gitte legemiddelbilde. Et virkestoff kan representere ulike varianter av et legemiddelbilde,
        /// men mest vanlig en LMB; blandes disse legemiddelbildene forskjellige reseptgyldigheter, skal den lengste av den laveste verdien brukes.
        /// F.eks: Virkestoffet har to LMB, ene LMB har 365d reseptgyldighet for alle (NotSpecified) og den andre har 3år for kvinner og 365d for menn, skal
        /// den laveste verdien brukes, altså 365 dager.
        /// </summary>
        /// <param name="legemiddelVirkestoff">Legemiddelet som reseptgyldigheten gjelder for</param>
        /// <param name="gender">Pasientens kjønn</param>
        /// <returns>Objektet som beskriver reseptgyldigheten for legemiddelet</returns>
        public Reseptgyldighet GetReseptgyldighetForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff,
            CodedString gender)
        {
            // Uses the same rule as for packages: resolve per variant, then keep the shortest
            // Varighet. If no variants map, the result is null.
            return legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(legemiddelVirkestoff, false)
                .Select(item => GetReseptgyldighetForLegemiddelMerkevare(item.LegemiddelMerkevare, gender)).Where(item => item != null)
                    .OrderBy(item => item.Varighet.TotalSeconds).FirstOrDefault();
        }
    }
}
