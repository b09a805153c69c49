using System;
using FM.Common.DataModel;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// Takes a recall in the register onto the prescription: the recall message, the status
    /// Tilbakekalt (carried out), the recall's time, reason and comment from the recall details when
    /// they are given, and the id of a prescription that replaces it. The caller stores the item.
    /// </summary>
    public class ProcessM5Action : IProcessM5Action
    {
        public void ProcessM5(MsgHead message, VibItem vibItem, Tilbakekalling m96RecallInfo, string newReseptId)
        {
            if (message != null)
            {
                vibItem.M5Info = new M5Info(message);
            }

            if (m96RecallInfo != null)
            {
                ProcessM5(m96RecallInfo, m96RecallInfo.Tidspunkt, vibItem);
            }
            else
            {
                SetRecalled(vibItem);
            }

            if (!string.IsNullOrEmpty(newReseptId))
            {
                vibItem.NewReseptId = newReseptId;
            }
        }

        public void ProcessM5(Tilbakekalling recall, DateTime? recallDate, VibItem vibItem)
        {
            SetRecalled(vibItem);
            vibItem.RecalledRfDate = recallDate ?? recall.Tidspunkt ?? vibItem.RecalledRfDate;
            vibItem.RecalledRfComment = recall.Merknad ?? vibItem.RecalledRfComment;
            vibItem.RecallReason = RecallReasonConverter.FromKodeverkValueToEnumValue(recall.Arsak?.V) ?? vibItem.RecallReason;
        }

        private static void SetRecalled(VibItem vibItem)
        {
            vibItem.ReseptStatus = CodingSystems.ReseptStatus.Tilbakekalt;
            vibItem.NotRecalledInRF = false;
        }
    }
}
