/*
 * Common read-only shape of an Ar entry: names, HerId, an active flag, validity, query time, item
 * type and source, electronic addresses, addresses and municipality. The organization and person
 * interfaces extend it. Each Local variant adds a settable Guid Id and an Update that returns the
 * local type.
 */
using FM.Common.ClientServerApi;
using System.Collections.Generic;

namespace FM.Common.DataModel
{
    public interface IArItem
	{
        string Name { get; }
        string ParentName { get; }
        string DisplayName { get; }
		string AddressInformation { get; }
		string HerId { get; }
        bool Active { get; }
		ArItemValidity Validity { get; }
        System.DateTime QueryTime { get; }

        ArItem.ItemType Type { get; }
        ArItem.SearchItemSource Source { get; }

		List<ArItemElectronicAddress> ElectronicAddresses { get; }
		List<ArItemAddress> Addresses { get; }
		CodedString Municipality { get; }
	}
}
