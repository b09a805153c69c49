/*
 * Shows the Helfo application screen in Lib mode, in Nib mode or for existing applications, and
 * each call returns a bool. Lib mode takes a list of triples, each pairing an ILegemiddel with two
 * nullable Guids. One Nib overload starts from a VibItem, the other from a product group, a name
 * and a coded value.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS16HelfoApplicationPresenter
    {
        // returns false if user cancels the process; otherwise returns true
        bool ShowS16InLibMode(PatientItem patient, List<Tuple<ILegemiddel, Guid?, Guid?>> medicines, CodedValue refusjonshjemmel, IList<LibItemInfo> currentMedications);
        bool ShowS16InNibMode(PatientItem patient, VibItem vibItem);
        bool ShowS16InNibMode(PatientItem patient, CodedValue productGroup, string productName, CodedValue refHjemmel);
        /// <summary>
        /// isDraftHelfoApp is required alongside the list of applications.
        /// </summary>
        bool ShowS16ForExistingApplication(List<HelfoApplication> items, IList<LibItemInfo> currentMedications, bool isDraftHelfoApp);
    }
}
