/*
 * Exposes a recall item together with its id and name.
 */
using System;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IVibRecallItem
    {
		VibItemInfoBase RecallItem { get; }
		Guid Id { get; }
		string Name { get; }
    }
}
