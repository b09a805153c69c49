/*
 * Declares a presenter contract with one method that shows the database merge screen.
 */
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;


namespace VALMEBEX.Client.View.Presenters
{
  public interface IS83DatabaseMergerPresenter
  {
    void ShowDatabaseMergeScreen();
  }
}
