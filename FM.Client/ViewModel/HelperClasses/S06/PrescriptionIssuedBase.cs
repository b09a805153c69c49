/*
 * Abstract base that holds a history time point, which subclasses supply through the protected
 * constructor and which only this class can reassign.
 */
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S06;
using FM.Common.ClientServerApi;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S06
{
   public abstract class PrescriptionIssuedBase
   {
      public LibHistoryItemTimePoint TimePoint { get; private set; }

      protected PrescriptionIssuedBase(LibHistoryItemTimePoint timePoint)
      {
         TimePoint = timePoint;
      }
   }
}
