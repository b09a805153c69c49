/*
 * Declares the single call that routes a message onward, given the XElement itself, the Guid of
 * its message document and its parsed MsgHead.
 */
namespace FM.Core
{
    using FM.Common.DataModel.AppRec.V2004_11_20;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.M28.V2012_06_11;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds.Base64;
    using FM.Common.Framework;
    using FM.Core.Framework;
    using M1 = FM.Common.DataModel.M1;
    using M252 = FM.Common.DataModel.M252;
    using M253 = FM.Common.DataModel.M253;
    using MV = FM.Common.DataModel.MV;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System;

    /// <summary>
    /// The contract MessageDispatcher serves; its members are the ones MessageDispatcher offers.
    /// </summary>
    public interface IMessageDispatcher
    {
        /// <summary>
        /// element and msgHead are passed separately, so both the raw XML and the typed header
        /// reach the dispatcher.
        /// </summary>
        void DispatchMessage(XElement element, Guid messageDocumentId, MsgHead msgHead);
    }
}
