namespace FM.Core.Exceptions
{
    using System;
    using System.ServiceModel;
    using FM.Common.ClientServerApi.Faults;
    using FM.Common.DataModel;

    /// <summary>
    /// The prescription cannot be removed in its current state.
    /// </summary>
    public class VibItemRemoveException : FaultException<VibItemRemoveFault>
    {
        public VibItemRemoveException(Guid vibItemId, CodedString vibItemState)
            : base(new VibItemRemoveFault(vibItemId, vibItemState), new FaultReason($"Prescription {vibItemId} cannot be removed in state {vibItemState?.V}."))
        {
        }
    }
}
