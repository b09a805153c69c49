/*
 * Stored IArOrganization with a settable Guid Id and an Update returning the local type.
 */
using System;
namespace FM.Common.DataModel
{
	public interface IArOrganizationLocal : IArOrganization, IArItem
	{
        Guid Id { get; set; }
        IArOrganizationLocal Update(IArOrganization arOrganization);
	}
}
