/*
 * Contract for loading, saving, adding and removing allowed medications, plus the two kinds an
 * allowed item can be.
 */
using System.Security.Cryptography;

namespace FM.WebReports.FmDataAccess
{
    public interface IAllowedMedicationRepository
    {
        AllowedMedications Load();
        void Save(AllowedMedications items);
        void Remove(string id);
        void Add(HReseptMedication item);
    }

    public enum HReseptMedicationType
    {
        LegemiddelMerkevare,
        LegemiddelVirkestoff
    }
}
