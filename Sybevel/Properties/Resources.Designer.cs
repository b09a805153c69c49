namespace Sybevel.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sybevel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string _20140916_fest
        {
            get
            {
                return ResourceManager.GetString("_20140916_fest", resourceCulture);
            }
        }

        internal static string _20141021_fest
        {
            get
            {
                return ResourceManager.GetString("_20141021_fest", resourceCulture);
            }
        }

        internal static string _20141111_fest
        {
            get
            {
                return ResourceManager.GetString("_20141111_fest", resourceCulture);
            }
        }

        internal static string _20141216_fest
        {
            get
            {
                return ResourceManager.GetString("_20141216_fest", resourceCulture);
            }
        }

        internal static string _20150603_fest
        {
            get
            {
                return ResourceManager.GetString("_20150603_fest", resourceCulture);
            }
        }

        internal static string _20160115_fest
        {
            get
            {
                return ResourceManager.GetString("_20160115_fest", resourceCulture);
            }
        }

        internal static string _20160407_fest
        {
            get
            {
                return ResourceManager.GetString("_20160407_fest", resourceCulture);
            }
        }

        internal static string _20160810_fest
        {
            get
            {
                return ResourceManager.GetString("_20160810_fest", resourceCulture);
            }
        }

        internal static string _20161012_fest
        {
            get
            {
                return ResourceManager.GetString("_20161012_fest", resourceCulture);
            }
        }

        internal static string _20170118_fest
        {
            get
            {
                return ResourceManager.GetString("_20170118_fest", resourceCulture);
            }
        }

        internal static string _20170409_fest
        {
            get
            {
                return ResourceManager.GetString("_20170409_fest", resourceCulture);
            }
        }

        internal static string _20170809_fest
        {
            get
            {
                return ResourceManager.GetString("_20170809_fest", resourceCulture);
            }
        }

        internal static string _20171029_fest
        {
            get
            {
                return ResourceManager.GetString("_20171029_fest", resourceCulture);
            }
        }

        internal static string _20180116_fest
        {
            get
            {
                return ResourceManager.GetString("_20180116_fest", resourceCulture);
            }
        }

        internal static string _20180407_fest
        {
            get
            {
                return ResourceManager.GetString("_20180407_fest", resourceCulture);
            }
        }

        internal static string _20180808_fest
        {
            get
            {
                return ResourceManager.GetString("_20180808_fest", resourceCulture);
            }
        }

        internal static string _20181021_fest
        {
            get
            {
                return ResourceManager.GetString("_20181021_fest", resourceCulture);
            }
        }

        internal static string _20190115_fest
        {
            get
            {
                return ResourceManager.GetString("_20190115_fest", resourceCulture);
            }
        }

        internal static string ingredients
        {
            get
            {
                return ResourceManager.GetString("ingredients", resourceCulture);
            }
        }

        internal static string med_forskrivningsmetoder
        {
            get
            {
                return ResourceManager.GetString("med_forskrivningsmetoder", resourceCulture);
            }
        }

        internal static string packaging
        {
            get
            {
                return ResourceManager.GetString("packaging", resourceCulture);
            }
        }
    }
}
