/*
 * Stored IArItem with a settable Guid Id; Update takes an IArService and returns IArServiceLocal.
 */
using System;
namespace FM.Common.DataModel
{
	public interface IArServiceLocal : IArItem
	{
		Guid Id { get; set; }
		IArServiceLocal Update(IArService arService);
	}
}
