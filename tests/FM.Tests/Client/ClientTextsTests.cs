using Xunit;
using ClientTexts = FM.Client.ViewModel.I18NProperties;
using CommonTexts = FM.Common.Framework.I18N.I18NProperties;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's texts: one class (the client's I18NProperties, built on FM.Common's) defines every key once
    /// when it is first used; untranslated texts show their default between tildes.
    /// </summary>
    public class ClientTextsTests
    {
        [Fact]
        public void A_text_the_screens_name_shows_its_default_until_translated()
        {
            Assert.Equal("~Header tab inbox~", ClientTexts.Instance.S40HeaderTabInbox);
        }

        [Fact]
        public void A_text_with_arguments_puts_them_in_its_placeholders()
        {
            Assert.Equal("~Delete protocol message: Protokoll A~", ClientTexts.Instance.C04DeleteProtocolMessage("Protokoll A"));
        }

        [Fact]
        public void The_common_layers_instance_is_set_for_callers_outside_the_client()
        {
            Assert.NotNull(CommonTexts.Instance);
        }
    }
}
