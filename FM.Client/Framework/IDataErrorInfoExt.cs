using System.Collections.Generic;
using System.ComponentModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.Framework
{
    /// <summary>
    /// Adds summary validation state to IDataErrorInfo so a view model can block navigation while
    /// errors remain.
    /// </summary>
    public interface IDataErrorInfoExt : IDataErrorInfo
    {
        /// <summary>
        /// True if the business logic indicates the ViewModel (user) cannot
        /// continue without correcting something
        /// </summary>
        bool HasValidationErrors { get; }
        /// <summary>
        /// A message that describes what the user needs to fix
        /// for the model/business logic to be happy.
        /// </summary>
        string ValidationErrorMessage { get; }

        /// <summary>
        /// Lists the individual errors behind HasValidationErrors and ValidationErrorMessage.
        /// </summary>
        IEnumerable<ValidationError> ValidationErrors { get; }
        /// <summary>
        /// Used by validation framework to monitor changes in validation/business rule dependencies
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        IEnumerable<string> GetDependenciesForModelProperty(string propertyName);
    }
}
