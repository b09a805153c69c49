/*
 * Declares no members of its own; its constructor takes no arguments and does nothing.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public class MedicationInteractionService : ModelServiceBase, IMedicationInteractionService
    {
        public MedicationInteractionService()
        {
        }
    }
}
