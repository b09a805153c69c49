/*
 * Holds a medication card report for display and printing, stored as the only element of an
 * observable Items collection that views bind to. Setting Report also gathers the distinct
 * non-empty reference numbers from the card's three prescription lists into referenceNumbers. In
 * design mode the constructor loads a sample card so the layout shows data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
    public class R07VibReportFenbenorViewModel : ViewModelBase<R07VibReportFenbenorViewModel>, IReportViewModel
    {
        /// <summary>
        /// The list instance never changes, but its contents are replaced each time Report is set.
        /// </summary>
        public readonly IList<string> referenceNumbers = new List<string>();

        public R07VibReportFenbenorViewModel()
        {
            // The sample card is loaded only in the designer; at runtime Report stays null until
            // it is assigned.
            if (IsInDesignMode)
            {
                Report = new MedicationCard
                {
                    DoctorName = "Dr. Ola Eksempel",
                    LocalOrganizationName = "Eksempel legesenter",
                    LocalOrganizationAddress = "Eksempelveien 1\n0001 Eksempelby",
                    DoctorHprId = "000000000",
                    LocalOrganizationTelephone = "+4700000000",
                    PatientName = "Per Prøvesen",
                    PatientDetails = "(010100 00000), Prøvegata 2, 0002 Eksempelby. Tlf +4700000001.",
                    Cave = new List<string> {"J01CE02 Fenoksymetylpenicillin", "Morfin"},
                    Lib = new List<Prescription> {new Prescription {Bruk = "Fast", Name = "Atenol Tab 100mg", ActiveIngredients = "Atenolol"}},
                    Fib = new List<Prescription>(),
                    Nib = new List<Prescription>(),
                    CurrentDate = "30. jul. 2011"
                };
            }
        }

        public MedicationCard Report
        {
            get
            {
                // Returns null when Items is null or empty; a first item that is not a
                // MedicationCard throws InvalidCastException.
                return Items != null && Items.Count > 0 ? (MedicationCard)Items[0] : null;
            }
            set
            {
                // The value and its Lib, Nib and Fib lists must not be null. Union drops duplicate
                // prescriptions, Where skips null or empty references, and Distinct removes
                // repeated strings. For example, Lib refs "A" and "", Nib "A", and Fib "B" give
                // "A", "B".
                var reference =
                    value.Lib.Union(value.Nib).Union(value.Fib).Where(item => !string.IsNullOrEmpty(item.ReferenceNumber)).Select(
                        item => item.ReferenceNumber).Distinct();
                // Clearing first keeps numbers from an earlier card out of the list; the query is
                // only run by the loop below.
                referenceNumbers.Clear();
                foreach (var item in reference)
                {
                    referenceNumbers.Add(item);
                }
                // A new one-item collection replaces Items, so bindings are told about the change
                // once.
                Items = new System.Collections.ObjectModel.ObservableCollection<object> { value };
            }
        }

        private IDocumentPaginatorSource document;
        public IDocumentPaginatorSource Document
        {
            get
            {
                return document;
            }
            set
            {
                document = value;
                RaisePropertyChanged("Document");
            }
        }


        private System.Collections.ObjectModel.ObservableCollection<object> items;
        public System.Collections.ObjectModel.ObservableCollection<object> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
                RaisePropertyChanged("Items");
            }
        }

        private Vector shift;

        public Vector Shift
        {
            get
            {
                return shift;
            }
            set
            {
                shift = value;
                RaisePropertyChanged("Shift");
            }
        }
    }
}
