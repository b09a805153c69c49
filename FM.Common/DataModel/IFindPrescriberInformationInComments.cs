using System;
using System.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Represents class to exctract prescriber's full name and 11-digit FNr from an arbitrary string.
    /// </summary>
    public interface IFindPrescriberInformationInComments
    {
        /// <summary>
        /// Extracts the prescriber's full name and 11-digit number from free-text comments.
        /// </summary>
        PrescriberInformation ParseComment(String comment);
    }
}
