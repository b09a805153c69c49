/*
 * A critical exception for the InvalidFolderPath event. The body names the folder that could not
 * be found, the detail and additional data come from the inner exception through GetDetail and
 * GetAdditionalData, and userAction tells the operator to create the folder or correct the
 * registered path.
 */
using System;
using FM.Common.Framework.Logging;

namespace FM.Core.Framework.Tib.bit
{
    public class InvalidFolderPathException : FmException
    {
        private static string userAction = "Create the missing folder if it doesn't exist. If the path isn't valid then correct the registered path";
        public InvalidFolderPathException(string folderPath, Exception innerException)
            : base(EventId.InvalidFolderPath, ExceptionSeverity.Critical, GetBody(folderPath), GetDetail(innerException), userAction, GetAdditionalData(innerException))
        {
        }

        private static string GetBody(string folderPath)
        {
            return string.Format("The folder [{0}] was not found. It might not exist or the path is invalid.", folderPath);
        }
    }
}
