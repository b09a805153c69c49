using System;
using System.Collections.Generic;
using System.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Editing a preparation through the preparation dialog (S14): the presenter waits in a nested
    /// dispatcher frame until the saved preparation is read back. The navigator opens the dialog,
    /// which the test saves at once.
    /// </summary>
    public class S14RegisterMedicationPreparationPresenterTests
    {
        [Fact]
        public void A_failed_reload_of_the_saved_preparation_still_ends_the_edit()
        {
            S14RegisterMedicationPreparationViewModel model = null;
            Action<S14RegisterMedicationPreparationViewModel> onClose = null;
            var navigator = Service.For<IViewNavigator>(call =>
            {
                if (call.MethodName == "NavigateTo")
                {
                    onClose = (Action<S14RegisterMedicationPreparationViewModel>)call.Args[2];
                    ((Action<S14RegisterMedicationPreparationViewModel>)call.Args[1])(model);
                    model.Save();
                }
                else if (call.MethodName == "Close")
                {
                    onClose(model);
                }
                return null;
            });
            // The save answers with the new id; reading it back fails (the server is gone).
            var preparations = Service.For<IPreparationService>(call =>
            {
                if (call.MethodName == "SavePreparation")
                {
                    ((Action<IResult<Guid>>)call.Args[1])(new Result<Guid> { Successful = true, Value = Guid.NewGuid() });
                }
                else if (call.MethodName == "LoadPreparation" && call.ArgCount == 2)
                {
                    ((Action<IResult<Preparation>>)call.Args[1])(new Result<Preparation> { Successful = false });
                }
                return null;
            });
            var codingSystems = Service.For<ICodingSystems>(call => call.MethodName == "get_Form" ? Service.For<IForm>(Service.Default)
                : call.MethodName == "get_PackageSizeUnit" ? (object)Service.For<IPackageSizeUnit>(Service.Default) : null);
            model = new S14RegisterMedicationPreparationViewModel(navigator, preparations, null, null, null, null, codingSystems, Service.For<ICodingSystemService>(Service.Default));
            var provider = Service.For<IViewAndModelProvider>(call => Activator.CreateInstance(typeof(ViewAndViewModel<S14RegisterMedicationPreparationViewModel>), null, model));
            var preparation = new Preparation { Name = "Zinkpasta", Items = new List<IPreparationItem> { Service.For<IPreparationItem>(Service.Default) } };

            // Run on a thread of its own: without an end to the frame the call would never return.
            var edited = new Thread(() => new S14RegisterMedicationPreparationPresenter(preparations, navigator, provider, null).EditPreparation(preparation)) { IsBackground = true };
            edited.Start();

            Assert.True(edited.Join(TimeSpan.FromSeconds(10)));
        }
    }
}
