using System.Security.Cryptography;
using VALMEBEX.Common.AppConfiguration;
using VALMEBEX.WebReports.FmDataAccess.Data;

namespace VALMEBEX.WebReports.FmDataAccess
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
