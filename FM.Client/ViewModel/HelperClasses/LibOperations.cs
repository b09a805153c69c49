/*
 * Declares an empty internal class with no members or behaviour.
 */
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
  class LibOperations
  {
  }
}
