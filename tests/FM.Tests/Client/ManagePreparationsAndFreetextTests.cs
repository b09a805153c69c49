/*
 * Drives the screen that manages preparations and free texts against two fake services. The fakes
 * log every call and return fixed lists. The tests then check the merged and filtered list, the
 * search criteria sent, and the delete and undelete calls routed to each service. The calls and
 * criteria fields are filled by the fakes while the screen runs and are read by the asserts
 * afterwards. A separate test sets the boxes of the search hit filter and checks which result
 * types it shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S11;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// S80 (the user's own preparations and free text medications) and the hit filter of the
    /// medication search (S11). The other screens of this group (S11, S13, S14, S19, S20) hold WPF
    /// Visibility properties: their view models do not load under Mono.
    /// </summary>
    public class ManagePreparationsAndFreetextTests
    {
        /// <summary>
        /// Each fake call is logged as its method name followed by its arguments, so the delete
        /// test can compare exact strings.
        /// </summary>
        private readonly List<string> calls = new List<string>();
        /// <summary>
        /// Holds the first argument of each Get call, the search criteria, for the user id check.
        /// </summary>
        private readonly List<object> criteria = new List<object>();

        private S80ManagePreparationsAndFreetextMedsViewModel Screen(Guid userId)
        {
            // GetPreparations is answered synchronously with two active preparations. Any other
            // call, such as DeletePreparation, is logged and returns null.
            var preparations = Service.For<IPreparationService>(call =>
            {
                calls.Add(call.MethodName + " " + string.Join(" ", call.Args));
                if (call.MethodName == "GetPreparations")
                {
                    criteria.Add(call.Args[0]);
                    // The fake ignores the criteria, so the screen itself must drop Zinkpasta,
                    // which does not hold "krem".
                    return new List<Preparation>
                    {
                        new Preparation { Id = Guid.NewGuid(), Name = "Zinkpasta", Active = true },
                        new Preparation { Id = new Guid("00000000-0000-0000-0000-000000000001"), Name = "Hydrokortisonkrem", Active = true }
                    };
                }

                return null;
            });
            var freeTexts = Service.For<IFreeTextMedicationService>(call =>
            {
                // Delegate arguments are left out of the log so the callback does not appear in
                // the strings the delete test compares.
                calls.Add(call.MethodName + " " + string.Join(" ", call.Args.Where(x => !(x is Delegate))));
                if (call.MethodName == "GetFreeTextMedicationByCriteria")
                {
                    criteria.Add(call.Args[0]);
                    // The free-text service works through a callback, which the fake invokes
                    // before returning, so the screen gets the result synchronously.
                    var callback = (Action<IResult<IList<FreeTextMedicationData>>>)call.Args[1];
                    // Kremgrunnlag matches "krem" only when case is ignored. "Krem uten id" also
                    // holds the text but has a null Id and is absent from the expected list, so
                    // the screen leaves out free texts without an Id.
                    callback(new Result<IList<FreeTextMedicationData>>
                    {
                        Successful = true,
                        Value = new List<FreeTextMedicationData>
                        {
                            new FreeTextMedicationData { Id = new Guid("00000000-0000-0000-0000-000000000002"), Name = "Kremgrunnlag", IsActive = true },
                            new FreeTextMedicationData { Id = null, Name = "Krem uten id", IsActive = true }
                        }
                    });
                }

                return null;
            });
            var user = new User { Id = userId };
            var screen = new S80ManagePreparationsAndFreetextMedsViewModel(Service.For<IViewNavigator>(call => null), preparations, freeTexts);
            // The context fake returns the user only for the User getter. That user's Id is what
            // both criteria must carry.
            screen.Context = Service.For<IContext>(call => call.MethodName == "get_User" ? user : null);
            return screen;
        }

        [Fact]
        public void The_users_own_preparations_and_free_texts_holding_the_text_are_listed_by_name()
        {
            var userId = Guid.NewGuid();
            var screen = Screen(userId);
            screen.SearchText = "krem";

            screen.Search();

            // The expected order is alphabetical across both sources, not the order the fakes
            // return.
            Assert.Equal(new[] { "Hydrokortisonkrem", "Kremgrunnlag" }, screen.MedicationList.Select(x => x.Name));
            // There is one criteria object per service, and both carry the user's id.
            Assert.Equal(2, criteria.Count);
            Assert.All(criteria, x => Assert.Equal(userId, ((VALMEBEX.Common.DataModel.BaseTemplateSearchCriteria)x).UserId));
        }

        [Fact]
        public void Delete_and_undelete_go_to_the_service_of_the_chosen_kind()
        {
            var screen = Screen(Guid.NewGuid());
            screen.Search();

            screen.SelectedMedication = screen.MedicationList.Single(x => x.Name == "Hydrokortisonkrem");
            // Delete is called twice on the preparation but only one DeletePreparation is logged.
            // The preparation ends up inactive, and the second delete reaches no service.
            screen.Delete();
            screen.Delete();
            screen.SelectedMedication = screen.MedicationList.Single(x => x.Name == "Kremgrunnlag");
            // A free text is deleted and undeleted through SetMedicationActive with False and then
            // True, not through a delete call.
            screen.Delete();
            screen.Undelete();

            // Get calls are filtered out, so only the delete and undelete calls remain, in call
            // order.
            Assert.Equal(new[]
            {
                "DeletePreparation 00000000-0000-0000-0000-000000000001",
                "SetMedicationActive 00000000-0000-0000-0000-000000000002 False",
                "SetMedicationActive 00000000-0000-0000-0000-000000000002 True"
            }, calls.Where(x => !x.StartsWith("Get")));
            Assert.False(screen.MedicationList.Single(x => x.Name == "Hydrokortisonkrem").IsActive);
        }

        [Fact]
        public void Search_hits_follow_the_search_in_and_type_boxes()
        {
            var filter = new SearchResultTypeFilter { Fest = false, InternalList = true, Merkevare = true, Pakning = false, Virkestoff = true, Preparation = true };
            Func<MedicineSearchResultItemType, MedicineSearchResultItemType?, bool> shows = (type, held) =>
                filter.Shows(new MedicineSearchResultItem { Type = type, TemplateType = held });

            // A brand name hit is hidden while Fest is off, yet a template holding a brand name
            // shows because Merkevare is on. An internal list item holding a package is hidden
            // because Pakning is off.
            Assert.False(shows(MedicineSearchResultItemType.LegemiddelMerkevare, null));
            Assert.True(shows(MedicineSearchResultItemType.Template, MedicineSearchResultItemType.LegemiddelMerkevare));
            Assert.False(shows(MedicineSearchResultItemType.InternallistItem, MedicineSearchResultItemType.LegemiddelPakning));
            Assert.True(shows(MedicineSearchResultItemType.FreeTextMedication, null));
            Assert.True(shows(MedicineSearchResultItemType.Preparation, null));

            // Clearing Merkevare also hides free text medications.
            filter.Merkevare = false;
            Assert.False(shows(MedicineSearchResultItemType.FreeTextMedication, null));
            // With Fest on, an active substance hit shows, since Virkestoff is on.
            filter.Fest = true;
            Assert.True(shows(MedicineSearchResultItemType.Virkestoff, null));
            // With InternalList off, an internal list item is hidden even though the type it
            // holds, active substance, is on.
            filter.InternalList = false;
            Assert.False(shows(MedicineSearchResultItemType.InternallistItem, MedicineSearchResultItemType.Virkestoff));
        }
    }
}
