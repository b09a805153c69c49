/*
 * Wraps one CaveInfo record as a list row, turning its fields into display strings, visibilities
 * and flags. Missing coded values show as "-", and missing comments collapse their areas. History
 * holds earlier versions as child rows, or null when there are none. The edit and delete commands
 * pass this row's CaveInfo back to the actions supplied to the constructor, and the constructor
 * sets up all state.
 */
using FM.Common.DataModel;
namespace FM.Client.ViewModel.HelperClasses.S25
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using FM.Common.DataModel;
    using Framework;
    using FM.Common.Framework.I18N;
    using I18NProperties = FM.Client.ViewModel.I18NProperties;

    public class CaveListItem : ViewModelBase<CaveListItem>
    {
        /// <summary>
        /// Four spaces put in front of each Details line when the record has no ATC.
        /// </summary>
        private const string Indent = "    ";

        private readonly Action<CaveInfo> editCommand;
        private readonly Action<CaveInfo> deleteCommand;

        /// <summary>
        /// Translation wrapper.
        /// </summary>
        public I18NProperties I18N { get; private set; }

        /// <summary>
        /// Caveinfo bound to listitem
        /// </summary>
        public CaveInfo CaveInfo { get; private set; }

        /// <summary>
        /// Gets the caveinfo header
        /// </summary>
        public string Header
        {
            get
            {
                // Defaults to the ATC label. The active-substance check runs first, so it wins
                // over a brand name when both ids are set.
                var header = I18N.S25CaveBoxAtc;
                if (IsVirkestoff)
                {
                    header = I18N.S25CaveBoxVirkestoff;
                }
                else if (IsMerkevare)
                {
                    // A brand-name reaction caused by an inactive substance gets the
                    // excipient/additive label instead of the brand-name label.
                    header = CaveInfo.InactiveSubstanceReaction ? I18N.S25CaveBoxExcipientAdditive : I18N.S25CaveBoxMerkevare;
                }

                // Inactive takes precedence over disproved: a record that is both gets only the
                // inactive prefix, e.g. the inactive label, a space, then the header.
                return !IsActive ? I18N.S25CaveBoxInactive + " " + header : IsDisproved ? I18N.S25CaveBoxDisproved + " " + header : header;
            }
        }

        /// <summary>
        /// Gets caveinfo name
        /// </summary>
        public string Name
        {
            get
            {
                var name = string.Empty;
                // Falls back from the record's own name to the ATC display name, and then to an
                // empty string.
                if (!string.IsNullOrWhiteSpace(CaveInfo.Name))
                {
                    name = CaveInfo.Name;
                }
                else if (CaveInfo.ATC != null)
                {
                    name = CaveInfo.ATC.DN;
                }

                return name;
            }
        }

        /// <summary>
        /// Gets caveinfo ATC, if existing
        /// </summary>
        public string Atc
        {
            get
            {
                var atc = string.Empty;
                // When an ATC is present only its code is shown. Otherwise the brand-name ATC
                // shows as "code - name", and with neither the result is empty.
                if (CaveInfo.ATC != null)
                {
                    atc = CaveInfo.ATC.V;
                }
                else if (CaveInfo.BrandNameAtc != null)
                {
                    atc = CaveInfo.BrandNameAtc.V + " - " + CaveInfo.BrandNameAtc.DN;
                }

                return atc;
            }
        }

        /// <summary>
        /// Gets if unknown ATC
        /// </summary>
        public bool UnknownAtc
        {
            get { return CaveInfo.UnknownAtcCode; }
        }

        /// <summary>
        /// Gets details
        /// </summary>
        public IEnumerable<string> Details
        {
            get
            {
                // When an ATC is present, Details is replaced by a single line: the ATC display
                // name, or the unknown-ATC text when that name is blank.
                if (CaveInfo.ATC != null)
                {
                    string dn = string.IsNullOrWhiteSpace(CaveInfo.ATC.DN) ? I18NProperties.Instance.WarningsUnknownAtc : CaveInfo.ATC.DN;
                    return new List<string> { dn };
                }

                // Each entry gets the four-space Indent.
                return CaveInfo.Details.Select(x => Indent + x);
            }
        }

        /// <summary>
        /// Gets comment if any, else: string.Empty
        /// </summary>
        public string Comment
        {
            get
            {
                return CaveInfo.Description;
            }
        }

        /// <summary>
        /// Gets visibility of comment
        /// </summary>
        public Visibility CommentVisibility
        {
            get
            {
                // Null and empty descriptions both collapse the comment area.
                var visibility = string.IsNullOrEmpty(CaveInfo.Description) ? Visibility.Collapsed : Visibility.Visible;
                return visibility;
            }
        }

        /// <summary>
        /// Gets comment if any, else: string.Empty
        /// </summary>
        public string DisprovedComment
        {
            get
            {
                return CaveInfo.DisprovedComment;
            }
        }

        /// <summary>
        /// Gets visibility of comment
        /// </summary>
        public Visibility DisprovedVisibility
        {
            get
            {
                // Shown only when the record is disproved and also has a non-empty disproved
                // comment.
                var visibility = string.IsNullOrEmpty(CaveInfo.DisprovedComment) || !CaveInfo.Disproved
                    ? Visibility.Collapsed
                    : Visibility.Visible;
                return visibility;
            }
        }

        /// <summary>
        /// Gets registration date as a short date string.
        /// </summary>
        public string RegistrationString
        {
            get { return CaveInfo.RegistrationDate.ToShortDateString(); }
        }

        /// <summary>
        /// Gets value indicating whether caveinfo is active
        /// </summary>
        public bool IsActive
        {
            get { return CaveInfo.IsActive; }
        }

        /// <summary>
        /// Gets the witness of the reaction
        /// </summary>
        public string Kilde
        {
            get { return CaveInfo.Kilde != null ? CaveInfo.Kilde.DN : "-"; }
        }

        /// <summary>
        /// Gets a description of the reaction 
        /// </summary>
        public string Reaksjon
        {
            get { return CaveInfo.Reaksjon != null ? CaveInfo.Reaksjon.DN : "-"; }
        }

        /// <summary>
        /// Gets the signature
        /// </summary>
        public string Signature
        {
            get
            {
                // The organization is added after a comma only when it is non-empty, e.g.
                // "signature, organization".
                return string.IsNullOrEmpty(CaveInfo.SignerOrganization)
                    ? CaveInfo.Signature
                    : string.Format("{0}, {1}", CaveInfo.Signature, CaveInfo.SignerOrganization);
            }
        }

        /// <summary>
        /// Gets name of user who registered the Cave
        /// </summary>
        public string RegisteredBy
        {
            get { return CaveInfo.RegisteredBy == null ? null : CaveInfo.RegisteredBy.FullName; }
        }

        /// <summary>
        /// Gets name of user who last updated the Cave and the update date. If none: Date of update.
        /// </summary>
        public string LastUpdated
        {
            get
            {
                // Without an updater only the date is shown, otherwise "full name, date".
                return CaveInfo.UpdatedBy == null
                    ? CaveInfo.UpdatedTimestamp.ToShortDateString()
                    : string.Format("{0}, {1}", CaveInfo.UpdatedBy.FullName, CaveInfo.UpdatedTimestamp.ToShortDateString());
            }
        }

        /// <summary>
        /// Gets name of user who deactivated the Cave (or null if not deactivated).
        /// </summary>
        public string DeactivatedBy
        {
            get { return CaveInfo.DeactivatedBy; }
        }

        /// <summary>
        /// Gets a value indicating whether this list item is for a CaveInfo relating to a Merkevare.
        /// </summary>
        public bool IsMerkevare
        {
            get { return CaveInfo.BrandNameId != null; }
        }

        public bool IsVirkestoff
        {
            get { return CaveInfo.ActiveSubstanceId != null; }
        }

        public bool IsAtc
        {
            get { return CaveInfo.ATC != null; }
        }

        public IEnumerable<CaveListItem> History { get; private set; }


        public bool IsDisproved => CaveInfo.Disproved ;

        /// <summary>
        /// True for rows that are inactive or disproved, matching the prefixes Header uses.
        /// </summary>
        public bool IsShownGrayed
        {
            get { return !IsActive || IsDisproved; }
        }

        public string Seriousness
        {
            get
            {
                return CaveInfo.Seriousness != null ? CaveInfo.Seriousness.DN : "-";
            }
        }

        public string Likelihood
        {
            get
            {
                return CaveInfo.Likelihood != null ? CaveInfo.Likelihood.DN : "-";
            }
        }

        public string FirstDiscovered
        {
            get
            {
                // Both the code and its matching value must be present, so an age code without an
                // age falls back to the unknown text.
                var firstDiscovered = I18N.C09FirstDiscoveredUnknown;

                if (CaveInfo.FirstDiscoveredCode == CaveFirstDiscoveredCode.AgeOfPatient && CaveInfo.FirstDiscoveredAge.HasValue)
                {
                    firstDiscovered = I18N.S25FirstDiscoveredAge(CaveInfo.FirstDiscoveredAge.Value);
                }
                else if (CaveInfo.FirstDiscoveredCode == CaveFirstDiscoveredCode.Date && CaveInfo.FirstDiscoveredDate.HasValue)
                {
                    firstDiscovered = I18N.S25FirstDiscoveredDate(CaveInfo.FirstDiscoveredDate.Value.ToShortDateString());
                }
                else if (CaveInfo.FirstDiscoveredCode == CaveFirstDiscoveredCode.NotSpecified)
                {
                    firstDiscovered = I18N.C09NotSpecified;
                }

                return firstDiscovered;
            }
        }

        /// <summary>
        /// Hidden, not Collapsed, when deleting is not allowed, so the button keeps its layout
        /// space.
        /// </summary>
        public Visibility DeleteVisibility { get; private set; }

        public ICommand EditCommand
        {
            // The action runs only when the command executes. If the constructor was given a null
            // action, executing throws.
            get { return Command.Is(() => editCommand.Invoke(CaveInfo)); }
        }

        public ICommand DeleteCommand
        {
            get { return Command.Is(() => deleteCommand.Invoke(CaveInfo)); }
        }

        public CaveListItem(CaveInfo caveInfo, IList<CaveListItem> historyList, I18NProperties i18N, bool canDeleteCave, Action<CaveInfo> editCommand, Action<CaveInfo> deleteCommand)
        {
            if (caveInfo == null)
            {
                throw new ArgumentNullException("caveInfo");
            }

            CaveInfo = caveInfo;
            // Null and empty history lists both become null, so the view needs only one check to
            // hide the history.
            History = historyList != null && historyList.Any() ? historyList : null;
            I18N = i18N;
            DeleteVisibility = canDeleteCave ? Visibility.Visible : Visibility.Hidden;
            this.deleteCommand = deleteCommand;
            this.editCommand = editCommand;
        }
    }
}
