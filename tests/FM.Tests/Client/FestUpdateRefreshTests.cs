/*
 * Counts the S33 screen's calls to GetLatestUpdatesInfo on an update service whose progress
 * callback reports null text and false. It then starts an update and runs one timer tick, and
 * checks that the latest downloads are read again and that updating is allowed again.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The FEST update screen (S33) reads the latest downloads when it opens and again when an update
    /// it showed as running has finished.
    /// </summary>
    public class FestUpdateRefreshTests
    {
        [Fact]
        public void The_latest_downloads_are_read_at_the_start_and_after_a_finished_update()
        {
            var latestReads = 0;
            var fest = Service.For<IFestUpdateService>(call =>
            {
                switch (call.MethodName)
                {
                    case "GetLatestUpdatesInfo":
                        latestReads++;
                        break;
                    case "GetCurrentUpdateProgress":
                        ((Action<IResult<Tuple<string, bool>>>)call.Args[0])(new Result<Tuple<string, bool>> { Successful = true, Value = Tuple.Create((string)null, false) });
                        break;
                }
                return null;
            });
            var screen = new S33FestUpdateViewModel(Service.For<IViewNavigator>(call => null), fest);
            // Creating the screen reads the latest downloads once.
            Assert.Equal(1, latestReads);

            screen.UpdateFest();
            // DispatcherTimerTick is private, so it is reached through reflection and run once
            // without a running timer. If the method is renamed, GetMethod returns null and Invoke
            // throws.
            typeof(S33FestUpdateViewModel).GetMethod("DispatcherTimerTick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(screen, new object[] { null, EventArgs.Empty });
            Assert.Equal(2, latestReads);
            Assert.True(screen.CanUpdateFest);
        }
    }
}
