/*
 * Serves view models by name as a dynamic object. Each member access resolves a type from one of
 * two ViewModel namespaces and returns an instance created by StructureMap, under a shared lock.
 * The static constructor gives DataGridColumn a DataContext property and passes each DataGrid's
 * DataContext on to its columns. In design mode, every lookup first reinitializes the container
 * with the client registries and a fake main view provider, then switches navigation to a sample
 * patient and user context.
 */
using System;
using System.Collections.Specialized;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VALMEBEX.Common;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.Utilities;
using FM.Client.Properties;
using StructureMap;
using StructureMap.Configuration.DSL;
using MsgHead = FM.Common.DataModel.MsgHead;
using FM.Client;
using FM.Client.Framework;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.Utilities;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Resource for all ViewModels.
    /// </summary>
    public class ViewModelLocator : DynamicObject
    {
        /// <summary>
        /// lockObject
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// The static constructor.
        /// </summary>
        static ViewModelLocator()
        {
            try
            {
                // DataGridColumn is not a FrameworkElement, so it gets the DataContext property by
                // being added as an owner. The grid's metadata override keeps inheritance and adds
                // the change callback that copies the value to the columns.
                FrameworkElement.DataContextProperty.AddOwner(typeof(DataGridColumn));
                FrameworkElement.DataContextProperty.OverrideMetadata(typeof(DataGrid),
                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits,
                            OnDataContextChanged));
            }
            catch (Exception)
            {
                // In design mode a failure while registering the property is swallowed; at run
                // time it is rethrown and the type cannot be used.
                if (!MvvmHelpers.IsInDesignMode) throw;
            }
        }

        /// <summary>
        /// Called when the data context has changed.
        /// </summary>
        private static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = d as DataGrid;

            if (grid != null)
            {
                // Each DataContext change adds one more handler, so a grid whose DataContext
                // changes several times keeps every earlier handler, and each one reads the grid's
                // current DataContext.
                grid.Columns.CollectionChanged += delegate(object obj, NotifyCollectionChangedEventArgs arg)
                {
                    // NewItems is null for removals and resets, so only additions are handled.
                    if (arg.NewItems != null)
                    {
                        foreach (var item in arg.NewItems.Cast<DataGridColumn>())
                        {
                            // A column that already has its own DataContext keeps it; only empty
                            // columns receive the grid's current value.
                            if (item.GetValue(FrameworkElement.DataContextProperty) == null)
                                item.SetValue(FrameworkElement.DataContextProperty, grid.GetValue(FrameworkElement.DataContextProperty));
                        }
                    }
                };

                foreach (var column in grid.Columns)
                {
                    // Example: the grid's DataContext changes from A to B. A column holding A or
                    // null receives B, while a column explicitly set to C keeps C.
                    if (column.GetValue(FrameworkElement.DataContextProperty) == null || Equals(column.GetValue(FrameworkElement.DataContextProperty), e.OldValue))
                        column.SetValue(FrameworkElement.DataContextProperty, e.NewValue);
                }
            }
        }

        /// <summary>
        /// Provides for overriding the default binding behavior when your sub-class gets binder's target ViewModel for a xaml view.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            // Always returns true, so an unknown name surfaces as the exception from GetViewModel
            // and not as a dynamic binding failure.
            result = GetViewModel(binder.Name);
            return true;
        }

        /// <summary>
        /// Returns a ViewModel with a matching name.
        /// </summary>
        private static object GetViewModel(string name)
        {
            // The lock serializes both the design-time container setup and resolution across
            // callers.
            lock (lockObject)
            {
                //Initialize IoC structure for usage in design time.
                InitializeStructureMapForDesignMode();

                //Resolves all view model classes and injects all dependents.            
                var viewModelType = Type.GetType("FM.Client.ViewModel." + name, false) ?? Type.GetType("VALMEBEX.Client.ViewModel." + name, false);
                // The name must be a type name in the FM.Client.ViewModel or VALMEBEX.Client.ViewModel
                // namespace, resolvable from this assembly's context; an unknown name falls through to the
                // exception below.
                if (viewModelType != null) {
                    try {
                        return ObjectFactory.GetInstance(viewModelType);
                    }
                    catch (Exception) {
                        throw;
                    }
                }
            }

            throw new Exception(string.Format("No view model with the specified name '{0}' was found.", name));
        }

        /// <summary>
        /// Initializes structure map for design mode.
        /// </summary>
        private static void InitializeStructureMapForDesignMode()
        {
            // At run time this does nothing and the container must already be configured
            // elsewhere. In design mode the container is reinitialized on every lookup.
            if (MvvmHelpers.IsInDesignMode)
            {
                ObjectFactory.Initialize(delegate(IInitializationExpression x)
                                             {
                                                 //Register services for implementation
                                                 x.AddRegistry<CommonRegistry>();
                                                 x.AddRegistry<ClientRegistry>();

                                                 // The design-time fake replaces the real main view
                                                 // provider, since there is no main window to supply.
                                                 x.For<IMainViewProvider>().Use(() => new FakeDesignTimeMainViewProvider());
                                             });

                // The sample patient and user are loaded into the navigator's context so view
                // models that read the current context have data in the designer. The remaining
                // context arguments are null.
                var navigator = ObjectFactory.GetInstance<IViewNavigator>();
                var builder = ObjectFactory.GetInstance<IContextBuilder>();
                navigator.TryChangeContext(
                    builder.ForPatient(
                        new PatientItem()
                        {
                            Id = Guid.Parse("8F02D88F-7AC2-4E9C-B598-A911BFF4568C"),
                            FastlegeHprId = null,
                            Patient = new MsgHead.V2006_05_24.Patient()
                            {
                                Ident = new System.Collections.Generic.List<MsgHead.V2006_05_24.Ident>
                                {
                                    new MsgHead.V2006_05_24.Ident() {
                                        Id = "1948100200100",
                                        TypeId = new MsgHead.V2006_05_24.CV() { V = "FNR", DN = "Fødselsnummer" }
                                    }
                                },
                                FamilyName = "Hansen",
                                GivenName = "Kari",
                                DateOfBirth = new DateTime(1948, 10, 02),
                                Sex = CsGender.CreateGender(CsGenderEnum.Male)
                            }
                        }
                        ,
                        new AuthenticatedUserInformation
                        {
                            Created = DateTime.Now,
                            User = new User
                            {
                                Id = SequentialGuid.NewGuid(),
                                UserName = "anna",
                                EpjPassword = "<password>",
                                Enabled = true,
                                HealthcareProfessional = new MsgHead.V2006_05_24.HealthcareProfessional
                                {
                                    GivenName = "Anna",
                                    FamilyName = "Berg",
                                    Idents = new System.Collections.Generic.List<MsgHead.V2006_05_24.Ident>
                                    {
                                        new MsgHead.V2006_05_24.Ident
                                        {
                                            Id = "1234",
                                            TypeId = (MsgHead.V2006_05_24.CV)CodingSystems.Identity.Hpr
                                        }
                                    }
                                }
                            }
                        }
                        , null, null, null, null, null, null, null, null, null, null), confirmViewClosing: false);
            }
        }


        /// <summary>
        /// A fake IMainViewProvider class implementation for design time reasons.
        /// </summary>
        private class FakeDesignTimeMainViewProvider : IMainViewProvider
        {
            /// <summary>
            /// Every member of this fake throws NotImplementedException, so design-time code that
            /// calls the main view provider fails at that call.
            /// </summary>
            public void ShowMainWindow(FM.Client.Model.EpjApi.CallbackSpec callbackSpec) {
                throw new NotImplementedException();
            }

            public Window GetCurrentMainWindow()
            {
                throw new NotImplementedException();
            }

            public bool IsMainWindowOpen
            {
                get { throw new NotImplementedException(); }
            }

            public CloseStatus ForceCloseWindow()
            {
                throw new NotImplementedException();
            }
            
            public bool UserCanCancelClose
            {
                get { throw new NotImplementedException(); }
            }
        }
    }
}
