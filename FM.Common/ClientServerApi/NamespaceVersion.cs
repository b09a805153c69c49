/*
 * Holds date-formatted namespace version strings as named constants, so code can refer to a
 * version by name instead of repeating the literal. Being const, each value is copied into
 * referencing assemblies at compile time.
 */
namespace FM.Common.ClientServerApi
{
    public class NamespaceVersion
    {
        public const string Version20160823 = "2016-08-23";
        public const string Version20170613 = "2017-06-13";
        public const string Version20171101 = "2017-11-01";
        public const string Version20180503 = "2018-05-03";
        public const string Version20180730 = "2018-07-30";
        public const string Version20190430 = "2019-04-30";
        public const string Version20190726 = "2019-07-26";
        public const string Version20220518 = "2022-05-18";
        public const string Version20240812 = "2024-08-12";
    }
}
