/*
 * Unit test for the delivery view model, using mocks generated by MockRepository for its three
 * constructor dependencies.
 */
using FM.Client.ViewModel;
using FM.Client.Framework;
using FM.Client.Model.HtmlPreview;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Client.ViewModel
{
    [TestFixture]
    public class S08ViewDeliveryMessageViewModelTest
    {
        /// <summary>
        /// Only the navigator is checked. The two transformer mocks satisfy the constructor and
        /// have no expectations set, and the assertion requires Close to pass the subject itself.
        /// </summary>
        [Test]
        public void Close()
        {
            // Setup

            var navigator = MockRepository.GenerateMock<IViewNavigator>();

            // Arrange

            var subject = new S08ViewDeliveryMessageViewModel(
                navigator,
                MockRepository.GenerateMock<IPrescriptionToHtmlTransformer>(),
                MockRepository.GenerateMock<IDeliveryToHtmlTransformer>());

            // Act

            subject.Close();

            // Assert

            navigator.AssertWasCalled(x => x.Close(subject));
        }

    }
}
