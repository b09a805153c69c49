/*
 * Holds a selected medication in one of three id slots chosen by LegemiddelType: the constructor
 * puts the id in the matching slot and empty strings in the other two. IsLegemiddel concatenates
 * all three and is false when the result is blank, so a null, empty or whitespace id yields false.
 */
namespace FM.Client.ViewModel.HelperClasses.Common
{
    using System.Diagnostics;

    [DebuggerDisplay("LegemiddelMerkevareId={LegemiddelMerkevareId}, LegemiddelVirkestoffId={LegemiddelVirkestoffId}, LegemiddelpakningVarenummer={LegemiddelpakningVarenummer}")]
    public class SelectedMedication
    {
        public enum LegemiddelType
        {
            LegemiddelMerkevare,
            LegemiddelVirkestoff,
            Legemiddelpakning
        }

        /// <summary>
        /// An enum value outside the three members leaves all three ids empty.
        /// </summary>
        public SelectedMedication(string id, LegemiddelType legemiddelType)
        {
            LegemiddelMerkevareId = legemiddelType == LegemiddelType.LegemiddelMerkevare ? id : string.Empty;
            LegemiddelVirkestoffId = legemiddelType == LegemiddelType.LegemiddelVirkestoff ? id : string.Empty;
            LegemiddelpakningVarenummer = legemiddelType == LegemiddelType.Legemiddelpakning ? id : string.Empty;
        }

        public string LegemiddelMerkevareId { get; private set; }

        public string LegemiddelVirkestoffId { get; private set; }

        public string LegemiddelpakningVarenummer { get; private set; }

        public bool IsLegemiddel => !string.IsNullOrWhiteSpace(LegemiddelMerkevareId + LegemiddelpakningVarenummer + LegemiddelVirkestoffId);
    }
}
