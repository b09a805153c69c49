/*
 * Wraps a coded value as a selectable reason, with DN as its Name and OT as its Description, which
 * ToString also returns. The static property builds a new collection of six reasons from one
 * coding system on every read. GetMatching searches a fresh copy of that collection for the reason
 * whose code equals the argument.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;

namespace FM.Client.ViewModel
{
    public class ReasonType
    {
        public CodedValue CodeValue { get; private set; }

        public String Name
        {
            get
            {
                return this.CodeValue.DN;
            }
        }

        public String Description
        {
            get
            {
                return this.CodeValue.OT;
            }
        }

        public override string ToString()
        {
            return Description;
        }

        public static ObservableCollection<ReasonType> AllowedReasonsWhyDrugCannotBeUsedStatic
        {
            get
            {
                // New wrapper objects are created on every call, so reasons from separate reads
                // are distinct instances, and comparisons have to go through CodeValue.
                return new ObservableCollection<ReasonType>()
                {
                       new ReasonType(CodingSystems.ReasonForPreApprovedDrugCannotBeUsed.L1),
                       new ReasonType(CodingSystems.ReasonForPreApprovedDrugCannotBeUsed.L3),
                       new ReasonType(CodingSystems.ReasonForPreApprovedDrugCannotBeUsed.L5),
                       new ReasonType(CodingSystems.ReasonForPreApprovedDrugCannotBeUsed.L9),
                       new ReasonType(CodingSystems.ReasonForPreApprovedDrugCannotBeUsed.L10),
                       new ReasonType(CodingSystems.ReasonForPreApprovedDrugCannotBeUsed.L11)
                };
            }
        }

        /// <summary>
        /// Private, so reasons can be created only inside this class.
        /// </summary>
        private ReasonType(CodedValue reason)
        {
            CodeValue = reason;
        }

        public static ReasonType GetMatching(CV sarligeGrunner)
        {
            // Returns null when none of the six codes equals the argument under the == comparison
            // between CodedValue and CV.
            return AllowedReasonsWhyDrugCannotBeUsedStatic.FirstOrDefault(x => x.CodeValue == sarligeGrunner);
        }
    }
}
