/*
 * Checks that, once a new-head time point is selected in the LIB history screen, its two dosage
 * commands open the replaced prescription and then the new one. The screen is created without its
 * constructor, and its private fields are set by reflection: the property-callback table, a
 * vibService stub that records the id of each GetVibItem call, and loadedItems holding one entry
 * with both ids.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The LIB history (S06) opens the dosage of the prescriptions behind the selected time point.
    /// </summary>
    public class S06LibHistoryTimePointTests
    {
        [Fact]
        public void A_new_heads_dosage_commands_open_the_replaced_and_the_new_prescription()
        {
            Guid replaced = Guid.NewGuid(), newHead = Guid.NewGuid();
            var items = new LibHistoryItems();
            // The entry lists the replaced prescription first and the new head second.
            items.GetOrCreateItem("chain", "B", "id", false, false, false, true, true, true, true, null, new List<SortedStrength>(), false).VibItemIds = new List<Guid> { replaced, newHead };
            var opened = new List<Guid>();
            var vibService = Service.For<IVibService>(call =>
            {
                if (call.MethodName == "GetVibItem")
                {
                    opened.Add((Guid)call.Args[0]);
                }
                return Service.Default(call);
            });
            // Mono cannot run the screen's constructor (it asks WPF for design mode), so the screen
            // is built without it, with an empty table of property callbacks.
            var screen = (S06LibHistoryViewModel)FormatterServices.GetUninitializedObject(typeof(S06LibHistoryViewModel));
            var callbacks = typeof(NotifyPropertyChangedBase<S06LibHistoryViewModel>).GetField("propertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            // The dictionary type is built from the field's own generic arguments, so it matches
            // the key and value types the base class declares.
            callbacks.SetValue(screen, Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(callbacks.FieldType.GetGenericArguments())));
            typeof(S06LibHistoryViewModel).GetField("vibService", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, vibService);
            typeof(S06LibHistoryViewModel).GetField("loadedItems", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, items);

            screen.SetSelectedTimePoint(new LibHistoryItemNewHead(replaced, "A", DateTime.Today, "1 daily", "B", "2 daily", null, null));
            screen.ShowPreviousMsgHeadWithStructruedDoseringCommand.Execute(null);
            screen.ShowMsgHeadWithStructruedDoseringCommand.Execute(null);

            // The previous-prescription command opens the replaced id and the other command opens
            // the new head, in the order the commands ran.
            Assert.Equal(new[] { replaced, newHead }, opened);
        }
    }
}
