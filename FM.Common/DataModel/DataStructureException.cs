/*
 * An exception built from a message, optionally with an inner exception, or from an AppRec that it
 * keeps for handlers to inspect.
 */
using System;
using FM.Common.DataModel.AppRec.V2004_11_20;

namespace FM.Common.DataModel
{
    public class DataStructureException : Exception
    {
        public DataStructureException(string message)
        :base(message)
        {

        }

        public DataStructureException(string message, Exception innerException)
            :base(message, innerException)
        {

        }

        public DataStructureException(AppRec.V2004_11_20.AppRec appRec)
            : base("AppRec received")
        {
            AppRec = appRec;
        }

        /// <summary>
        /// Set only by the AppRec constructor; null when either message constructor was used.
        /// </summary>
        public AppRec.V2004_11_20.AppRec AppRec
        {
            get; 
            private set;
        }
    }
}
