/*
 * Declares two ProcessM5 overloads on a VibItem: one takes a MsgHead, an M96 Tilbakekalling and a
 * new id, and the other takes a Tilbakekalling with a nullable date.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using FM.Common.DataModel.M96.V2021_02_01;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IProcessM5Action
    {
        void ProcessM5(MsgHead message, VibItem vibItem, FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling m96RecallInfo, string newReseptId);
        void ProcessM5(Tilbakekalling recall, DateTime? recallDate, VibItem vibItem);
    }
}
