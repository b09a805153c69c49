/*
 * Drives the S33 view model with an update service whose lambda answers each call by name. For the
 * callback methods it invokes the callback in the call's first argument synchronously. It records
 * StartUpdate arguments and keeps the configuration passed to SaveConfig. The tests check that an
 * incremental update needs an earlier full update, that loaded settings plus edits are saved, and
 * that a period ending before it starts is refused with a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The FEST update screen (S33): the manual update's kind and the automatic update's settings.
    /// </summary>
    public class FestUpdateTests
    {
        /// <summary>
        /// starts holds the argument array of each StartUpdate call. saved stays null until
        /// SaveConfig is called, which is how the last test proves nothing was saved.
        /// </summary>
        private readonly List<object[]> starts = new List<object[]>();
        private FestUpdateConfigurationData saved;

        private S33FestUpdateViewModel Screen(bool fullUpdateMade)
        {
            // The configuration the screen loads: Tuesday only, 01:30 to 04:00, a three-day
            // server-start threshold, and a forced full update.
            var config = new FestUpdateConfigurationData
            {
                WeekDays = new List<DayOfWeek> { DayOfWeek.Tuesday },
                UpdatePeriodStartTime = new TimeSpan(1, 30, 0),
                UpdatePeriodEndTime = new TimeSpan(4, 0, 0),
                RunWhenServerStarts = true,
                ServerStartThreshold = TimeSpan.FromDays(3),
                ForceFestFullUpdate = true
            };
            var fest = Service.For<IFestUpdateService>(call =>
            {
                switch (call.MethodName)
                {
                    case "GetLatestUpdatesInfo":
                        ((Action<IResult<Tuple<FestUpdateLogItem, FestUpdateLogItem, bool>>>)call.Args[0])(
                            new Result<Tuple<FestUpdateLogItem, FestUpdateLogItem, bool>> { Successful = true, Value = Tuple.Create((FestUpdateLogItem)null, (FestUpdateLogItem)null, fullUpdateMade) });
                        break;
                    case "GetCurrentUpdateProgress":
                        ((Action<IResult<Tuple<string, bool>>>)call.Args[0])(new Result<Tuple<string, bool>> { Successful = true, Value = Tuple.Create((string)null, false) });
                        break;
                    case "LoadConfig":
                        ((Action<IResult<FestUpdateConfigurationData>>)call.Args[0])(new Result<FestUpdateConfigurationData> { Successful = true, Value = config });
                        break;
                    case "SaveConfig":
                        saved = (FestUpdateConfigurationData)call.Args[0];
                        break;
                    case "StartUpdate":
                        starts.Add(call.Args);
                        break;
                }
                return null;
            });
            return new S33FestUpdateViewModel(Service.For<IViewNavigator>(call => null), fest);
        }

        [Fact]
        public void An_incremental_update_needs_a_full_update_made_before()
        {
            var screen = Screen(false);
            // Asking for an incremental update without an earlier full update must still start an
            // update.
            screen.IsIncrementalUpdate = true;

            screen.UpdateFest();

            Assert.False(screen.CanUpdateIncrementally);
            // Incremental updating is disabled, and StartUpdate received a single false argument
            // even though IsIncrementalUpdate was set.
            Assert.Equal(new object[] { false }, starts.Single());
        }

        [Fact]
        public void The_automatic_update_settings_are_saved_as_loaded_and_changed()
        {
            var screen = Screen(true);
            // The loaded start of 01:30 is shown as 01:00, and 01:00 is what gets saved. The end
            // of 04:00 is kept as it is.
            Assert.Equal(new TimeSpan(1, 0, 0), screen.UpdatePeriodStart.Time);
            // Friday is added after the loaded Tuesday, and 5 days is saved as
            // TimeSpan.FromDays(5). ForceFestFullUpdate is saved as loaded.
            screen.Friday = true;
            screen.AutoUpdateOnStartupDays = 5;

            screen.SaveChanges();

            Assert.Equal(new[] { DayOfWeek.Tuesday, DayOfWeek.Friday }, saved.WeekDays);
            Assert.Equal(new TimeSpan(1, 0, 0), saved.UpdatePeriodStartTime);
            Assert.Equal(new TimeSpan(4, 0, 0), saved.UpdatePeriodEndTime);
            Assert.Equal(TimeSpan.FromDays(5), saved.ServerStartThreshold);
            Assert.True(saved.ForceFestFullUpdate);
        }

        [Fact]
        public void A_period_ending_before_it_starts_is_not_saved()
        {
            var screen = Screen(true);
            // The first time-of-day item is taken as an end earlier than the 01:00 start. Saving
            // must then skip SaveConfig and show the S33EndPeriodMustBeAfterStartPeriod text.
            screen.UpdatePeriodEnd = screen.TimeOfDayItems.First();

            screen.SaveChanges();

            Assert.Null(saved);
            Assert.Equal(screen.I18N.S33EndPeriodMustBeAfterStartPeriod, screen.SaveStatusMessage);
        }
    }
}
