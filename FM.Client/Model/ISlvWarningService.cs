/*
 * Looks up OppfVarselSlv warnings by several kinds of key. Most lookups come in pairs: one form
 * delivers the list through an IResult callback and the other returns it directly. A batch call
 * returns prescription id strings instead of warnings.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using System;
using System.Collections.Generic;

namespace FM.Client.Model
{
    public interface ISlvWarningService
    {
        void GetVarselSlvByLegemiddelMerkevareId(string id, Action<IResult<IList<OppfVarselSlv>>> callback);
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelMerkevareId(string id);

        void GetVarselSlvByLegemiddelVirkestoffId(string id, Action<IResult<IList<OppfVarselSlv>>> callback);
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelVirkestoffId(string id);

        void GetVarselSlvByLegemiddelPakning(string id, Action<IResult<IList<OppfVarselSlv>>> callback);
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelPakning(string id);

        /// <summary>
        /// Preparation ids are Guids, unlike the string ids that the three lookups above take.
        /// </summary>
        void GetVarselSlvByPreparationId(Guid id, Action<IResult<IList<OppfVarselSlv>>> callback);
        IList<OppfVarselSlv> GetVarselSlvByPreparationId(Guid id);

        /// <summary>
        /// A whole LibItemInfo can only be looked up in the direct form; no callback form is
        /// declared.
        /// </summary>
        IList<OppfVarselSlv> GetVarselSlv(LibItemInfo item);

        /// <summary>
        /// To check which LibItems have SLV warnings, a list of prescription ids is returned.
        /// </summary>
        void GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems, Action<IResult<IList<string>>> callback);
    }
}
