/*
 * Contract for supplying the dosette print filter, in a weekly form and a mini-dosette form.
 */
using FM.Common;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS91PrintDosettesPresenter
    {
        DosettePrintQueryFilter GetPrintParameters();
        DosettePrintQueryFilter GetPrintParametersForMiniDosette();
    }
}
