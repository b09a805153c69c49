using System.Runtime.InteropServices;

namespace Sybevel
{
    /// <summary>
    /// The interface MedExt is used through, also from native callers (MedExt exposes no class
    /// interface of its own).
    /// </summary>
    [ComVisible(true)]
    [Guid("5C7B0E52-3D1A-4F6B-9A8E-2B7F41C6D903")]
    public interface IMedExt
    {
        string mergeLiBWithText(string xml, string medicationText, string festVersion = null);

        string mergeLiBWithTextSX(string xml, string medicationText, string festVersion = null);

        string mergeLiBWithTextAlt(string xml, string medicationText, string festVersion = null);

        bool addNewMedication(string medicationName);

        bool removeNewMedication(string medicationName);

        string[] dumpNewMedications();

        bool restoreNewMedications(string[] medicationNames);

        string getModifiedText(string medicationText);

        string getVersion();
    }
}
