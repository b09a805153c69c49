using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Contract for reading the anticoagulant AK settings used for INR checks, served from a cache.
    /// </summary>
    public interface ISystemConfigurationAkItemRepository
    {
        /// <summary>
        /// Sjekk om det aktuelle element er registrert som et ja i RF <code>anticoagulant</code> AK element 
        /// for eggibilitykontroll av INR-verdi for ATC, Virkestoff og Legemiddel
        /// </summary>
        /// <param name="id">Her id, søkeID or name of the AK element to check</param>
        /// <param name="type">Check for: 0=StrukturertAtcKode, 1=StrukturertVirkestoffListe, 2=StrukturertLegemiddel</param>
        bool GetCanBeAntiCoagulant(string id, int type);

        /// <param name="virkestoffs">The list of virkestoffs</param>
        /// <param name="isPreparation">
        /// Indicates whether the virkestoffs are Preparation or not, otherwise all are InngrediensLm virkestoffs.
        /// <para>If the virkestoffs are preparation then all the ingredients of each virkestoff has to be
        /// checked whether it is anticoagulant or not; Otherwise The InngrediensLm virkestoffs are direct Virkestoffs
        /// and do not contain any ingredients, so we're good in here to query the Id.</para>
        /// </param>
        bool
            GetCanBeAntiCoagulantByIds(string atc, IEnumerable<string> virkestoffs,
                bool isPreparation);

        /// <summary>
        /// This is mainly used when migrating V4 data which has the name of the Virkestoff and no Ids
        /// </summary>
        bool GetCanBeAntiCoagulantByNames(string atc, IEnumerable<string> virkestoffs, bool isPreparation);

        /// <summary>
        /// Clears all the configuration in the cache.
        /// This will then make sure that new searches will be taken from database.
        /// </summary>
        void ClearConfigurationCache();
    }
}
