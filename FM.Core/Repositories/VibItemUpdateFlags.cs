
/*
 * A serializable bit-flag set of update options; each named option is a distinct power of two, so
 * any of them can be combined with bitwise OR.
 */
namespace FM.Core.Repositories
{
    [System.Serializable]
    [System.Flags]
    public enum VibItemUpdateFlags
    {
        /// <summary>
        /// Zero means no option is set.
        /// </summary>
        None = 0x0,

        AllowUndo = 0x1,

        PersistM1Document = 0x2,

        PersistM5Document = 0x4,

        AllowCreatePrivateCopy = 0x8,

        AllowDraftWithoutPatientLock = 0x10,

        ExportAdditionalDataToFrAfterUpdate = 0x20,

        OnlyPersistCurrentState = 0x40,

        Prescription = 0x80,

        UpdateDefaultSigner = 0x100,

        UpdateFrFolder = 0x200,
    };
}
