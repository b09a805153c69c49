/*
 * Checks two rules of the preparation ingredient dialog. Clearing a filled-in name turns CanSave
 * off. Saving with the first, blank entry of IngredientTypes stores the ingredient as an active
 * ingredient. Each test builds its own dialog with services that answer default values.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The ingredient dialog of a preparation (S84): what may be saved, and as what.
    /// </summary>
    public class S84EditPreparationIngredientSaveTests
    {
        private static S84EditPreparationIngredientViewModel Dialog()
        {
            return new S84EditPreparationIngredientViewModel(Service.For<IViewNavigator>(Service.Default), Service.For<IS11MedicationSearchPresenter>(Service.Default), Service.For<ICodingSystems>(Service.Default));
        }

        [Fact]
        public void A_cleared_name_cannot_be_saved()
        {
            var dialog = Dialog();
            dialog.MedicineName = "Paracetamol";
            // The third entry of IngredientTypes. Together with a name, an amount and a unit, it
            // gives a dialog that can be saved, as the next assertion confirms.
            dialog.SelectedIngredientType = dialog.IngredientTypes[2];
            dialog.Amount = "2";
            dialog.SelectedAmountUnit = new ComboBoxDataItem<CodedValue>(new CodedValue { V = "g", DN = "gram" }, "g");
            Assert.True(dialog.CanSave);

            dialog.MedicineName = "";

            Assert.False(dialog.CanSave);
        }

        [Fact]
        public void The_blank_type_row_is_saved_as_the_active_ingredient_the_dialog_treats_it_as()
        {
            var dialog = Dialog();
            dialog.MedicineName = "Paracetamol";
            // Index zero is the blank type row. IsReseptGruppeEnabled is already true for it
            // before saving, the way it is for an active ingredient.
            dialog.SelectedIngredientType = dialog.IngredientTypes[0];
            Assert.True(dialog.IsReseptGruppeEnabled);

            dialog.Save();

            Assert.True(dialog.Ingredient.IsActiveIngredient);
        }
    }
}
