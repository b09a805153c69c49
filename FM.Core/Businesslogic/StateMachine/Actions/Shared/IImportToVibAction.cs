/*
 * Declares ImportToVib, which takes a nullable doctor id, a VibItem and a flag, and returns a
 * VibItem.
 */
using System;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IImportToVibAction
    {
        VibItem ImportToVib(Guid? responsibleDoctorId, VibItem vibItem, bool dataAddedDuringImport);
    }
}
