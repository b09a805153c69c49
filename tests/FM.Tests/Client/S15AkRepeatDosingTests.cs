using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using VALMEBEX.Client.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The anticoagulant week of the prescription form (S15) when a stored prescription is edited:
    /// whether the week's dosing is pre-checked to repeat.
    /// </summary>
    public class S15AkRepeatDosingTests
    {
        [Fact]
        public void A_stored_week_with_a_dose_on_every_day_is_checked_to_repeat_whatever_the_days_held_before()
        {
            // Mono cannot run the prescription screen's constructor (it asks WPF for design mode),
            // so the screen is built without it, with an empty table of property callbacks.
            var type = typeof(S15MedicationPrescriptionViewModel);
            var form = (S15MedicationPrescriptionViewModel)FormatterServices.GetUninitializedObject(type);
            var callbacks = typeof(NotifyPropertyChangedBase<S15MedicationPrescriptionViewModel>).GetField("propertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            callbacks.SetValue(form, Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(callbacks.FieldType.GetGenericArguments())));
            form.IsInAKMode = true;
            form.PrescriptionBeingEdited = true;
            form.StructuredDosing = new AdvancedStructuredDosingInfo();
            // Sunday still unknown from before the stored doses are read.
            form.AKSonValue = "?";

            // One tablet every day of the week, open-ended.
            var dose = new DoseFastTidspunkt { Mengde = new PQ { V = 1, U = "stk" }, FastDose = new FastDose() };
            foreach (var day in new[] { CodingSystems.WeekDays.Monday, CodingSystems.WeekDays.Tuesday, CodingSystems.WeekDays.Wednesday, CodingSystems.WeekDays.Thursday, CodingSystems.WeekDays.Friday, CodingSystems.WeekDays.Saturday, CodingSystems.WeekDays.Sunday })
            {
                dose.FastDose.FasteUkedager.Add(new CS { V = day.V, DN = day.DN });
            }
            var dosering = new Dosering();
            dosering.DoseFastTidspunkt.Add(dose);
            var vibItem = new VibItem { AntiCoagulantDosingProperties = new AntiCoagulantDosingProperties { DosingDate = new DateTime(2024, 3, 4), Inr = 2.5m } };

            type.GetMethod("InitializeAkMode", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { vibItem, new List<Dosering> { dosering } });

            Assert.True(form.IsCheckedRepeatAkDosing);
        }
    }
}
