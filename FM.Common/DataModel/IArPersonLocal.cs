/*
 * Stored IArPerson with a settable Guid Id; Update takes an IArPerson and returns the local type.
 */
using System;
namespace FM.Common.DataModel
{
	public interface IArPersonLocal : IArPerson, IArItem
	{
		Guid Id { get; set; }
		IArPersonLocal Update(IArPerson arPerson);
	}
}
