/*
 * Declares a presenter contract with one method that shows the patient merge screen.
 */
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;


namespace VALMEBEX.Client.View.Presenters
{
  public interface IS84PatientMergePresenter
  {
    void ShowPatientMergeScreen();
  }
}
