using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// Loads patients from a folder of XML files for import.
    /// </summary>
    public interface IXmlFileLoader
    {
        /// <summary>
        /// Loads and converts all xml files in a physical or relative folder to PatientItem objects.
        /// </summary>
        List<ImportPasient> LoadFiles(string path);

        /// <summary>
        /// Errors encountered when reading files to be converted. (See
        ///     <see
        ///         cref="LoadFiles" />
        ///     )
        /// </summary>
        List<string> Errors { get; }
    }
}
