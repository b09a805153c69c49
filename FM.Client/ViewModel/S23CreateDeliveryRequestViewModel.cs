/*
 * Drives a three-step popup wizard that builds and sends a delivery request (EkspAnm) for the
 * patient in the current context. Step 0 picks the delivery method, step 1 picks a dispensing
 * agent from the patient's favourites or a search, and step 2 picks either a personal address or a
 * shared shipment location. The constructor wires property callbacks and validation rules that
 * keep dependent fields, read-only flags and CanSave in step. OnContextChanged fills the patient's
 * address and comment lists, and Initialize loads the favourite agents. Save may first store a new
 * shipment location, then writes changed choices into the patient, saves it, and sends the request
 * through asynchronous service callbacks that close or re-show the popup.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using Address = FM.Common.DataModel.MsgHead.V2006_05_24.Address;
using ArItem = FM.Common.ClientServerApi.ArItem;
using Felleskomponent = FM.Common.DataModel.Felleskomponent;
using Stds = FM.Common.DataModel.Stds;
using VALMEBEX.Client.Framework;
using FM.Common.DataModel.Stds;
using CS = FM.Common.DataModel.Stds.CS;

#endregion

namespace FM.Client.ViewModel
{
    [HelpContext( 123 )]
    public class S23CreateDeliveryRequestViewModel : ContextAwareViewModelBase<S23CreateDeliveryRequestViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Fields

        /// <summary>
        /// Sentinel entry placed first in AddressTypeList; it carries only a display type and no
        /// street, city or postal code, and the code recognises it by reference (==), so choosing
        /// it means the user types a new address.
        /// </summary>
        private readonly Address newAddress = new Address
        {
            Type = (FM.Common.DataModel.MsgHead.V2006_05_24.CS)new CodedString
            {
                DN = I18NProperties.Instance.S23NewAddressType
            }
        };

        /// <summary>
        /// Sentinel placed at index 0 of ShipmentLocations; it has no Id, so selecting it makes the
        /// global fields editable and Save sends it to the shipment location service as a new
        /// entry.
        /// </summary>
        private readonly ShipmentLocation newShipmentLocation = new ShipmentLocation { Name = I18NProperties.Instance.S23NewAddressType };

        private readonly IViewNavigator navigator;
        private readonly IAddressRegisterSearchService addressRegisterService;
        private readonly IPatientService patientService;
        private readonly IVibService vibService;
        private readonly IShipmentLocationService shipmentLocationService;

        /// <summary>
        /// Shared by the CanSearchForDispensingAgent callback and the SearchText rule: with "ab"
        /// searching stays disabled and the rule fails, while "abc" passes both.
        /// </summary>
        private const int MinimumSearchStringLength = 3;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the initial flags, wires the property callbacks and validation rules, shows step 0
        /// and starts the asynchronous load of shipment locations; the patient-dependent lists are
        /// filled later in OnContextChanged.
        /// </summary>
        public S23CreateDeliveryRequestViewModel( IViewNavigator navigator, IAddressRegisterSearchService addressRegisterService, IPatientService patientService, IVibService vibService, IShipmentLocationService shipmentLocationService )
        {
            this.navigator = navigator;
            this.vibService = vibService;
            this.shipmentLocationService = shipmentLocationService;
            this.patientService = patientService;
            this.addressRegisterService = addressRegisterService;
            Title = I18N.S23Title;
            IsCheckedShipment = true;
            IsCheckedRememberNewAddress = true;
            IsVisibleContinue = Visibility.Visible;
            IsVisibleBack = Visibility.Collapsed;
            IsVisibleSave = Visibility.Collapsed;

            AddressTypeList = new List<Address> { newAddress };
            // Makes SearchText non-null before the callbacks and rules that read SearchText.Length
            // are registered.
            SearchText = string.Empty;

            // This callback and the next each clear the other flag: turning favourites on while
            // search mode is on turns search mode off, and the reverse; the if guards skip the
            // write when the other flag is already false.
            CallbackFor( x => x.ShowFavoriteAgentsChecked )
                .Is( () =>
                     {
                         if( IsSearchingAgents ) { IsSearchingAgents = false; }
                     } );

            CallbackFor( x => x.IsSearchingAgents )
                .Is( () =>
                     {
                         if( ShowFavoriteAgentsChecked ) { ShowFavoriteAgentsChecked = false; }
                     } );

            // Set after both callbacks exist, so the dialog opens in favourites mode with search
            // mode off.
            ShowFavoriteAgentsChecked = true;

            // ExecuteNow applies the mapping once at construction, so the conditions block starts
            // collapsed while IsCheckedDelivery still has its default false.
            CallbackFor( x => x.IsCheckedDelivery )
                .Is( () => IsVisibleDispensingAgentConditions = IsCheckedDelivery ? Visibility.Visible : Visibility.Collapsed )
                .ExecuteNow();

            // Choosing a stored address copies its fields into the editable fields and locks them;
            // choosing the sentinel unlocks them and, because it has no street, city or postal
            // code, sets them to null for typing.
            CallbackFor( x => x.SelectedAddressType )
                .Is( () =>
                     {
                         IsReadOnlyPersonalAddress = !( SelectedAddressType == newAddress );
                         SelectedAddress = SelectedAddressType.StreetAdr;
                         SelectedCity = SelectedAddressType.City;
                         SelectedPostalCode = SelectedAddressType.PostalCode;
                         IsVisibleRememberNewAddress = SelectedAddressType == newAddress ? Visibility.Visible : Visibility.Hidden;
                     } );

            // Two actions run on every text change: enable the search button from three
            // characters, and switch into search mode on the first non-empty text. Example: typing
            // "a" enters search mode with search still disabled; clearing the text to empty leaves
            // the mode unchanged.
            CallbackFor( x => x.SearchText )
                .Is( () => CanSearchForDispensingAgent = SearchText.Length >= MinimumSearchStringLength )
                .Is( () =>
                     {
                         if( IsSearchingAgents == false && SearchText.Length > 0 ) { InitSearchMode(); }
                     } );

            // The standard-notice checkbox follows the selected comment's Default flag and is
            // cleared when no comment is selected.
            CallbackFor( x => SelectedComment )
                .Is( () =>
                     {
                         IsCheckedStandardNoticeForSelectedPatient = SelectedComment != null && SelectedComment.Default;
                     } );

            // Both location radio flags feed the same method, which recomputes both panel
            // visibilities.
            CallbackFor( x => IsCheckedPersonalLocation )
                .Is( UpdateLocationVisibility );

            CallbackFor( x => IsCheckedGlobalLocation )
                .Is( UpdateLocationVisibility );

            // Save is enabled exactly when the rules below report no errors.
            CallbackFor( x => x.HasValidationErrors )
                .Is( () => CanSave = !HasValidationErrors );

            // SelectedGlobalName is cleared on each selection, so an editable entry needs a name
            // typed before the name rule passes; a stored entry has its fields locked and can be
            // deleted.
            CallbackFor( x => SelectedShipmentLocation )
                .Is( () =>
                    {
                        if( SelectedShipmentLocation != null )
                        {
                            // Only entries not yet stored, without an Id, are editable. This
                            // covers the sentinel and entries added by CreateShipmentLocation.
                            IsReadOnlyGlobalAddress = SelectedShipmentLocation.Id.HasValue;
                            SelectedGlobalName = string.Empty;
                            SelectedGlobalAddress = SelectedShipmentLocation.Address;
                            SelectedGlobalPostCode = SelectedShipmentLocation.PostCode;
                            SelectedGlobalCity = SelectedShipmentLocation.City;
                            CanDeleteShipmentLocation = IsReadOnlyGlobalAddress;
                        }
                    } );

            // Reports each step change to the view through FocusUpdated when a handler is
            // attached.
            CallbackFor( x => x.SelectedIndex )
                .Is( () =>
                {
                    if( FocusUpdated != null ) { FocusUpdated( SelectedIndex ); }
                } );

            // Single | on bools: with delivery unchecked the rule passes for any value; with
            // delivery checked the conditions checkbox must be ticked. Example: IsCheckedDelivery
            // true and the checkbox false gives false | false, an error.
            RuleFor( x => x.IsCheckedDispensingAgentConditionsAreFulfilled )
                .DependsOn( x => x.IsCheckedDelivery ).Must( x => !IsCheckedDelivery | x ).WithMessage( I18N.S23ValidationErrorDispensingAgentConditions );

            // An agent still Updating or already Invalid fails this rule just like no selection,
            // so Save stays disabled until revalidation marks it Valid.
            RuleFor( x => x.SelectedDispensingAgent ).Must( x => x != null && x.Validity == ArItemValidity.Valid ).WithMessage( I18N.S23ValidationErrorDeliveryAgent );

            // The contact person is required only for shipment; otherwise
            // CreateDeliveryRequestForDeliveryAgent uses the patient's full name.
            RuleFor( x => x.ReceiverOrContactPerson )
                .DependsOn( x => x.IsCheckedShipment )
                .DependsOn( x => x.IsCheckedPersonalLocation )
                .When( x => x.IsCheckedShipment )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorReceiver );

            // This rule and the next two check the typed address only while it is being entered:
            // shipment checked, the sentinel chosen and the personal location selected.
            RuleFor( x => x.SelectedAddress )
                .DependsOn( x => x.IsCheckedShipment )
                .DependsOn( x => x.SelectedAddressType )
                .DependsOn( x => x.IsCheckedPersonalLocation )
                .When( x => x.IsCheckedShipment && x.SelectedAddressType == newAddress && IsCheckedPersonalLocation )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorAddress );

            RuleFor( x => SelectedCity )
                .DependsOn( x => x.IsCheckedShipment )
                .DependsOn( x => x.SelectedAddressType )
                .DependsOn( x => x.IsCheckedPersonalLocation )
                .When( x => x.IsCheckedShipment && x.SelectedAddressType == newAddress && IsCheckedPersonalLocation )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorCity );

            RuleFor( x => SelectedPostalCode )
                .DependsOn( x => x.IsCheckedShipment )
                .DependsOn( x => x.SelectedAddressType )
                .DependsOn( x => x.IsCheckedPersonalLocation )
                .When( x => x.IsCheckedShipment && x.SelectedAddressType == newAddress && IsCheckedPersonalLocation )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorPostalCode );

            // Applies only in search mode, with the same three-character minimum as the search
            // button.
            RuleFor( x => x.SearchText )
                .DependsOn( x => IsSearchingAgents )
                .When( x => x.IsSearchingAgents )
                .Must( x => x.Length >= MinimumSearchStringLength )
                .WithMessage( I18N.S23SearchConstraint( MinimumSearchStringLength ) );

            // Global location fields are validated only while the entry is editable, that is, when
            // an entry without a stored Id is selected.
            RuleFor( x => x.SelectedGlobalAddress )
                .DependsOn( x => x.IsCheckedGlobalLocation )
                .When( x => x.IsCheckedGlobalLocation && !IsReadOnlyGlobalAddress )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorAddress );

            RuleFor( x => x.SelectedGlobalCity )
                .DependsOn( x => x.IsCheckedGlobalLocation )
                .When( x => x.IsCheckedGlobalLocation && !IsReadOnlyGlobalAddress )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorCity );

            RuleFor( x => x.SelectedGlobalPostCode )
                .DependsOn( x => x.IsCheckedGlobalLocation )
                .When( x => x.IsCheckedGlobalLocation && !IsReadOnlyGlobalAddress )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorPostalCode );

            RuleFor( x => x.SelectedGlobalName )
                .DependsOn( x => x.IsCheckedGlobalLocation )
                .DependsOn( x => x.SelectedShipmentLocation )
                .When( x => x.IsCheckedGlobalLocation && !IsReadOnlyGlobalAddress )
                .MustNotBeEmpty()
                .WithMessage( I18N.S23ValidationErrorName );


            // Opening state is step 0 with the other two steps hidden; SelectedIndex keeps its
            // default 0 here.
            DispensingAgentVisibility = Visibility.Collapsed;
            AddressVisibility = Visibility.Collapsed;
            TypeVisibility = Visibility.Visible;
            IsCheckedDispensingAgentConditionsAreFulfilled = false;
            // Loads shipment locations asynchronously; the result arrives in
            // ShipmentLocationGetAllCallback.
            shipmentLocationService.GetAll( ShipmentLocationGetAllCallback );
        }

        /// <summary>
        /// Builds ShipmentLocations with the sentinel at index 0 and the stored entries after it.
        /// On failure nothing is set and ShipmentLocations keeps its previous value.
        /// </summary>
        private void ShipmentLocationGetAllCallback( IResult<IList<ShipmentLocation>> result )
        {
            if( result.Successful )
            {
                var bothValues = new List<ShipmentLocation> { newShipmentLocation };
                bothValues.AddRange( result.Value );
                ShipmentLocations = new ObservableCollection<ShipmentLocation>( bothValues );

                // Picks the patient's stored location by Id, else the first stored entry, else the
                // sentinel when none are stored. Example: three stored entries and no Id match
                // give Count 4 and select index 1.
                if( Context.Patient.ShipmentLocationId.HasValue )
                {
                    var shipmentLocation = ShipmentLocations.FirstOrDefault( x => x.Id == Context.Patient.ShipmentLocationId.Value );
                    if( shipmentLocation != null ) { SelectedShipmentLocation = shipmentLocation; }
                    else { SelectedShipmentLocation = shipmentlocations.Count >= 2 ? ShipmentLocations[ 1 ] : ShipmentLocations.FirstOrDefault(); }
                }
                else { SelectedShipmentLocation = shipmentlocations.Count >= 2 ? ShipmentLocations[ 1 ] : ShipmentLocations.FirstOrDefault(); }
            }
        }

        /// <summary>
        /// Maps the two location radio flags to the visibility of their panels; both are recomputed
        /// whichever flag changed.
        /// </summary>
        private void UpdateLocationVisibility()
        {
            PersonalLocationVisibility = IsCheckedPersonalLocation ? Visibility.Visible : Visibility.Collapsed;
            GlobalLocationVisibility = IsCheckedGlobalLocation ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// A local agent already carries its details and goes straight to the request; any other
        /// agent is looked up by HerId first and continues in GetDetailCallback.
        /// </summary>
        private void CreateDeliveryRequest()
        {
            if( SelectedDispensingAgent.DeliveryAgent is IDeliveryAgentLocal ) { CreateDeliveryRequestForDeliveryAgent( SelectedDispensingAgent.DeliveryAgent as IDeliveryAgentLocal ); }
            else { addressRegisterService.GetDeliveryAgentDetail( SelectedDispensingAgent.HerId, GetDetailCallback ); }
        }

        /// <summary>
        /// DoSave hid the popup, so a failed or empty lookup shows it again instead of sending a
        /// request.
        /// </summary>
        private void GetDetailCallback( IResult<IDeliveryAgent> result )
        {
            if( result.Successful && result.Value != null ) { CreateDeliveryRequestForDeliveryAgent( result.Value ); }
            else { navigator.Show( this ); }
        }

        /// <summary>
        /// Maps the dialog state onto an EkspAnm: the contact person is the typed receiver for
        /// shipment and the patient's name otherwise, and the note is the selected comment's text,
        /// or the free text when none is selected.
        /// </summary>
        private void CreateDeliveryRequestForDeliveryAgent( IDeliveryAgent deliveryAgent )
        {
            var ekspAnm = new EkspAnm
            {
                Vilkar = IsCheckedDispensingAgentConditionsAreFulfilled,
                MetodeEkspedering = (Stds.CS)GetDeliveryMethod(),
                Utleverer = deliveryAgent.HerId,
                Kontaktperson = IsCheckedShipment ? ReceiverOrContactPerson : Context.Patient.FullName,
                Adresse = GetAddress(),
                Merknad = SelectedComment != null ? SelectedComment.Comment : SelectedCommentText,
                OrgNrUtleverer = deliveryAgent.OrganizationNumber,
                UtlevererNavn = deliveryAgent.Name
            };

            // The result arrives in SaveDeliveryRequestCallback, which closes the popup on success
            // and shows it again on failure.
            vibService.SaveDeliveryRequest( Context.Patient.Id, ekspAnm, deliveryAgent, SaveDeliveryRequestCallback );
        }

        public void Cancel()
        {
            navigator.Close( this );
        }

        /// <summary>
        /// Answers every context change request with Reject.
        /// </summary>
        public CanContextChangeResponse CanContextChange( ContextChangeRequestReason requestReason )
        {
            return CanContextChangeResponse.Reject;
        }

        /// <summary>
        /// Fills addresses and comments from the patient, defaults the receiver to the patient's
        /// name only when it is blank, and selects the global location radio when the patient has a
        /// stored shipment location Id, the personal one otherwise.
        /// </summary>
        protected override void OnContextChanged( IContext oldValue, IContext newValue )
        {
            InitializeAddressList();
            InitializeCommentList();
            if( string.IsNullOrWhiteSpace( ReceiverOrContactPerson ) && Context != null && Context.Patient != null ) { ReceiverOrContactPerson = Context.Patient.FullName; }
            IsCheckedGlobalLocation = newValue.Patient.ShipmentLocationId.HasValue;
            IsCheckedPersonalLocation = !IsCheckedGlobalLocation;
        }

        /// <summary>
        /// Needs Context.Patient to be set. Marks the view busy until
        /// GetDeliveryAgentsForPatientCallback arrives, and stores the bandagist flag that later
        /// searches and revalidation also use.
        /// </summary>
        public void Initialize( bool excludeBandagist )
        {
            IsViewBusy = true;
            ShouldExcludeBandagistsInSearch = excludeBandagist;
            addressRegisterService.GetDeliveryAgentsForPatient( Context.Patient.Id, ShouldExcludeBandagistsInSearch, GetDeliveryAgentsForPatientCallback );
        }

        /// <summary>
        /// Appends the patient's main address, its extra addresses and the last-used delivery
        /// address when no equal entry exists, after the sentinel already in the list.
        /// </summary>
        private void InitializeAddressList()
        {
            AddressTypeList.Add( Context.Patient.Patient.Address );
            foreach( var address in Context.Patient.PatientAddress ) { AddressTypeList.Add( address ); }

            if( Context.Patient.DeliveryRequestLastUsedAddress != null && !AddressTypeList.Any( x => CompareAddresses( x, Context.Patient.DeliveryRequestLastUsedAddress ) ) )
            {
                AddressTypeList.Add( Context.Patient.DeliveryRequestLastUsedAddress );
            }

            // Selection prefers the last-used address, then the main address, then the sentinel;
            // when the last-used address is null, this first lookup matches only null entries.
            var selectedAddress = AddressTypeList.FirstOrDefault( x => CompareAddresses( x, Context.Patient.DeliveryRequestLastUsedAddress ) );
            if( selectedAddress == null ) { selectedAddress = AddressTypeList.FirstOrDefault( x => CompareAddresses( x, Context.Patient.Patient.Address ) ); }
            if( selectedAddress == null ) { selectedAddress = newAddress; }

            SelectedAddressType = selectedAddress;
        }

        /// <summary>
        /// Null-aware comparison of two MsgHead addresses: two nulls are equal and one null is not;
        /// otherwise type, street, postal code and city must all match.
        /// </summary>
        private static bool CompareAddresses( Address address1, Address address2 )
        {
            if( address1 == null && address2 == null ) { return true; }

            if( ( address1 == null ) ^ ( address2 == null ) ) { return false; }

            return IsSameType( address1.Type, address2.Type )
                   && address1.StreetAdr == address2.StreetAdr
                   && address1.PostalCode == address2.PostalCode
                   && address1.City == address2.City;
        }

        /// <summary>
        /// Same null handling as CompareAddresses, then value equality through CS.Equals.
        /// </summary>
        private static bool IsSameType( CS type1, CS type2 )
        {
            if( type1 == null && type2 == null ) { return true; }

            if( ( type1 == null ) ^ ( type2 == null ) ) { return false; }

            return type1.Equals( type2 );
        }

        /// <summary>
        /// Overload comparing the Felleskomponent address built by GetAddress with a stored MsgHead
        /// address; types are compared after casting both to CodedString, and the text fields
        /// through string Equals.
        /// </summary>
        private static bool CompareAddresses( Felleskomponent.V1.Address address1, Address address2 )
        {
            if( address1 == null && address2 == null ) { return true; }

            if( ( address1 == null ) ^ ( address2 == null ) ) { return false; }

            return ( address1.Type == null && address2.Type == null || ( (CodedString)address1.Type ).Equals( (CodedString)address2.Type ) ) &&
                   address1.StreetAdr.Equals( address2.StreetAdr ) &&
                   address1.PostalCode.Equals( address2.PostalCode ) &&
                   address1.City.Equals( address2.City );
        }

        /// <summary>
        /// Copies the patient's saved comments into a new collection and preselects the first one
        /// marked Default, or none.
        /// </summary>
        private void InitializeCommentList()
        {
            CommentList = new ObservableCollection<DeliveryRequestComment>();
            foreach( var comment in Context.Patient.DeliveryRequestComment ) { CommentList.Add( comment ); }

            SelectedComment = CommentList.FirstOrDefault( x => x.Default );
        }

        /// <summary>
        /// Bound to Return and runs only while step 1 is visible. Searching stays disabled until
        /// the callback re-enables it, so a second Return cannot start an overlapping search.
        /// </summary>
        [KeyGesture( Key.Return, ModifierKeys.None )]
        public void SearchForDispensingAgent()
        {
            if( IsViewingDispensingAgent )
            {
                CanSearchForDispensingAgent = false;
                ItemsDataProgressState = DataProgressState.Loading;
                addressRegisterService.SearchForDeliveryAgent( SearchText, ShouldExcludeBandagistsInSearch, SearchForDispensingAgentCallback );
            }
        }

        /// <summary>
        /// The result goes to TempItemsDataProgressState first and is shown only when step 1 is
        /// current; on another step RestoreProgressState shows it when the user returns.
        /// </summary>
        private void SearchForDispensingAgentCallback( IResult<IList<IArItemAr>> result )
        {
            if( result.Successful )
            {
                DispensingAgentList = new ObservableCollection<DeliveryAgentModel>( result.Value.Select( agent => new DeliveryAgentModel( agent ) ) );
                TempItemsDataProgressState = DispensingAgentList.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
            }
            else { TempItemsDataProgressState = DataProgressState.LoadingFailed; }

            if( SelectedIndex == 1 ) { ItemsDataProgressState = TempItemsDataProgressState; }

            CanSearchForDispensingAgent = true;
        }

        /// <summary>
        /// Steps forward from 0 to 1 or from 1 to 2; on step 2 it does nothing.
        /// </summary>
        [KeyGesture( Key.Right, ModifierKeys.Control )]
        public void Continue()
        {
            switch( SelectedIndex )
            {
                case 0: InitDispensingAgentVisibility(); break;
                case 1: InitAddressVisibility(); break;
            }
        }

        /// <summary>
        /// Steps back from 1 to 0 or from 2 to 1; on step 0 it does nothing.
        /// </summary>
        [KeyGesture( Key.Left, ModifierKeys.Control )]
        public void Back()
        {
            switch( SelectedIndex )
            {
                case 1: InitTypeVisibility(); break;
                case 2: InitDispensingAgentVisibility(); break;
            }
        }

        /// <summary>
        /// Only step 1 shows the agent list state, so leaving it stashes the real state in
        /// TempItemsDataProgressState and shows Ok on the other step.
        /// </summary>
        private void StoreAndOkProgressState()
        {
            TempItemsDataProgressState = ItemsDataProgressState;
            ItemsDataProgressState = DataProgressState.Ok;
        }

        /// <summary>
        /// Puts back the state that was stashed, or written by a callback, while step 1 was hidden.
        /// </summary>
        private void RestoreProgressState()
        {
            ItemsDataProgressState = TempItemsDataProgressState;
        }

        private void InitTypeVisibility()
        {
            IsVisibleBack = Visibility.Collapsed;
            IsVisibleContinue = Visibility.Visible;
            IsVisibleSave = Visibility.Collapsed;
            SelectedIndex = 0;

            TypeVisibility = Visibility.Visible;
            DispensingAgentVisibility = Visibility.Collapsed;
            AddressVisibility = Visibility.Collapsed;
            StoreAndOkProgressState();
        }

        /// <summary>
        /// Step 1 is the last step when shipment is not chosen, so Save replaces Continue. Example:
        /// collect chosen gives Continue collapsed and Save visible.
        /// </summary>
        private void InitDispensingAgentVisibility()
        {
            var isShipment = IsCheckedShipment;
            IsVisibleBack = Visibility.Visible;
            IsVisibleContinue = isShipment ? Visibility.Visible : Visibility.Collapsed;
            IsVisibleSave = isShipment ? Visibility.Collapsed : Visibility.Visible;
            SelectedIndex = 1;

            TypeVisibility = Visibility.Collapsed;
            DispensingAgentVisibility = Visibility.Visible;
            AddressVisibility = Visibility.Collapsed;
            RestoreProgressState();
        }

        /// <summary>
        /// Step 2 is the final step, so only Back and Save are offered.
        /// </summary>
        private void InitAddressVisibility()
        {
            IsVisibleBack = Visibility.Visible;
            IsVisibleContinue = Visibility.Collapsed;
            IsVisibleSave = Visibility.Visible;
            SelectedIndex = 2;

            AddressVisibility = Visibility.Visible;
            DispensingAgentVisibility = Visibility.Collapsed;
            TypeVisibility = Visibility.Collapsed;
            StoreAndOkProgressState();
        }

        /// <summary>
        /// SearchForDispensingAgent uses this to ignore Return outside step 1.
        /// </summary>
        public bool IsViewingDispensingAgent => DispensingAgentVisibility == Visibility.Visible;

        public ICommand TypeCommand => Command.Is( InitTypeVisibility );

        public ICommand DispensingAgentCommand => Command.Is( InitDispensingAgentVisibility );

        /// <summary>
        /// A personal location or a stored global location goes straight to DoSave. An unsaved
        /// entry first receives the edited fields and is sent to the shipment location service;
        /// only on success does it get the returned Id and continue to DoSave, so a failed store
        /// sends no request and leaves the popup open.
        /// </summary>
        [KeyGesture( Key.S, ModifierKeys.Control )]
        public void Save()
        {
            if( IsCheckedPersonalLocation ) { DoSave(); }
            else
            {
                if( SelectedShipmentLocation.Id.HasValue ) { DoSave(); }
                else
                {
                    SelectedShipmentLocation.Address = SelectedGlobalAddress;
                    SelectedShipmentLocation.City = SelectedGlobalCity;
                    SelectedShipmentLocation.Name = SelectedGlobalName;
                    SelectedShipmentLocation.PostCode = SelectedGlobalPostCode;

                    shipmentLocationService.Update( SelectedShipmentLocation, ( result =>
                    {
                        if( result.Successful )
                        {
                            SelectedShipmentLocation.Id = result.Value;
                            DoSave();
                        }
                    } ) );
                }
            }
        }

        /// <summary>
        /// Hides the popup, writes the comment and address choices into Context.Patient, saves the
        /// patient only when either changed, then builds the request. Both Save methods run before
        /// the check, so neither is skipped.
        /// </summary>
        private void DoSave()
        {
            navigator.Hide( this );
            var commentsChanged = SaveComments();
            var addressChanged = SaveAddress();
            if( commentsChanged | addressChanged ) { patientService.SavePatient( Context.Patient, SavePatientCallback ); }
            CreateDeliveryRequest();
        }

        private void SaveDeliveryRequestCallback( IResult<bool> result )
        {
            if( result.Successful ) { navigator.Close( this ); }
            else { navigator.Show( this ); }
        }

        /// <summary>
        /// Shipment takes precedence over Lar; with neither checked the method is Collect.
        /// </summary>
        private CodedString GetDeliveryMethod()
        {
            CodedString methodOfDelivery;
            if( IsCheckedShipment ) { methodOfDelivery = CodingSystems.MethodOfDelivery.Shipment; }
            else if( IsCheckedLar ) { methodOfDelivery = CodingSystems.MethodOfDelivery.MedicallyAssistedRehabilitation; }
            else { methodOfDelivery = CodingSystems.MethodOfDelivery.Collect; }

            return methodOfDelivery;
        }

        /// <summary>
        /// Order of precedence: a global location uses the selected shipment location without a
        /// type; the sentinel uses the typed fields tagged
        /// CodingSystems.AddressType.Midlertidigadresse; without shipment the patient's main
        /// address is used; otherwise the chosen stored address. The sentinel test comes before the
        /// shipment test, so a selected sentinel is used even when shipment is off.
        /// </summary>
        private Felleskomponent.V1.Address GetAddress()
        {
            Felleskomponent.V1.Address fellesAddress;

            if( IsCheckedGlobalLocation )
            {
                fellesAddress = new Felleskomponent.V1.Address
                {
                    City = SelectedShipmentLocation.City,
                    PostalCode = SelectedShipmentLocation.PostCode,
                    StreetAdr = SelectedShipmentLocation.Address
                };
            }
            else if( SelectedAddressType == newAddress )
            {
                fellesAddress = new Felleskomponent.V1.Address
                {
                    City = SelectedCity,
                    PostalCode = SelectedPostalCode,
                    StreetAdr = SelectedAddress,
                    Type = (Stds.CS)CodingSystems.AddressType.Midlertidigadresse
                };
            }
            else if( !IsCheckedShipment )
            {
                fellesAddress = new Felleskomponent.V1.Address
                {
                    City = Context.Patient.Patient.Address.City,
                    PostalCode = Context.Patient.Patient.Address.PostalCode,
                    StreetAdr = Context.Patient.Patient.Address.StreetAdr,
                    Type = (Stds.CS)Context.Patient.Patient.Address.Type
                };
            }
            else
            {
                fellesAddress = new Felleskomponent.V1.Address
                {
                    City = SelectedAddressType.City,
                    PostalCode = SelectedAddressType.PostalCode,
                    StreetAdr = SelectedAddressType.StreetAdr,
                    Type = (Stds.CS)SelectedAddressType.Type
                };
            }

            return fellesAddress;
        }

        /// <summary>
        /// Returns whether Context.Patient changed. A global location stores its Id and reports a
        /// change every time; a personal choice clears that Id, may remember a newly typed address,
        /// and updates the last-used address for shipments.
        /// </summary>
        private bool SaveAddress()
        {
            var dirty = false;

            if( IsCheckedGlobalLocation )
            {
                Context.Patient.ShipmentLocationId = SelectedShipmentLocation.Id;
                return true;
            }
            Context.Patient.ShipmentLocationId = null;
            // A new address is remembered only when the checkbox is set and no equal entry is
            // already in AddressTypeList.
            if( SelectedAddressType == newAddress && IsCheckedRememberNewAddress )
            {
                var address = new Address
                {
                    City = SelectedCity,
                    PostalCode = SelectedPostalCode,
                    StreetAdr = SelectedAddress,
                    Type = CodingSystems.AddressType.Midlertidigadresse
                };

                if( !AddressTypeList.Any( addressType => CompareAddresses( address, addressType ) ) )
                {
                    Context.Patient.PatientAddress.Add( address );
                    dirty = true;
                }
            }
            // Recomputed through GetAddress so the last-used address matches what the request
            // sends; it is replaced only for shipments and only when it differs.
            var fellesAddress = GetAddress();
            if( IsCheckedShipment && !CompareAddresses( fellesAddress, Context.Patient.DeliveryRequestLastUsedAddress ) )
            {
                Context.Patient.DeliveryRequestLastUsedAddress = new Address
                {
                    City = fellesAddress.City,
                    PostalCode = fellesAddress.PostalCode,
                    StreetAdr = fellesAddress.StreetAdr,
                    Type = (FM.Common.DataModel.MsgHead.V2006_05_24.CS)fellesAddress.Type
                };

                dirty = true;
            }
            return dirty;
        }

        /// <summary>
        /// Blank free text means no change and returns false. Otherwise the chosen comment, or the
        /// typed text when none is chosen, goes first in a new list with Default taken from the
        /// checkbox; the other comments follow, and when the checkbox is set their Default flags
        /// are cleared. Example: A (default) and B, with B selected and the checkbox set, gives [B
        /// default, A not default].
        /// </summary>
        private bool SaveComments()
        {
            if( string.IsNullOrWhiteSpace( SelectedCommentText ) )
                return false;
            var defaultComment = new DeliveryRequestComment
            {
                Comment = SelectedComment == null ? SelectedCommentText : SelectedComment.Comment,
                Default = IsCheckedStandardNoticeForSelectedPatient
            };

            var commentList = new List<DeliveryRequestComment> { defaultComment };
            commentList.AddRange( CommentList.Where( x => x != SelectedComment ).Select(
                x => new DeliveryRequestComment { Comment = x.Comment, Default = !IsCheckedStandardNoticeForSelectedPatient && x.Default } ) );

            Context.Patient.DeliveryRequestComment = commentList;
            return true;
        }

        /// <summary>
        /// On success the saved patient returned by the service replaces the context's patient.
        /// </summary>
        private void SavePatientCallback( IResult<PatientItem> result )
        {
            if( result.Successful ) { Context.Patient = result.Value; }
        }

        /// <summary>
        /// The added entry has no Id, so the selection callback makes it editable.
        /// </summary>
        public void CreateShipmentLocation()
        {
            // Appended after the stored entries and selected at once, which clears the fields for
            // typing.
            var newItem = new ShipmentLocation();
            ShipmentLocations.Add( newItem );
            SelectedShipmentLocation = newItem;
        }

        /// <summary>
        /// Only stored entries can be deleted. After the service confirms, selection moves to index
        /// 1 when a stored entry remains, else to the sentinel.
        /// </summary>
        public void DeleteShipmentLocation()
        {
            if( SelectedShipmentLocation != null && SelectedShipmentLocation.Id.HasValue )
            {
                shipmentLocationService.Delete( SelectedShipmentLocation.Id.Value, ( result =>
                {
                    if( result.Successful )
                    {
                        ShipmentLocations.Remove( SelectedShipmentLocation );
                        SelectedShipmentLocation = ShipmentLocations.Count >= 2 ? ShipmentLocations[ 1 ] : ShipmentLocations.FirstOrDefault();
                    }
                } ) );
            }
        }

        #endregion

        #region Bindable methods

        /// <summary>
        /// Returns to favourites mode and reloads the patient's agents. SearchText is cleared after
        /// the flag is set, and empty text does not re-enter search mode through the SearchText
        /// callback.
        /// </summary>
        public void ShowFavoriteAgents()
        {
            ShowFavoriteAgentsChecked = true;
            DispensingAgentList.Clear();
            SearchText = string.Empty;
            ItemsDataProgressState = DataProgressState.Loading;
            addressRegisterService.GetDeliveryAgentsForPatient( Context.Patient.Id, ShouldExcludeBandagistsInSearch, GetDeliveryAgentsForPatientCallback );
        }

        /// <summary>
        /// Entering search mode drops the favourites list so only search results show; the
        /// null-conditional covers a list that has not been loaded yet.
        /// </summary>
        public void InitSearchMode()
        {
            IsSearchingAgents = true;
            DispensingAgentList?.Clear();
        }

        /// <summary>
        /// Clears the busy flag set by Initialize. Local cached agents still marked Updating are
        /// sent for revalidation, and the call goes out even with an empty list; the answer arrives
        /// in ValidateItemsCallback.
        /// </summary>
        private void GetDeliveryAgentsForPatientCallback( IResult<IList<IDeliveryAgent>> result )
        {
            IsViewBusy = false;
            if( result.Successful && result.Value != null )
            {
                var deliveryAgents = result.Value;
                var list = deliveryAgents.Select( agent => new DeliveryAgentModel( agent ) ).ToList();
                DispensingAgentList = new ObservableCollection<DeliveryAgentModel>( list );

                var itemsToValidate = list.Where( deliveryAgent => deliveryAgent.DeliveryAgent is IArItemLocal
                                                                   && ( deliveryAgent.Validity == ArItemValidity.Updating ) )
                    .Select( deliveryAgent => deliveryAgent.DeliveryAgent as IArItemLocal );

                TempItemsDataProgressState = DispensingAgentList.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
                addressRegisterService.ValidateArItems( itemsToValidate.ToList(), ValidateItemsCallback );
            }
            else { TempItemsDataProgressState = DataProgressState.LoadingFailed; }

            if( SelectedIndex == 1 ) { ItemsDataProgressState = TempItemsDataProgressState; }
        }

        /// <summary>
        /// Matches each revalidated item by Id among the local entries. A match is removed when it
        /// is a bandagist and bandagists are excluded; otherwise it gets the fresh item, which
        /// refreshes every derived property of that row.
        /// </summary>
        private void ValidateItemsCallback( IResult<IList<IArItemLocal>> result )
        {
            if( result.Successful )
            {
                foreach( var item in result.Value )
                {
                    var listItem = DispensingAgentList.Where( deliveryAgent => deliveryAgent.DeliveryAgent is IArItemLocal
                                                                               && ( deliveryAgent.DeliveryAgent as IArItemLocal ).Id == item.Id )
                        .FirstOrDefault();

                    if( listItem?.DeliveryAgent is IArItemLocal )
                    {
                        var deliveryAgent = item as IDeliveryAgentLocal;
                        if( ShouldExcludeBandagistsInSearch && deliveryAgent != null && deliveryAgent.IsBandagist ) { DispensingAgentList.Remove( listItem ); }
                        else { listItem.DeliveryAgent = item; }
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property and the ones below store their field and raise PropertyChanged on every
        /// set, even when the value is unchanged.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged( "Title" );
            }
        }

        public bool IsCheckedShipment
        {
            get { return ischeckedshipment; }
            set
            {
                ischeckedshipment = value;
                RaisePropertyChanged( "IsCheckedShipment" );
            }
        }

        public bool IsCheckedLar
        {
            get { return ischeckedlar; }
            set
            {
                ischeckedlar = value;
                RaisePropertyChanged( "IsCheckedLar" );
            }
        }

        public bool IsCheckedDelivery
        {
            get { return ischeckeddelivery; }
            set
            {
                ischeckeddelivery = value;
                RaisePropertyChanged( "IsCheckedDelivery" );
            }
        }

        public bool IsCheckedDispensingAgentConditionsAreFulfilled
        {
            get { return ischeckeddispensingagentconditionsarefulfilled; }
            set
            {
                ischeckeddispensingagentconditionsarefulfilled = value;
                RaisePropertyChanged( "IsCheckedDispensingAgentConditionsAreFulfilled" );
            }
        }

        public bool IsCheckedStandardNoticeForSelectedPatient
        {
            get { return ischeckedstandardnoticeforselectedpatient; }
            set
            {
                ischeckedstandardnoticeforselectedpatient = value;
                RaisePropertyChanged( "IsCheckedStandardNoticeForSelectedPatient" );
            }
        }

        public bool ShowFavoriteAgentsChecked
        {
            get { return showfavoriteagentschecked; }
            set
            {
                showfavoriteagentschecked = value;
                RaisePropertyChanged( "ShowFavoriteAgentsChecked" );
            }
        }

        public bool IsSearchingAgents
        {
            get { return issearchingagents; }
            set
            {
                issearchingagents = value;
                RaisePropertyChanged( "IsSearchingAgents" );
            }
        }

        public bool ShouldExcludeBandagistsInSearch
        {
            get { return shouldexcludebandagistsinsearch; }
            set
            {
                shouldexcludebandagistsinsearch = value;
                RaisePropertyChanged( "ShouldExcludeBandagistsInSearch" );
            }
        }

        public Visibility IsVisibleBack
        {
            get { return isvisibleback; }
            set
            {
                isvisibleback = value;
                RaisePropertyChanged( "IsVisibleBack" );
            }
        }

        public Visibility IsVisibleContinue
        {
            get { return isvisiblecontinue; }
            set
            {
                isvisiblecontinue = value;
                RaisePropertyChanged( "IsVisibleContinue" );
            }
        }

        public Visibility IsVisibleSave
        {
            get { return isvisiblesave; }
            set
            {
                isvisiblesave = value;
                RaisePropertyChanged( "IsVisibleSave" );
            }
        }

        public Visibility TypeVisibility
        {
            get { return typevisibility; }
            set
            {
                typevisibility = value;
                RaisePropertyChanged( "TypeVisibility" );
            }
        }

        public Visibility DispensingAgentVisibility
        {
            get { return dispensingagentvisibility; }
            set
            {
                dispensingagentvisibility = value;
                RaisePropertyChanged( "DispensingAgentVisibility" );
            }
        }

        public Visibility AddressVisibility
        {
            get { return addressvisibility; }
            set
            {
                addressvisibility = value;
                RaisePropertyChanged( "AddressVisibility" );
            }
        }

        public Visibility IsVisibleDispensingAgentConditions
        {
            get { return isvisibledispensingagentconditions; }
            set
            {
                isvisibledispensingagentconditions = value;
                RaisePropertyChanged( "IsVisibleDispensingAgentConditions" );
            }
        }

        public Visibility GlobalLocationVisibility
        {
            get { return globallocationvisibility; }
            set
            {
                globallocationvisibility = value;
                RaisePropertyChanged( "GlobalLocationVisibility" );
            }
        }

        public Visibility PersonalLocationVisibility
        {
            get { return personallocationvisibility; }
            set
            {
                personallocationvisibility = value;
                RaisePropertyChanged( "PersonalLocationVisibility" );
            }
        }

        public string SearchText
        {
            get { return searchtext; }
            set
            {
                searchtext = value;
                RaisePropertyChanged( "SearchText" );
            }
        }

        public ObservableCollection<DeliveryAgentModel> DispensingAgentList
        {
            get { return dispensingagentlist; }
            set
            {
                dispensingagentlist = value;
                RaisePropertyChanged( "DispensingAgentList" );
            }
        }

        /// <summary>
        /// Index 0 holds the sentinel newShipmentLocation and the stored entries follow; it stays
        /// null until the load callback succeeds.
        /// </summary>
        public ObservableCollection<ShipmentLocation> ShipmentLocations
        {
            get { return shipmentlocations; }
            set
            {
                shipmentlocations = value;
                RaisePropertyChanged( "ShipmentLocations" );
            }
        }

        public ShipmentLocation SelectedShipmentLocation
        {
            get { return selectedshipmentlocation; }
            set
            {
                selectedshipmentlocation = value;
                RaisePropertyChanged( "SelectedShipmentLocation" );
            }
        }

        public DeliveryAgentModel SelectedDispensingAgent
        {
            get { return selecteddispensingagent; }
            set
            {
                selecteddispensingagent = value;
                RaisePropertyChanged( "SelectedDispensingAgent" );
            }
        }

        public string ReceiverOrContactPerson
        {
            get { return receiverorcontactperson; }
            set
            {
                receiverorcontactperson = value;
                RaisePropertyChanged( "ReceiverOrContactPerson" );
            }
        }

        public Address SelectedAddressType
        {
            get { return selectedaddresstype; }
            set
            {
                selectedaddresstype = value;
                RaisePropertyChanged( "SelectedAddressType" );
            }
        }

        public IList<Address> AddressTypeList
        {
            get { return addresstypelist; }
            set
            {
                addresstypelist = value;
                RaisePropertyChanged( "AddressTypeList" );
            }
        }

        public string SelectedAddress
        {
            get { return selectedaddress; }
            set
            {
                selectedaddress = value;
                RaisePropertyChanged( "SelectedAddress" );
            }
        }

        public string SelectedPostalCode
        {
            get { return selectedpostalcode; }
            set
            {
                selectedpostalcode = value;
                RaisePropertyChanged( "SelectedPostalCode" );
            }
        }

        public string SelectedCity
        {
            get { return selectedcity; }
            set
            {
                selectedcity = value;
                RaisePropertyChanged( "SelectedCity" );
            }
        }

        public string SelectedGlobalAddress
        {
            get { return selectedglobaladdress; }
            set
            {
                selectedglobaladdress = value;
                RaisePropertyChanged( "SelectedGlobalAddress" );
            }
        }

        public string SelectedGlobalCity
        {
            get { return selectedglobalcity; }
            set
            {
                selectedglobalcity = value;
                RaisePropertyChanged( "SelectedGlobalCity" );
            }
        }

        public string SelectedGlobalPostCode
        {
            get { return selectedglobalpostcode; }
            set
            {
                selectedglobalpostcode = value;
                RaisePropertyChanged( "SelectedGlobalPostCode" );
            }
        }

        public string SelectedGlobalName
        {
            get { return selectedglobalname; }
            set
            {
                selectedglobalname = value;
                RaisePropertyChanged( "SelectedGlobalName" );
            }
        }

        public bool IsCheckedRememberNewAddress
        {
            get { return ischeckedremembernewaddress; }
            set
            {
                ischeckedremembernewaddress = value;
                RaisePropertyChanged( "IsCheckedRememberNewAddress" );
            }
        }

        public Visibility IsVisibleRememberNewAddress
        {
            get { return isvisibleremembernewaddress; }
            set
            {
                isvisibleremembernewaddress = value;
                RaisePropertyChanged( "IsVisibleRememberNewAddress" );
            }
        }

        public DeliveryRequestComment SelectedComment
        {
            get { return selectedcomment; }
            set
            {
                selectedcomment = value;
                RaisePropertyChanged( "SelectedComment" );
            }
        }

        public ObservableCollection<DeliveryRequestComment> CommentList
        {
            get { return commentlist; }
            set
            {
                commentlist = value;
                RaisePropertyChanged( "CommentList" );
            }
        }

        public bool IsReadOnlyPersonalAddress
        {
            get { return isreadonlypersonaladdress; }
            set
            {
                isreadonlypersonaladdress = value;
                RaisePropertyChanged( "IsReadOnlyPersonalAddress" );
            }
        }

        /// <summary>
        /// True when the selected shipment location has an Id; it also switches off the global
        /// field rules and enables delete.
        /// </summary>
        public bool IsReadOnlyGlobalAddress
        {
            get { return isreadonlyglobaladdress; }
            set
            {
                isreadonlyglobaladdress = value;
                RaisePropertyChanged( "IsReadOnlyGlobalAddress" );
            }
        }

        public bool CanSearchForDispensingAgent
        {
            get { return cansearchfordispensingagent; }
            set
            {
                cansearchfordispensingagent = value;
                RaisePropertyChanged( "CanSearchForDispensingAgent" );
            }
        }

        /// <summary>
        /// Current wizard step: 0 method, 1 agent, 2 address; the agent callbacks push list state
        /// to the view only when it is 1.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedindex; }
            set
            {
                selectedindex = value;
                RaisePropertyChanged( "SelectedIndex" );
            }
        }

        public string SelectedCommentText
        {
            get { return selectedcommenttext; }
            set
            {
                selectedcommenttext = value;
                RaisePropertyChanged( "SelectedCommentText" );
            }
        }

        public bool CanSave
        {
            get { return cansave; }
            set
            {
                cansave = value;
                RaisePropertyChanged( "CanSave" );
            }
        }

        public DataProgressState ItemsDataProgressState
        {
            get { return itemsdataprogressstate; }
            set
            {
                itemsdataprogressstate = value;
                RaisePropertyChanged( "ItemsDataProgressState" );
            }
        }

        /// <summary>
        /// Holds the agent list state while step 1 is hidden.
        /// </summary>
        public DataProgressState TempItemsDataProgressState
        {
            get { return tempitemsdataprogressstate; }
            set
            {
                tempitemsdataprogressstate = value;
                RaisePropertyChanged( "TempItemsDataProgressState" );
            }
        }

        public bool IsCheckedPersonalLocation
        {
            get { return ischeckedpersonallocation; }
            set
            {
                ischeckedpersonallocation = value;
                RaisePropertyChanged( "IsCheckedPersonalLocation" );
            }
        }

        public bool IsCheckedGlobalLocation
        {
            get { return ischeckedgloballocation; }
            set
            {
                ischeckedgloballocation = value;
                RaisePropertyChanged( "IsCheckedGlobalLocation" );
            }
        }

        public bool CanDeleteShipmentLocation
        {
            get { return candeleteshipmentlocation; }
            set
            {
                candeleteshipmentlocation = value;
                RaisePropertyChanged( "CanDeleteShipmentLocation" );
            }
        }

        #endregion

        #region Fields04

        private string title;
        private bool ischeckedshipment;
        private bool ischeckedlar;
        private bool ischeckeddelivery;
        private bool ischeckeddispensingagentconditionsarefulfilled;
        private bool ischeckedstandardnoticeforselectedpatient;
        private bool showfavoriteagentschecked;
        private bool issearchingagents;
        private bool shouldexcludebandagistsinsearch;
        private Visibility isvisibleback;
        private Visibility isvisiblecontinue;
        private Visibility isvisiblesave;
        private Visibility typevisibility;
        private Visibility dispensingagentvisibility;
        private Visibility addressvisibility;
        private Visibility isvisibledispensingagentconditions;
        private Visibility globallocationvisibility;
        private Visibility personallocationvisibility;
        private string searchtext;
        private ObservableCollection<DeliveryAgentModel> dispensingagentlist;
        private ObservableCollection<ShipmentLocation> shipmentlocations;
        private ShipmentLocation selectedshipmentlocation;
        private DeliveryAgentModel selecteddispensingagent;
        private string receiverorcontactperson;
        private Address selectedaddresstype;
        private IList<Address> addresstypelist;
        private string selectedaddress;
        private string selectedpostalcode;
        private string selectedcity;
        private string selectedglobaladdress;
        private string selectedglobalcity;
        private string selectedglobalpostcode;
        private string selectedglobalname;
        private bool ischeckedremembernewaddress;
        private Visibility isvisibleremembernewaddress;
        private DeliveryRequestComment selectedcomment;
        private ObservableCollection<DeliveryRequestComment> commentlist;
        private bool isreadonlypersonaladdress;
        private bool isreadonlyglobaladdress;
        private bool cansearchfordispensingagent;
        private int selectedindex;
        private string selectedcommenttext;
        private bool cansave;
        private DataProgressState itemsdataprogressstate;
        private DataProgressState tempitemsdataprogressstate;
        private bool ischeckedpersonallocation;
        private bool ischeckedgloballocation;
        private bool candeleteshipmentlocation;

        #endregion

        /// <summary>
        /// Invoked with the new step index whenever the SelectedIndex callback runs, if a handler
        /// is attached.
        /// </summary>
        public Action<int> FocusUpdated;

        /// <summary>
        /// Bindable wrapper around an IArItem. Its properties forward to the wrapped item, so
        /// swapping the item in ValidateItemsCallback updates a row in place without replacing it
        /// in the list.
        /// </summary>
        public class DeliveryAgentModel : ViewModelBase<DeliveryAgentModel>, IArItem
        {
            #region Constructors

            public DeliveryAgentModel( IArItem deliveryAgent )
            {
                DeliveryAgent = deliveryAgent;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Setting a new item raises change notifications for the derived properties so
            /// bindings read them again.
            /// </summary>
            public IArItem DeliveryAgent
            {
                get => deliveryAgent;
                set
                {
                    deliveryAgent = value;
                    RaisePropertyChanged( x => x.DeliveryAgent );
                    RaisePropertyChanged( x => x.Name );
                    RaisePropertyChanged( x => x.ParentName );
                    RaisePropertyChanged( x => x.DisplayName );
                    RaisePropertyChanged( x => x.AddressInformation );
                    RaisePropertyChanged( x => x.HerId );
                    RaisePropertyChanged( x => x.Validity );
                    RaisePropertyChanged( x => x.QueryTime );
                    RaisePropertyChanged( x => x.Active );
                    RaisePropertyChanged( x => x.IsValid );
                    RaisePropertyChanged( x => x.IsUpdating );
                    RaisePropertyChanged( x => x.IsInvalid );
                }
            }

            /// <summary>
            /// The forwarding getters read the current wrapped item, so they change whenever
            /// DeliveryAgent is replaced.
            /// </summary>
            public string Name => deliveryAgent.Name;

            public string ParentName => deliveryAgent.ParentName;

            public string DisplayName => deliveryAgent.DisplayName;

            public string AddressInformation => deliveryAgent.AddressInformation;

            public string HerId => deliveryAgent.HerId;

            // ReSharper disable once MemberCanBePrivate.Global
            public bool Active => deliveryAgent.Active;

            public ArItemValidity Validity => deliveryAgent.Validity;

            public DateTime QueryTime => deliveryAgent.QueryTime;

            public ArItem.ItemType Type => deliveryAgent.Type;

            /// <summary>
            /// These three flags are derived from Validity, so they follow the wrapped item's
            /// validity.
            /// </summary>
            public bool IsValid => Validity == ArItemValidity.Valid;

            public bool IsUpdating => Validity == ArItemValidity.Updating;

            public bool IsInvalid => Validity == ArItemValidity.Invalid;

            public ArItem.SearchItemSource Source => deliveryAgent.Source;

            public List<FM.Common.ClientServerApi.ArItemElectronicAddress> ElectronicAddresses => deliveryAgent.ElectronicAddresses;

            public List<FM.Common.ClientServerApi.ArItemAddress> Addresses => deliveryAgent.Addresses;

            public CodedString Municipality => deliveryAgent.Municipality;

            #endregion

            #region Fields

            private IArItem deliveryAgent;

            #endregion
        }
    }
}
