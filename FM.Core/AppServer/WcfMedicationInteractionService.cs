/*
 * Implements IWcfMedicationInteractionService with a class that holds no fields or state.
 */
namespace FM.Core.AppServer
{
	using FM.Common.ClientServerApi;

	public class WcfMedicationInteractionService : IWcfMedicationInteractionService
	{
		/// <summary>
		/// The constructor does no setup.
		/// </summary>
		public WcfMedicationInteractionService()
		{
		}
	}
}
