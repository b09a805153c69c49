/*
 * Attaches a view model to a WPF view by setting the view's DataContext. It turns the view model's
 * public methods into commands, either for controls whose name matches the method or for
 * KeyGesture attributes on the method. Outside design mode it either wires a report document into
 * an IReportViewModel or makes keyboard navigation cycle inside the view. On the view's first
 * Loaded event it walks the logical tree, collecting bindings through reflection on static
 * DependencyProperty members and attached properties. It then rebuilds the bindings of validated
 * controls so they validate through IDataErrorInfoExt, and repeats that rebuild whenever an
 * element's DataContext changes.
 */
using VALMEBEX.Client.Components;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup.Primitives;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Provides bindings between views and view models using reflection.
    /// </summary>
    public class ViewModelBinder : IViewModelBinder
    {
        #region IViewModelBinder Members

        /// <summary>
        /// Binds a view model to the associated view. It uses reflection.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public void Bind(FrameworkElement view, object viewModel)
        {
            // The report branch below casts the view to ContentControl and reads its Content, but
            // the check applies to every view, so any other kind of element throws even when no
            // report is involved.
            if (!(view is ContentControl))
                throw new InvalidOperationException(string.Format("The view '{0}' is not a ContentControl.", view.GetType().Name));

            //Binding the view with the view model
            view.DataContext = viewModel;

            // The handler is declared as null first so the delegate can refer to itself and
            // unsubscribe. The binding walk therefore runs only on the view's first Loaded; later
            // Loaded events do nothing. The per-element DataContextChanged handlers it attaches
            // remain in place.
            RoutedEventHandler configureBindings = null;
            configureBindings =
                delegate
                {
                    // We have to do this in order for our ValidationRule to work with WPF.
                    ConfigureBindingsForDataValidation(view);
                    view.Loaded -= configureBindings;
                };

            view.Loaded += configureBindings;

            //Configuring the binding of the view with the view model
            if (viewModel != null)
            {
                //Configuring for direct usage of methods in the view - also known as "command binding". You have to implement the command foo for Foo()
                BindCommands(viewModel, view, viewModel.GetType().GetMethods(), viewModel.GetType().GetProperties());

                // In the designer the report container and keyboard settings are not applied; only
                // the DataContext, commands and the Loaded hook take effect.
                if (!MvvmHelpers.IsInDesignMode)
                {
                    // A report view model gets its document from the view and skips the keyboard
                    // navigation settings in the else branch.
                    if (viewModel is IReportViewModel)
                    {
                        // Only the direct Content of the view is checked, so a ReportContainer
                        // nested deeper in the tree is not found and the view throws.
                        var viewer = (view as ContentControl).Content as Components.Controls.ReportContainer;
                        if (viewer == null)
                            throw new InvalidOperationException(
                                string.Format(
                                    "Report view '{0}' does not have a ReportContainer instance at the root.", view.GetType().Name));

                        // The Document is read straight after this check, so a container whose
                        // Report is unset is rejected before that read.
                        if (viewer.Report == null)
                            throw new InvalidOperationException(string.Format(
                                "Report view '{0}' does not have a ReportContainer with the Report property set at the root.",
                                view.GetType().Name));

                        //Setting the document
                        ((IReportViewModel) viewModel).Document = viewer.Report.Document;

                        //Put eventhandler here for changing documents
                        viewer.Report.OnDocumentChange +=
                            delegate { ((IReportViewModel) viewModel).Document = viewer.Report.Document; };
                    }
                    else
                    {
                        //Tab navigation cycles within the view.
                        KeyboardNavigation.SetTabNavigation(view, KeyboardNavigationMode.Cycle);

                        //Control+tab navigation cycles within the view.
                        KeyboardNavigation.SetControlTabNavigation(view, KeyboardNavigationMode.Cycle);

                        //The view accepts the enter key.
                        KeyboardNavigation.SetAcceptsReturn(view, true);
                    }
                }
            }
        }

        #endregion

        #region Methods - private/public/internal/protected

        /// <summary>
        /// Collects every (element, binding, property) triple first and only then replaces
        /// bindings, so the tree walk reads the bindings as they were declared.
        /// </summary>
        private static void ConfigureBindingsForDataValidation(FrameworkElement view)
        {
            var bindings = new List<Tuple<FrameworkElement, Binding, DependencyProperty>>();
            FindBindings(view, delegate(FrameworkElement element, Binding binding, DependencyProperty dp) { bindings.Add(new Tuple<FrameworkElement, Binding, DependencyProperty>(element, binding, dp)); });

            foreach (var tuple in bindings)
            {
                var element = tuple.Item1;
                var binding = tuple.Item2;
                var dp = tuple.Item3;

                // A binding is kept when the pair matches one of these rules: any property on a
                // TextBoxBase; SelectedItem or Text on an ItemsControl, matched by name; IsChecked
                // on a ToggleButton; SelectedDate on a DatePicker; BoundPassword on a PasswordBox;
                // or the custom ValidationRuleProperty on any element.
                bool shouldHandle = element is TextBoxBase // TextBoxBase (e.g. TextBox) binding to Text
                                    ||
                                    ((element is ItemsControl) && ((dp.Name == "SelectedItem") || (dp.Name == "Text")))
                                    || // ListBox|ListView|ComboBox SelectedItem|Text property
                                    ((element is ToggleButton) && (dp.Name == "IsChecked")) // ToggleButton (e.g. RadioButton|CheckBox) IsChecked
                                    || ((element is DatePicker) && (dp.Name == "SelectedDate")) // DatePicker SelectedDate
                                    || ((element is PasswordBox) && (dp == global::FM.FhirDataExporter.Authentication.PasswordBoxAssistant.BoundPassword)) // PasswordBox BoundPassword
                                    ||
                                    (dp == Components.Properties.ValidationRuleProperty) // any custom bindable property with a ValidationRule
                    ;

                if (!shouldHandle)
                {
                    continue;
                }

                //We have to do it like this because once setting new DataContext property will be overwritten
                element.DataContextChanged +=
                    delegate { ConfigureBindingsForDataValidation(element, binding, dp); };


                // Applies the rebuild once for the element's current DataContext; the handler
                // above repeats it after each change.
                ConfigureBindingsForDataValidation(element, binding, dp);
            }
        }

        /// <summary>
        /// Rebuilds the binding only when the DataContext implements both IDataErrorInfoExt and
        /// INotifyPropertyChangedExt and the binding's full path string is listed in
        /// ModelPropertyNames. A nested path therefore matches only if it is listed verbatim. Most
        /// settings are copied, but data-error validation, validation-error notification and
        /// updating the source on every change are forced on.
        /// </summary>
        private static void ConfigureBindingsForDataValidation(FrameworkElement element, Binding binding,
                                                               DependencyProperty dp)
        {
            //Prevents our ValidationRule to be bypassed when it get's changed
            var dataErrorInfo = element.DataContext as IDataErrorInfoExt;
            var notifyPropertyChanged = element.DataContext as INotifyPropertyChangedExt;
            if ((dataErrorInfo != null) && (notifyPropertyChanged != null) && (binding.Path != null) && (binding.Path.Path != null) && notifyPropertyChanged.ModelPropertyNames.Contains(binding.Path.Path))
            {
                var newBinding = new Binding
                    {
                        BindingGroupName = binding.BindingGroupName,
                        BindsDirectlyToSource = binding.BindsDirectlyToSource,
                        Converter = binding.Converter,
                        ConverterCulture = binding.ConverterCulture,
                        ConverterParameter = binding.ConverterParameter,
                        ElementName = binding.ElementName,
                        FallbackValue = binding.FallbackValue,
                        Mode = binding.Mode,
                        NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated,
                        NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated,
                        NotifyOnValidationError = true,
                        Path = binding.Path,
                        StringFormat = binding.StringFormat,
                        TargetNullValue = binding.TargetNullValue,
                        UpdateSourceExceptionFilter = binding.UpdateSourceExceptionFilter,
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        ValidatesOnDataErrors = true,
                        ValidatesOnExceptions = binding.ValidatesOnExceptions,
                        XPath = binding.XPath
                    };

                // The old binding is cleared before the copy is set on the same property.
                BindingOperations.ClearBinding(element, dp);
                BindingOperations.SetBinding(element, dp, newBinding);

                BindingExpression be = BindingOperations.GetBindingExpression(element, dp);
                var property = binding.Path.Path;
                if (be != null)
                {
                    // Example: if a property "EndDate" depends on "StartDate", a change to
                    // StartDate pushes the current EndDate target value back to the source. That
                    // re-runs its data-error validation without the user touching the EndDate
                    // control.
                    var dependsOn = dataErrorInfo.GetDependenciesForModelProperty(property);
                    if (dependsOn.Any())
                    {
                        // The flag is shared by the handler and blocks re-entry when UpdateSource
                        // itself raises PropertyChanged for one of the dependencies.
                        bool updating = false;
                        notifyPropertyChanged.PropertyChanged += delegate(object obj, PropertyChangedEventArgs arg)
                            {
                                if (!updating && dependsOn.Contains(arg.PropertyName))
                                {
                                    // An expression that has been detached, for example because a
                                    // later DataContext change replaced the binding, is skipped.
                                    // Its handler nevertheless stays subscribed to the old view
                                    // model.
                                    if (be.Status != BindingStatus.Detached)
                                    {
                                        updating = true;
                                        try
                                        {
                                            be.UpdateSource();
                                        }
                                        finally
                                        {
                                            updating = false;
                                        }
                                    }
                                }
                            };
                    }
                }
            }
        }

        /// <summary>
        /// Only FrameworkElements are inspected for bindings, and only those are passed to the
        /// callback. Other nodes, such as FrameworkContentElement, are still walked so that their
        /// children are reached.
        /// </summary>
        private static void FindBindings(DependencyObject element, Action<FrameworkElement, Binding, DependencyProperty> callbackDelegate)
        {
            //Does not have to be a FrameworkElement because of attached properties (which we are looking for)
            if (element is FrameworkElement)
            {
                //Searching for all static bindings
                foreach (var member in element.GetType().GetMembers(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy))
                {
                    //Looking for DependencyProperty
                    DependencyProperty dp = null;

                    // Public static fields, including inherited ones, are checked for
                    // DependencyProperty identifiers such as TextBox.TextProperty. The instance
                    // argument is ignored for static members.
                    if (member.MemberType == MemberTypes.Field)
                    {
                        var field = (FieldInfo) member;
                        if (typeof (DependencyProperty).IsAssignableFrom(field.FieldType))
                        {
                            dp = (DependencyProperty) field.GetValue(element);
                        }
                    }
                    else if (member.MemberType == MemberTypes.Property)
                    {
                        // Static properties whose type is DependencyProperty are read the same way
                        // as the fields above.
                        var property = (PropertyInfo) member;
                        if (typeof (DependencyProperty).IsAssignableFrom(property.PropertyType))
                        {
                            dp = (DependencyProperty) property.GetValue(element, null);
                        }
                    }

                    if (dp != null)
                    {
                        Binding binding = BindingOperations.GetBinding(element, dp);
                        if (binding != null)
                        {
                            callbackDelegate((FrameworkElement) element, binding, dp);
                        }
                    }
                }

                //Searching for all attached properties
                foreach (DependencyProperty dp in GetAttachedProperties(element))
                {
                    // Attached properties such as Grid.Row are not static members of the element's
                    // own type, so they are looked up separately here.
                    Binding binding = BindingOperations.GetBinding(element, dp);
                    if (binding != null)
                    {
                        callbackDelegate((FrameworkElement) element, binding, dp);
                    }
                }
            }

            //Searching for all child element recursively
            if (element is DialogRoot)
            {
                // DialogRoot's Content and Buttons are walked directly instead of through
                // LogicalTreeHelper for this element.
                FindBindings(((DialogRoot) element).Content, callbackDelegate);
                FindBindings(((DialogRoot) element).Buttons, callbackDelegate);
            }
            else if ((element is FrameworkElement) || (element is FrameworkContentElement))
            {
                // Logical children can include plain objects such as strings; OfType keeps only
                // DependencyObjects so the recursion gets valid elements.
                foreach (DependencyObject childElement in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>())
                {
                    FindBindings(childElement, callbackDelegate);
                }
            }
        }

        /// <summary>
        /// Uses the markup writer's description of the element and keeps the attached properties it
        /// reports, returning their DependencyProperty identifiers.
        /// </summary>
        private static IEnumerable<DependencyProperty> GetAttachedProperties(DependencyObject element)
        {
            MarkupObject markupObject = MarkupWriter.GetMarkupObjectFor(element);
            return markupObject.Properties.Where(prop => prop.IsAttached)
                .Select(prop => prop.DependencyProperty);
        }

        /// <summary>
        /// Every public method is considered, including inherited ones. A method becomes a command
        /// when the view has an element with the same name or the method carries KeyGesture
        /// attributes. Example: a method Save, a button named Save and a property CanSave yield one
        /// ReflectiveCommand bound to the button, with CanSave passed as its associated property.
        /// </summary>
        private static void BindCommands(object viewModel, FrameworkElement view, 
            IEnumerable<MethodInfo> methods, 
            IEnumerable<PropertyInfo> properties)
        {
            //Binding to commands
            foreach (MethodInfo method in methods)
            {
                var keyGestureAttributes = method.GetCustomAttributes(typeof(KeyGestureAttribute), true).Cast<KeyGestureAttribute>();

                // FindName searches the view's name scope, so the control's x:Name must equal the
                // method name exactly.
                object target = view.FindName(method.Name);
                if (target != null || keyGestureAttributes.Any())
                {
                    string foundPropertyName = "Can" + method.Name;
                    
                    // A missing "Can" property leaves the associated property null; it is passed
                    // to the command unchanged.
                    PropertyInfo associatedProperty = properties.FirstOrDefault(x => x.Name == foundPropertyName);

                    // One command instance is shared by the named control and all key gestures of
                    // the method.
                    var command = new ReflectiveCommand(viewModel, method, associatedProperty);
                    if (target != null) {
                        TrySetCommand(target, command);
                    }

                    //Bind InputBindings
                    foreach (var keyGestureAttribute in keyGestureAttributes) {
                        // Gestures are added to the view's InputBindings, so they apply while
                        // focus is inside the view.
                        view.InputBindings.Add(new InputBinding(command, new KeyGesture(keyGestureAttribute.Key, keyGestureAttribute.ModifierKeys)));
                    }
                }
            }
        }

        /// <summary>
        /// Tried in order: ButtonBase, then Hyperlink, then MenuItem. A named element of any other
        /// type is left without a command and no error is raised.
        /// </summary>
        private static void TrySetCommand(object control, ICommand command) {
            if (TrySetCommandBinding<ButtonBase>(control, ButtonBase.CommandProperty, command)) return;
            if (TrySetCommandBinding<Hyperlink>(control, Hyperlink.CommandProperty, command)) return;
            if (TrySetCommandBinding<MenuItem>(control, MenuItem.CommandProperty, command)) return;
        }

        private static bool TrySetCommandBinding<T>(object control, DependencyProperty property, ICommand command) where T : DependencyObject {
            var controlProperty = control as T;
            if (controlProperty != null) {
                // A binding with the command as Source and no path supplies the command object
                // itself as the Command property's value.
                BindingOperations.SetBinding(controlProperty, property, new Binding { Source = command });
                return true;
            }
            
            return false;
        }

        #endregion
    }
}
