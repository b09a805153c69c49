namespace FM.Core
{
    using FM.Common.DataModel.AppRec.V2004_11_20;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.M28.V2012_06_11;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds.Base64;
    using FM.Common.Framework;
    using FM.Common.Helpers;
    using FM.Common.Logging;
    using FM.Core.DataModel.MessageContainer;
    using FM.Core.Framework;
    using M1 = FM.Common.DataModel.M1;
    using M12 = FM.Common.DataModel.M12;
    using M12_DEPRECATED = FM.Common.DataModel.M12.DEPRECATED;
    using M15 = FM.Common.DataModel.M15;
    using M252 = FM.Common.DataModel.M252;
    using M253 = FM.Common.DataModel.M253;
    using M6 = FM.Common.DataModel.M6;
    using M6_DEPRECATED = FM.Common.DataModel.M6.DEPRECATED;
    using M7 = FM.Common.DataModel.M7;
    using M8 = FM.Common.DataModel.M8;
    using M8_DEPRECATED = FM.Common.DataModel.M8.DEPRECATED;
    using MV = FM.Common.DataModel.MV;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System;
    using Xml.Schema.Linq;

    /// <summary>
    /// The contract MessageDispatcher serves; its members are the ones MessageDispatcher offers.
    /// </summary>
    public interface IMessageDispatcher
    {
        void DispatchMessage(XElement element, Guid messageDocumentId, MsgHead msgHead);
    }
}
