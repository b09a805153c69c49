/*
 * A demonstration popup view model for the validation and callback framework. The constructor
 * declares rules on text fields, combo boxes, list selections and radio button groups, and
 * callbacks recompute derived validity flags when their inputs change. CanSave follows
 * HasValidationErrors. Context changes and Save each simulate a slow operation on a background
 * thread and then finish on the UI thread. Save hides the window, then closes it on success, or
 * shows it again together with an error view on failure; failure is simulated by a non-empty
 * TextField2.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(101)]
    public class S99TestViewModel : ContextAwareViewModelBase<S99TestViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;

        public S99TestViewModel(IViewNavigator navigator, IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.provider = provider;
            Title = "Window Title";

            // "None" at index 0 acts as the empty choice. The rules below compare indexes into
            // this collection, so index 0 means nothing chosen and index 4 means "Item 4".
            ComboBoxData = new ObservableCollection<string> {"None", "Item 1", "Item 2", "Item 3", "Item 4"};
            // Both combo boxes start on "None", so ComboBox1 fails its rule from the start.
            ComboBox1 = ComboBoxData.First();
            ComboBox2 = ComboBoxData.First();

            RuleFor(x => x.TextField1).MustNotBeEmpty().WithMessage("Textfield cannot be empty.");
            // TextField3 is required only when TextField2 has text, and DependsOn ties the rule to
            // TextField2. For example, TextField2 "x" with TextField3 empty fails, while both
            // empty passes.
            RuleFor(x => TextField3).DependsOn(x => x.TextField2)
                .Must(x => !string.IsNullOrWhiteSpace(x) || string.IsNullOrWhiteSpace(TextField2))
                .WithMessage("Filling in field 2 requires that this one is also filled in.");

            // IndexOf returns -1 for null or a value not in the list. So "None" (0), null and
            // unknown values all fail; only indexes 1 to 4 pass.
            RuleFor(x => ComboBox1).Must(x => ComboBoxData.IndexOf(x) > 0)
                .WithMessage("Cannot select first item in combo box.");

            // ComboBox2 may stay on "None" unless ComboBox1 is "Item 4". For example, "Item 4"
            // above with "None" here fails, while "Item 2" above with "None" here passes.
            RuleFor(x => ComboBox2).DependsOn(x => x.ComboBox1)
                .Must(x => ComboBoxData.IndexOf(x) != 0 || !(ComboBoxData.IndexOf(ComboBox1) == 4))
                .WithMessage("Cannot select first item if item 4 is selected above.");
            
            // These pass whenever the value is one of ComboBoxData's strings. So null (-1) fails,
            // but "None" (0) passes.
            RuleFor(x => ListBox1).Must(x => ComboBoxData.IndexOf(x) >= 0).WithMessage("Selection in listbox is required");
            RuleFor(x => DataGrid1).Must(x => ComboBoxData.IndexOf(x) >= 0).WithMessage("Selection in datagrid is required");

            // A radio group has no single property to validate, so a derived flag is maintained by
            // callbacks and the rule checks that flag instead.
            RuleFor(x => RadioButtons1To3Valid).Must(x => x).WithMessage("Must select one radio button");
            Action updateRadio1To3Valid = () =>
            {
                RadioButtons1To3Valid = (RadioButton1 || RadioButton2) || RadioButton3;
            };
            // The same action is registered for each of the three buttons, so toggling any one of
            // them recomputes the flag.
            CallbackFor(x => RadioButton1).Is(updateRadio1To3Valid);
            CallbackFor(x => RadioButton2).Is(updateRadio1To3Valid);
            CallbackFor(x => RadioButton3).Is(updateRadio1To3Valid).ExecuteNow();

            RuleFor(x => RadioButtons4To6Valid).Must(x => x).WithMessage("Must select one radio button (if Item 4 is selected in first combo)");
            Action updateRadio4to6Valid = () =>
            {
                // The flag is true when ComboBox1 is not "Item 4", or when any of buttons 4 to 6
                // is set. For example, "Item 4" with all three false gives false, "Item 4" with
                // RadioButton6 gives true, and "Item 2" with none set gives true.
                RadioButtons4To6Valid = !(ComboBoxData.IndexOf(ComboBox1) == 4 && !(RadioButton4 || RadioButton5)) || RadioButton6;
            };
            // ComboBox1 also triggers the recompute, because whether this group is required
            // depends on its selection.
            CallbackFor(x => x.ComboBox1).Is(updateRadio4to6Valid);
            CallbackFor(x => RadioButton4).Is(updateRadio4to6Valid);
            CallbackFor(x => RadioButton5).Is(updateRadio4to6Valid);
            CallbackFor(x => RadioButton6).Is(updateRadio4to6Valid).ExecuteNow();

            // CanSave is kept as the negation of HasValidationErrors each time that property
            // changes.
            CallbackFor(x => x.HasValidationErrors).Is(() => CanSave = !HasValidationErrors);
        }

        /// <summary>
        /// Marks the view busy for a simulated three-second load on a background thread. Clearing
        /// the flag is sent back to the UI thread through CallbackMethod. The old and new context
        /// values are not used.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            IsViewBusy = true;
            DispatcherHelper.ExecuteOnSeparateThread(() =>
            {
                // Simulating that the window is busy.. 
                Task.Delay(3000).Wait();
                DispatcherHelper.ExecuteOnUiThread(CallbackMethod);
            });
        }

        private void CallbackMethod()
        {
            IsViewBusy = false;
        }

        #region Fields

        private string title;
        private bool cansave;
        private string textfield1, textfield2, textfield3;
        private ObservableCollection<string> comboboxdata;
        private string combobox1, combobox2;
        private string listbox1;
        private string datagrid1;
        private bool radiobutton1, radiobutton2, radiobutton3, radiobuttons1to3valid;
        private bool radiobutton4, radiobutton5, radiobutton6, radiobuttons4to6valid;

        #endregion

        #region Properties
        /// <summary>
        /// Every property setter below stores the value and raises PropertyChanged, even when the
        /// new value equals the old one.
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }
        public bool CanSave
        {
            get
            {
                return cansave;
            }
            set
            {
                cansave = value;
                RaisePropertyChanged(nameof(CanSave));
            }
        }
        public string TextField1
        {
            get
            {
                return textfield1;
            }
            set
            {
                textfield1 = value;
                RaisePropertyChanged(nameof(TextField1));
            }
        }
        public string TextField2
        {
            get
            {
                return textfield2;
            }
            set
            {
                textfield2 = value;
                RaisePropertyChanged(nameof(TextField2));
            }
        }
        public string TextField3
        {
            get
            {
                return textfield3;
            }
            set
            {
                textfield3 = value;
                RaisePropertyChanged(nameof(TextField3));
            }
        }

        public ObservableCollection<string> ComboBoxData
        {
            get
            {
                return comboboxdata;
            }
            set
            {
                comboboxdata = value;
                RaisePropertyChanged(nameof(ComboBoxData));
            }
        }
        public string ComboBox1
        {
            get
            {
                return combobox1;
            }
            set
            {
                combobox1 = value;
                RaisePropertyChanged(nameof(ComboBox1));
            }
        }
        public string ComboBox2
        {
            get
            {
                return combobox2;
            }
            set
            {
                combobox2 = value;
                RaisePropertyChanged(nameof(ComboBox2));
            }
        }

        public string ListBox1
        {
            get
            {
                return listbox1;
            }
            set
            {
                listbox1 = value;
                RaisePropertyChanged(nameof(ListBox1));
            }
        }

        public string DataGrid1
        {
            get
            {
                return datagrid1;
            }
            set
            {
                datagrid1 = value;
                RaisePropertyChanged(nameof(DataGrid1));
            }
        }

        public bool RadioButton1
        {
            get
            {
                return radiobutton1;
            }
            set
            {
                radiobutton1 = value;
                RaisePropertyChanged(nameof(RadioButton1));
            }
        }
        public bool RadioButton2
        {
            get
            {
                return radiobutton2;
            }
            set
            {
                radiobutton2 = value;
                RaisePropertyChanged(nameof(RadioButton2));
            }
        }
        public bool RadioButton3
        {
            get
            {
                return radiobutton3;
            }
            set
            {
                radiobutton3 = value;
                RaisePropertyChanged(nameof(RadioButton3));
            }
        }
        public bool RadioButtons1To3Valid
        {
            get
            {
                return radiobuttons1to3valid;
            }
            set
            {
                radiobuttons1to3valid = value;
                RaisePropertyChanged(nameof(RadioButtons1To3Valid));
            }
        }

        public bool RadioButton4
        {
            get
            {
                return radiobutton4;
            }
            set
            {
                radiobutton4 = value;
                RaisePropertyChanged(nameof(RadioButton4));
            }
        }
        public bool RadioButton5
        {
            get
            {
                return radiobutton5;
            }
            set
            {
                radiobutton5 = value;
                RaisePropertyChanged(nameof(RadioButton5));
            }
        }
        public bool RadioButton6
        {
            get
            {
                return radiobutton6;
            }
            set
            {
                radiobutton6 = value;
                RaisePropertyChanged(nameof(RadioButton6));
            }
        }
        public bool RadioButtons4To6Valid
        {
            get
            {
                return radiobuttons4to6valid;
            }
            set
            {
                radiobuttons4to6valid = value;
                RaisePropertyChanged(nameof(RadioButtons4To6Valid));
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// After clearing, no button in the group is set, so once RadioButtons1To3Valid is
        /// recomputed it is false and the group's rule fails.
        /// </summary>
        public void ClearRadioButtons1To3()
        {
            RadioButton1 = RadioButton2 = RadioButton3 = false;
        }
        public void ClearRadioButtons4To6()
        {
            RadioButton4 = RadioButton5 = RadioButton6 = false;
        }
        /// <summary>
        /// Hides rather than closes the popup, so the same instance can be shown again if saving
        /// fails. The simulated two-second service call runs off the UI thread, and the result is
        /// built and handled back on the UI thread.
        /// </summary>
        public void Save()
        {
            navigator.Hide<S99TestViewModel>(this);
            DispatcherHelper.ExecuteOnSeparateThread(() =>
            {
                // Simulating that the service is processing... 
                Task.Delay(2000).Wait();
                DispatcherHelper.ExecuteOnUiThread(() =>
                {
                    Result<object> result = new Result<object> {
                        
                        // Simulating that the operation succeeds or fails, depending on TextField2.
                        Successful = string.IsNullOrWhiteSpace(TextField2)
                    };
                    // SaveCallback runs first, so on failure the popup is shown again before the
                    // error view is opened with the same result.
                    SaveCallback(result);
                    // Check if operation failed with an error e.g. because the service is offline. 
                    // If so show S43ErrorViewModel
                    if (result.Successful == false)
                        navigator.NavigateTo<S43ErrorViewModel>(provider.For<S43ErrorViewModel>(),
                            (vm => vm.InitializeFromAsyncOperationResult(result)),
                            null, false);
                });
            });
        }
        /// <summary>
        /// Success closes this instance. Failure shows the same instance again, so the values the
        /// user entered are kept.
        /// </summary>
        void SaveCallback(IResult result)
        {
            if (result.Successful)
            {
                // If result succeeded, close the window
                navigator.Close<S99TestViewModel>(this);
            }
            else
            {
                // If result failed (e.g. service is off), show i again. Result will be updated with correct error.
                navigator.Show<S99TestViewModel>(this);
            }
        }

        /// <summary>
        /// Closes directly, without the hide, delay and result steps that Save goes through.
        /// </summary>
        public void Cancel()
        {
            // Just close window (no changes to the data has been saved in S1..).
            navigator.Close<S99TestViewModel>(this);
        }
        #endregion
    }
}
