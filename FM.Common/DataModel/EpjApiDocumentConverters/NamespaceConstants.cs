namespace FM.Common.DataModel.EpjApiDocumentConverters
{
	/// <summary>
	/// XML namespaces of the EPJ API schema versions that the document converters name by constant.
	/// </summary>
	public static class NamespaceConstants
	{
		public const string EPJAPI_NAMESPACE_20150901 = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01";
		public const string EPJAPI_NAMESPACE_20160823 = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23";
		public const string EPJAPI_NAMESPACE_20170613 = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13";
		public const string EPJAPI_NAMESPACE_20171101 = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01";
	}
}
