/*
 * Read-only holder that pairs a name and Dssn with the display text of a recall reason code.
 */
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
  public class RecallInfo
  {
    public string Name { get; private set; }
    public string Dssn { get; private set; }
    public string RecallReason { get; private set; }

    public RecallInfo(string name, string dssn, CodedValue recallReasonCode)
    {
      Name = name;
      Dssn = dssn;
      // A missing code gives an empty string, never null.
      RecallReason = recallReasonCode == null ? "" : recallReasonCode.DN ;
    }
  }
}
