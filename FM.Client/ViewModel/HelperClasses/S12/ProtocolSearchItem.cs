using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S12
{
    /// <summary>
    /// A prescription protocol found by the search by indication (S12), with its prescriptions
    /// (LibDetails) the user can pick from; all are picked at first.
    /// </summary>
    public class ProtocolSearchItem
    {
        public ProtocolSearchItem(PrescriptionProtocol protocol)
        {
            Protocol = protocol;
            LibDetails = (protocol.VibItems ?? new List<VibItemInfoBase>())
                .OfType<LibItemInfo>()
                .Select(x => new ProtocolLibDetail(x.VibItemId, x.Name))
                .ToList();
        }

        public PrescriptionProtocol Protocol { get; private set; }

        public string Name
        {
            get { return Protocol.Name; }
        }

        public string Description
        {
            get { return Protocol.Beskrivelse; }
        }

        public IList<ProtocolLibDetail> LibDetails { get; private set; }
    }

    /// <summary>
    /// One prescription of a protocol, picked (IsChecked) or not.
    /// </summary>
    public class ProtocolLibDetail : ViewModelBase<ProtocolLibDetail>
    {
        private bool isChecked = true;

        public ProtocolLibDetail(Guid vibItemId, string name)
        {
            VibItemId = vibItemId;
            Name = name;
        }

        public Guid VibItemId { get; private set; }

        public string Name { get; private set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }
    }
}
