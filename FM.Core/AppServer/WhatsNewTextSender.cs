/*
 * Mails the what's-new text once and then switches the sending flag off in the server
 * configuration, so later calls send nothing until the flag is set again.
 */
using System;
using System.Collections.Generic;

using FM.Common.Framework;
using FM.Common.WhatsNew;
using FM.Core.MailBox;
using FM.Core.Repositories;

using JetBrains.Annotations;

namespace FM.Core.AppServer
{

    internal class WhatsNewTextSender : IWhatsNewTextSender
    {
      private readonly IServiceLocator locator;
      private readonly IReadWhatsNewText whatsNew;

      public WhatsNewTextSender(
        [NotNull]IServiceLocator locator,
        [NotNull]IReadWhatsNewText whatsNew)
      {
        this.locator = locator;
        this.whatsNew = whatsNew;
      }

      public void SendMessagesIfNeeded()
      {
        using (new RequestScope())
        {
          var mailSender = locator.Get<IMailSender>();
          var configurationRepo = locator.Get<IServerConfigurationRepository>();
          // Sending needs both the flag and a non-empty heading; with an empty heading nothing is
          // sent and the flag stays on.
          if (configurationRepo.SendWhatsNewText && !String.IsNullOrEmpty(whatsNew.WhatsNewHeading))
          {
            mailSender.WhatsNewText(null);
            // Saving "0" under this key is what stops the text from being sent again on the next
            // call.
            configurationRepo.Save(new Dictionary<string, string>
                                   {
                                     {"System.SendWhatsNewText", "0"}
                                   });
          }
        }
      }
    }
}
