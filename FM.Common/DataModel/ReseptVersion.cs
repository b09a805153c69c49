/*
 * Prescription format versions with fixed values: Unknown is -1 and the rest run from 0 to 3.
 */
namespace FM.Common.DataModel
{
    public enum ReseptVersion
    {
        Unknown = -1,
        V23 = 0,
        V24 = 1,
        V25 = 2,
        EPrescriptionV20091119 = 3
    }
}
