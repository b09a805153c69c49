/*
 * Popup view model that shows warnings as WarningViewer rows, tracks the selected one, lets the
 * user discard it, and opens its link in a browser. The constructor registers property callbacks,
 * so a caller must assign Warnings after construction. Setting Warnings builds one viewer per
 * warning and selects the first. It also shows the selector only when there are several warnings.
 * Each new selection re-checks whether that warning is already in DiscardedWarnings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
   [HelpContext(HelpContexts.ScreenS21)]
   public class S21VarselFraSlvViewModel : ContextAwareViewModelBase<S21VarselFraSlvViewModel>, IPopupViewModel
   {
      #region Constructor & Intialization

      private readonly IViewNavigator navigator;
      private readonly IStartWebBrowser startWebBrowser;
      private IList<OppfVarselSlv> warnings;
      private IList<WarningViewer> warningviewers;
      private WarningViewer selectedviewer;
      private bool candiscardwarning;
      /// <summary>
      /// Warnings the user has discarded in this popup. They are kept alongside Warnings, not
      /// removed from it, and the SelectedViewer callback checks against them.
      /// </summary>
      private IList<OppfVarselSlv> discardedwarnings;
      private Visibility showselectwarning;

      /// <summary>
      /// Each get wraps OpenBrowser in a command, which acts on whatever SelectedViewer is current
      /// when it runs.
      /// </summary>
      public ICommand ClickLinkCommand
      {
         get
         {
            return Command.Is(OpenBrowser);
         }
      }

      public string Title
      {
         get
         {
            return I18N.S21VarselSlvTitle;
         }
      }
      public S21VarselFraSlvViewModel(IViewNavigator navigator, IStartWebBrowser startWebBrowser)
      {
         this.navigator = navigator;
         this.startWebBrowser = startWebBrowser;

         DiscardedWarnings = new List<OppfVarselSlv>();

         WarningViewers = new List<WarningViewer>();

         // Reselecting a warning that was already discarded keeps the discard action disabled.
         // This callback assumes the selection is not null, since it reads SelectedViewer.Warning.
         this.CallbackFor(x => x.SelectedViewer).Is(() =>
         {
             CanDiscardWarning = !DiscardedWarnings.Contains(SelectedViewer.Warning);
         });

         this.CallbackFor(x => Warnings).Is(InitView);

         // A null list or a single warning gives Collapsed. Two or more warnings give Visible.
         this.CallbackFor(x => x.Warnings).Is(() =>
         {
             ShowSelectWarning = (Warnings != null && Warnings.Count > 1) ? Visibility.Visible : Visibility.Collapsed;
         });
      }
      #endregion


      #region ICommand Actions

      /// <summary>
      /// Every viewer shares the same I18N instance for date formatting. Assigning SelectedViewer
      /// fires its callback and sets CanDiscardWarning. An empty Warnings list makes First() throw.
      /// </summary>
      private void InitView()
      {
         foreach (var warning in Warnings)
         {
            WarningViewers.Add(new WarningViewer(warning, I18N));
         }
         SelectedViewer = WarningViewers.First();
      }

      private void OpenBrowser()
      {
         startWebBrowser.ViewSpcInformation(SelectedViewer.Url);
      }

      public void Close()
      {
         navigator.Close(this);
      }

      /// <summary>
      /// Does nothing without a selection. Otherwise it marks the warning and disables the action.
      /// The warning stays listed and selectable.
      /// </summary>
      public void DiscardWarning()
      {
          if (SelectedViewer != null)
          {
              DiscardedWarnings.Add(SelectedViewer.Warning);
              CanDiscardWarning = false;
          }
      }
#endregion


      #region Exposed Properties
      /// <summary>
      /// Raising the change here is what triggers InitView and the ShowSelectWarning update
      /// registered in the constructor.
      /// </summary>
      public IList<OppfVarselSlv> Warnings
      {
         get
         {
            return warnings;
         }
         set
         {
            warnings = value;
            RaisePropertyChanged(x => x.Warnings);
         }
      }

      public IList<WarningViewer> WarningViewers
      {
         get
         {
            return warningviewers;
         }
         set
         {
            warningviewers = value;
            RaisePropertyChanged(x => WarningViewers);
         }
      }

      public WarningViewer SelectedViewer
      {
         get
         {
            return selectedviewer;
         }
         set
         {
            selectedviewer = value;
            RaisePropertyChanged(x => SelectedViewer);
         }
      }

      public bool CanDiscardWarning
      {
         get
         {
            return candiscardwarning;
         }
         set
         {
            candiscardwarning = value;
            RaisePropertyChanged(x => x.CanDiscardWarning);
         }
      }

      public IList<OppfVarselSlv> DiscardedWarnings
      {
         get
         {
            return discardedwarnings;
         }
         set
         {
            discardedwarnings = value;
            RaisePropertyChanged(x => DiscardedWarnings);
         }
      }

      public Visibility ShowSelectWarning
      {
         get
         {
            return showselectwarning;
         }
         set
         {
            showselectwarning = value;
            RaisePropertyChanged(x => ShowSelectWarning);
         }
      }
      #endregion
   }

   /// <summary>
   /// Read-only display adapter: every getter reads through warning.VarselSlv on each call, so
   /// nothing is cached, and a missing nested part fails at the time of reading.
   /// </summary>
   public class WarningViewer
   {
      private readonly OppfVarselSlv warning;
      private readonly I18NProperties i18N;

      public WarningViewer(OppfVarselSlv warning, I18NProperties i18N)
      {
         this.warning = warning;
         this.i18N = i18N;
      }

      private WarningViewer()
      {
      }

      public string Date
      {
         get
         {
             // Uses the culture-dependent "d" pattern from I18NPropertiesBase.ShortDate.
             return i18N.ShortDate(warning.VarselSlv.FraDato);
         }
      }

      public string Type
      {
         get
         {
             return warning.VarselSlv.Type.DN;
         }
      }

      public string Header
      {
         get
         {
             return warning.VarselSlv.Overskrift;
         }
      }

      public string WarningText
      {
         get
         {
             return warning.VarselSlv.Varseltekst;
         }
      }

      public string Url
      {
         get
         {
             return warning.VarselSlv.Lenke.Www.V.ToString();
         }
      }

      public OppfVarselSlv Warning
      {
         get
         {
            return warning;
         }
      }
   }
}
