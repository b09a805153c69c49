namespace FM.Core.AppServer
{
    using FM.Common.Framework;
    using FM.Common.WhatsNew;
    using FM.Core.MailBox;
    using FM.Core.Repositories;
    using JetBrains.Annotations;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// The contract WhatsNewTextSender serves; its members are the ones WhatsNewTextSender offers.
    /// </summary>
    public interface IWhatsNewTextSender
    {
        void SendMessagesIfNeeded();
    }
}
