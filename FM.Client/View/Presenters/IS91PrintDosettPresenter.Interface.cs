/*
 * Declares two dialogs, one for a normal dosett and one for a mini dosett, each returning a
 * DosettPrintQueryFilter of print parameters.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS91PrintDosettPresenter
    {
        DosettPrintQueryFilter GetPrintParameters();
        DosettPrintQueryFilter GetPrintParametersForMiniDosett();
    }
}
