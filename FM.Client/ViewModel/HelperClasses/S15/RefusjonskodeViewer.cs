/*
 * Wraps one entry for display with its validation state. The entry is either a Refusjonskode with
 * its eligible-use text, or an invalid CV with an error message. The constructor used decides
 * which, and every display property reads from whichever one is set. The Valid setter and
 * AddValidationErrorMessage are the only members that raise PropertyChanged. They keep the bound
 * Valid, ShowAsValid and ToolTip values current. FailedConditions is exposed as a mutable list,
 * and nothing in this class adds to it. It only feeds CanBeMadeValidWithInstituertAv.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.ConditionValidators;
using System.Text;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public class RefusjonskodeViewer : IRefusjonskodeViewer, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The public constructors set either this or invalidRefusjonskode and null the other. Most
        /// properties branch on which one is non-null.
        /// </summary>
        private readonly Refusjonskode refusjonskode;
        private readonly string refusjonsberettigetBruk;
        private bool valid;
        private readonly CV invalidRefusjonskode;
        /// <summary>
        /// A SortedSet stores each error message once and in sorted order. Adding the same text
        /// twice shows it only once in ToolTip.
        /// </summary>
        private readonly SortedSet<string> toolTip = new SortedSet<string>();
        private readonly IList<StructuredConditions?> failedConditions = new List<StructuredConditions?>();

        /// <summary>
        /// These keys are only compared inside RefHjemmelOid, where they choose which coding
        /// system's OID to return.
        /// </summary>
        private string icpcKey = "icpcKey";
        private string icd10Key = "icd10Key";

        #endregion
        #region Constructors

        /// <summary>
        /// Both public constructors chain here, so failedConditions always starts as an empty list.
        /// </summary>
        private RefusjonskodeViewer()
        {
            failedConditions = new List<StructuredConditions?>();
        }

        public RefusjonskodeViewer(Refusjonskode refusjonskode, string refusjonsberettigetBruk) : this()
        {
            this.refusjonskode = refusjonskode;
            this.refusjonsberettigetBruk = refusjonsberettigetBruk;
            invalidRefusjonskode = null;
            valid = true;
        }

        /// <summary>
        /// The instance starts invalid. The message goes into the tooltip set at once, before any
        /// handler can be attached, so no change event is seen for it.
        /// </summary>
        public RefusjonskodeViewer(CV invalidRefusjonCode, string validationErrorMessage) : this()
        {
            refusjonskode = null;
            refusjonsberettigetBruk = string.Empty;
            invalidRefusjonskode = invalidRefusjonCode;
            valid = false;
            AddValidationErrorMessage(validationErrorMessage);
        }
        #endregion
        #region Properties
        public string DisplayName
        {
            get
            {
                string display;
                if (refusjonskode != null)
                {
                    // When Underterm is null, the code's DN is used. For example, V "A1" with
                    // Underterm null and DN "Text" displays "A1 Text".
                    var underterm = refusjonskode.Underterm ?? refusjonskode.Refusjonskode1.DN;
                    display = refusjonskode.Refusjonskode1.V + " " + underterm;
                }
                else
                {
                    // V and a trailing space are only prefixed when V is non-blank, so a blank V
                    // gives just the DN with no leading space.
                    display = string.IsNullOrWhiteSpace(invalidRefusjonskode.V)
                        ? string.Empty
                        : string.Format("{0} ", invalidRefusjonskode.V);
                    display += invalidRefusjonskode.DN;
                }

                return display;
            }
        }

        public IList<string> RefVilkar
        {
            get
            {
                return refusjonskode != null
                    ? refusjonskode.Refusjonsvilkar.Select(x => x.RefVilkar).ToList()
                    : new List<string>();
            }
        }

        public int RefVilkarCount
        {
            // This counts the conditions, giving the same number as RefVilkar.Count without
            // building the list.
            get { return refusjonskode != null ? refusjonskode.Refusjonsvilkar.Select(x => x.RefVilkar).Count() : 0; }
        }

        public DateTime? ForskrivesTilDato
        {
            get { return refusjonskode?.ForskrivesTilDato; }
        }

        public DateTime? UtleveresTilDato
        {
            get { return refusjonskode?.UtleveresTilDato; }
        }

        public CV Refusjonskode
        {
            get { return refusjonskode != null ? refusjonskode.Refusjonskode1 : invalidRefusjonskode; }
        }

        public string RefusjonsberettigetBruk
        {
            get { return refusjonsberettigetBruk; }
        }

        public bool Valid
        {
            get { return valid; }
            set
            {
                // The result is false whenever an invalid CV is held, whatever value is assigned.
                // Events fire even if the value did not change. The tooltip is cleared only when
                // the result is true, so ToolTip then falls back to DisplayName.
                valid = invalidRefusjonskode == null & value;
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Valid"));
                    handler(this, new PropertyChangedEventArgs("ShowAsValid"));
                    if (valid)
                    {
                        toolTip.Clear();
                        handler(this, new PropertyChangedEventArgs("ToolTip"));
                    }
                }
            }
        }

        public bool IsIcd10
        {
            get
            {
                // Refusjonskode returns whichever code is set. S is matched against a fixed OID
                // literal or against the OID that CodingSystemsHelper supplies for the key.
                return Refusjonskode.S != null && (Refusjonskode.S == "2.16.578.1.12.4.1.1.7110" || Refusjonskode.S == RefHjemmelOid(icd10Key));
            }
        }
        public bool IsIcpc
        {
            get
            {
                return Refusjonskode.S != null && (Refusjonskode.S == "2.16.578.1.12.4.1.1.7170" || Refusjonskode.S == RefHjemmelOid(icpcKey));
            }
        }

        public string ToolTip
        {
            get
            {
                // Messages are joined one per line and the trailing newline is trimmed. With no
                // messages, DisplayName is shown instead.
                var sb = new StringBuilder();
                foreach (string t in toolTip)
                    sb.AppendLine(t);
                string res = sb.ToString().TrimEnd();
                return (string.IsNullOrWhiteSpace(res)) ? DisplayName : res;
            }
        }

        public IList<StructuredConditions?> FailedConditions
        {
            get
            {
                return failedConditions;
            }
        }

        public bool CanBeMadeValidWithInstituertAv
        {
            get
            {
                // True only for an instance built from a Refusjonskode whose failed conditions
                // include none of these seven.
                return invalidRefusjonskode == null && (!FailedConditions.Contains(StructuredConditions.SakkyndigRefOk) &&
                                                        !FailedConditions.Contains(StructuredConditions.SakkyndigRekvisisjonOk) &&
                                                        !FailedConditions.Contains(StructuredConditions.SpesialisthelsetjenestenOk) &&
                                                        !FailedConditions.Contains(StructuredConditions.AnnenUtstederHarFalt16Ok) &&
                                                        !FailedConditions.Contains(StructuredConditions.AnnenUtstederHarFalt17Ok) &&
                                                        !FailedConditions.Contains(StructuredConditions.AnnenUtstederHarFalt18Ok) &&
                                                        !FailedConditions.Contains(StructuredConditions.AnnenUtstederHarFalt19Ok));
            }
        }

        public bool ShowAsValid
        {
            // A row also shows as valid while Valid is false, as long as none of its failures are
            // among the conditions checked above.
            get { return Valid || CanBeMadeValidWithInstituertAv; }
        }

        #endregion

        public void AddValidationErrorMessage(string errorMessage)
        {
            // A duplicate message is not stored again, but ToolTip change is still raised.
            toolTip.Add(errorMessage);
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs("ToolTip"));
            }
        }

        /// <summary>
        /// Any key other than the two fields returns the empty string.
        /// </summary>
        private string RefHjemmelOid(string key)
        {
            string retVal = string.Empty;
            if (key == icpcKey)
            {
                retVal = CodingSystemsHelper.GetInstance().IcpcRefhjemmelCodes.Oid;
            }
            else if (key == icd10Key)
            {
                retVal = CodingSystemsHelper.GetInstance().Icd10RefhjemmelCodes.Oid;
            }
            return retVal;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
