using System;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The S15 combo-box list adds a stored value that it does not yet hold.
    /// </summary>
    public class ComboboxListWrapperTests
    {
        [Fact]
        public void A_code_pair_that_differs_only_in_its_second_part_is_added()
        {
            var first = new CodedValue { V = "1", S = "7427" };
            var list = new ComboboxListWrapper<Tuple<CodedValue, CodedValue>>(Tuple.Create(first, new CodedValue { V = "A", S = "7435" }));

            list.AppendOutdatedItemIfNotValidInList(Tuple.Create(first, new CodedValue { V = "B", S = "7435" }));

            Assert.Equal(2, list.List.Count);
        }
    }
}
