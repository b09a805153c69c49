/*
 * Shared string constants. MaxFilesPerFolder is a configuration key name, not message text. The
 * other constants are user-facing error messages for export folder validation and for certificate
 * installation failures.
 */
namespace FM.DataExporter
{
    public static class CommonStrings
    {
        public const string MaxFilesPerFolder = "MaxNumberOfPatientsPerFolder";

        public const string ErrorFolderMustExist = "A valid export folder must be selected. Please select a new folder.";
        public const string ErrorFolderWritePermissions = "User has no write permission on the export folder. Please select a new folder.";
        public const string ErrorFolderMustBeEmpty = "Export folder must be empty. Please select a new folder.";

        public const string ErrorInstallCertPrivileges = "No access installing certificate. Try to run application with admin privileges.";
        public const string ErrorInstallCertPrivateKey = "No access to private key while installing certificate. Try to run application with admin privileges.";
        public const string ErrorInstallCertInvalidFile = "Invalid file";
    }
}
