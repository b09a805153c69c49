using VALMEBEX.Client.Framework;
namespace FM.Client.ViewModel.HelperClasses.S50
{
    using System.Collections.Generic;
    using System.Windows.Input;

    using FM.Client.Framework;
    using FM.Client.ViewModel.HelperClasses.Common;
    using FM.Common.DataModel.Warnings;

    /// <summary>
    /// Wrapper class for warning to be used in tile view.
    /// </summary>
    public class SlvWarningWrapper : Warning
    {
        private readonly SlvWarning warning;

        private readonly IStartWebBrowser browser;

        private WebBrowserReferenceWrapper webReference;

        /// <summary>
        /// Initializes a new instance of the <see cref="SlvWarningWrapper"/> class.
        /// </summary>
        /// <param name="warning">
        /// The warning.
        /// </param>
        /// <param name="browser">
        /// The browser.
        /// </param>
        public SlvWarningWrapper(SlvWarning warning, IStartWebBrowser browser)
        {
            this.warning = warning;
            this.browser = browser;
        }

        /// <inheritdoc />
        public override IList<Actions> AllowedActions
        {
            // A missing warning yields an empty action list, so the view can bind without a null
            // check.
            get { return this.Warning != null ? this.Warning.AllowedActions : new List<Actions>(); }
        }

        /// <summary>
        /// Gets webReference for warning source.
        /// </summary>
        public WebBrowserReferenceWrapper WebReference
        {
            get
            {
                // The wrapper is built on first read and then reused, so the same object serves
                // every binding.
                return this.webReference ?? (this.webReference = this.ConvertReferences(this.warning));
            }
        }

        /// <summary>
        /// Gets Warning.
        /// </summary>
        public SlvWarning Warning
        {
            get
            {
                return this.warning;
            }
        }

        private WebBrowserReferenceWrapper ConvertReferences(SlvWarning reference)
        {
            // The URL doubles as the shown source text, because this warning type carries only a
            // URL.
            var wrapper = new WebBrowserReferenceWrapper(this.browser)
            {
                Source = reference.Url,
                Url = reference.Url
            };
            return wrapper;
        }
    }

    /// <summary>
    /// Reference wrapper used in view.
    /// </summary>
    public class WebBrowserReferenceWrapper
    {
        private readonly IStartWebBrowser browser;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebBrowserReferenceWrapper"/> class.
        /// </summary>
        /// <param name="browser">The browser.</param>
        public WebBrowserReferenceWrapper(IStartWebBrowser browser)
        {
            this.browser = browser;
        }

        /// <summary>
        /// Gets or sets Source.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets Url.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets OpenClickCommand.
        /// </summary>
        public ICommand ClickCommand
        {
            // A new command is made on every read; it opens whatever Url holds at the time of the
            // click.
            get { return new ActionCommand(() => this.browser.OpenExternalLink(this.Url)); }
        }
    }
}
