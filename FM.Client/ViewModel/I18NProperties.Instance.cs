#region Usings

using VALMEBEX.Client.Framework;
using FM.Client.Framework;

#endregion

namespace FM.Client.ViewModel
{
    /// <summary>
    /// This class is to support I18N - internalization for the VALMEBEX.Client application.
    /// </summary>
    public partial class I18NProperties : FM.Common.Framework.I18N.I18NProperties
    {
        #region Public Properties

        /// <summary>
        /// A single instance of I18N properties so the entire application uses it.
        /// </summary>
        public static I18NProperties Instance { get; private set; }

        #endregion
    }
}
