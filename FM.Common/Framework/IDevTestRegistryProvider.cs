/*
 * Read-only development and test switches: a fixed clock value with its on flag, several logging
 * flags each paired with a target file or directory, and a flag for smartcard signing.
 */
using System;

namespace FM.Common.Framework
{
    public interface IDevTestRegistryProvider
    {
        bool UseFixedClock { get; }
        DateTime FixedClock { get; }
        bool LogConditionValidationDetailInS15 { get; }
        string LogConditionValidationDetailPathAndFileName { get; }
        bool LogEpjApiTimingInformation { get; }
        string EpjApiTimingInformationFilename { get; }
        bool LogEpjApiXml { get; }
        string EpjApiXmlLogDirectory { get; }
        bool DisableSmartcardSigning { get; }
    }
}
