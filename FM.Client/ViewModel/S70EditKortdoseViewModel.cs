/*
 * Backs a popup that registers a new kortdose or edits an existing one. The caller either leaves
 * Kortdose null to register, or sets it, which copies its code value, short text and description
 * into the bound text properties. Save checks the required fields, then does one of two things.
 * When registering, it adds the kortdose through the service and builds a local Kortdose from the
 * returned id. When editing, it writes the edited texts into the existing object and sends that to
 * UpdateKortdose. A successful Save sets WasSaved true and Cancel sets it false, and both close
 * the popup through the navigator.
 */
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Registering or editing one local kortdose (S70): its code value (only while registering),
    /// short text and description; saved through the kortdose service. The S70 presenter hands
    /// back Kortdose when WasSaved.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS70)]
    public class S70EditKortdoseViewModel : ViewModelBase<S70EditKortdoseViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IKortdoseService kortdoseService;

        private string title;
        private Kortdose kortdose;
        private bool isEditing;
        private string value;
        private string shortDose;
        private string description;

        public S70EditKortdoseViewModel(IViewNavigator navigator, IKortdoseService kortdoseService)
        {
            this.navigator = navigator;
            this.kortdoseService = kortdoseService;
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// True while registering: the code value can then be entered (an existing kortdose keeps
        /// its code).
        /// </summary>
        public bool IsEditing
        {
            get { return isEditing; }
            set
            {
                isEditing = value;
                RaisePropertyChanged(() => IsEditing);
            }
        }

        /// <summary>
        /// The kortdose edited (null while registering); after saving, the saved kortdose.
        /// </summary>
        public Kortdose Kortdose
        {
            get { return kortdose; }
            set
            {
                kortdose = value;
                RaisePropertyChanged(() => Kortdose);
                // Setting null leaves Value, ShortDose and Description as they were; only a
                // non-null kortdose reloads them.
                if (kortdose != null)
                {
                    Value = kortdose.Value;
                    ShortDose = kortdose.ShortDose;
                    Description = kortdose.Description;
                }
            }
        }

        public string Value
        {
            get { return value; }
            set
            {
                // The parameter named value hides the field, so the field must be reached through
                // this.
                this.value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        public string ShortDose
        {
            get { return shortDose; }
            set
            {
                shortDose = value;
                RaisePropertyChanged(() => ShortDose);
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public bool WasSaved { get; private set; }

        public ICommand SaveClick
        {
            get { return Command.Is(Save); }
        }

        public ICommand CancelClick
        {
            get { return Command.Is(Cancel); }
        }

        public void Save()
        {
            // Returns silently, leaving the popup open, when the short text is blank, or when
            // registering without a code value. An existing kortdose needs no Value because its
            // code is never rewritten.
            if (string.IsNullOrWhiteSpace(ShortDose) || (Kortdose == null && string.IsNullOrWhiteSpace(Value)))
            {
                return;
            }

            if (Kortdose == null)
            {
                var id = kortdoseService.AddKortdose(Value, ShortDose, Description);
                // Assigns the field rather than the property, so no Kortdose change is raised and
                // the text properties are not reloaded; the caller reads the new object through
                // Kortdose afterwards.
                kortdose = new Kortdose { Id = id, Value = Value, ShortDose = ShortDose, Description = Description };
            }
            else
            {
                // Value is not copied back: editing changes only the short text and the
                // description.
                kortdose.ShortDose = ShortDose;
                kortdose.Description = Description;
                kortdoseService.UpdateKortdose(kortdose);
            }

            WasSaved = true;
            navigator.Close(this);
        }

        public void Cancel()
        {
            WasSaved = false;
            navigator.Close(this);
        }
    }
}
