using System;
using System.Linq;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Attribute to provide help context to a ViewModel of a current form
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class HelpContextAttribute : Attribute, IHelpContextProvider
    {
        /// <summary>
        /// Extracts the help context from a view model, or returns null if not found
        /// </summary>
        /// <param name="obj">The object to extract the HelpContextAttribute from</param>
        /// <returns>The HelpContextAttribute found, or null</returns>
        public static HelpContextAttribute Extract(object obj)
        {
            // Looks only at the runtime type and not its bases, matching Inherited = false; a null
            // obj throws.
            return (HelpContextAttribute)obj.GetType().GetCustomAttributes(typeof(HelpContextAttribute), false).FirstOrDefault(); 
        }

        /// <summary>
        /// Gets the help context
        /// </summary>
        public int HelpContext { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpContextAttribute"/> class.
        /// </summary>
        /// <param name="helpContext">The help context.</param>
        public HelpContextAttribute(int helpContext)
        {
            HelpContext = helpContext;
        }
    }
}
