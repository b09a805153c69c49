/*
 * Declares one call that shows the protocols affected by a template change, given the new and old
 * template ids and names.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS76LinkTemplateToProtocolsPresenter
    {
        void ShowAffectedProtocols(IList<PrescriptionProtocol> affectedProtocols, Guid templateId, Guid oldTemplateId, string newTemplateName,
            string oldTemplateName);
    }
}
