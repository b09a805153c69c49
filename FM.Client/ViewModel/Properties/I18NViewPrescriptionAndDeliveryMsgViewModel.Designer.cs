namespace FM.Client.ViewModel.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the texts of S35ViewPrescriptionAndDeliveryMsgViewModel
    ///   (I18NViewPrescriptionAndDeliveryMsgViewModel.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class I18NViewPrescriptionAndDeliveryMsgViewModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal I18NViewPrescriptionAndDeliveryMsgViewModel() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FM.Client.ViewModel.Properties.I18NViewPrescriptionAndDeliveryMsgViewModel", typeof(I18NViewPrescriptionAndDeliveryMsgViewModel).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up the title of the view of a prescription and its delivery messages.
        /// </summary>
        internal static string S35Title {
            get {
                return ResourceManager.GetString("S35Title", resourceCulture);
            }
        }
    }
}
