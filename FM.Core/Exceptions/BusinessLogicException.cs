namespace FM.Core.Exceptions
{
    using System;
    using FM.Common.DataModel.AppRec.V2004_11_20;

    /// <summary>
    /// A business rule stops the processing of a message or request. When the cause is a negative
    /// application receipt, AppRec holds it.
    /// </summary>
    public class BusinessLogicException : Exception
    {
        public BusinessLogicException(string message)
            : base(message)
        {
        }

        public BusinessLogicException(string message, AppRec appRec)
            : base(message)
        {
            AppRec = appRec;
        }

        public AppRec AppRec { get; }
    }
}
