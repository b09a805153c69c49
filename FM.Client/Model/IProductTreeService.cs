/*
 * Declares browsing a product tree. It reads nutrition support and medical disposable root nodes,
 * the children of a node by int id, and per-node vilkar, SLV warnings and selected-item text. It
 * also declares HandelsvareInfo lookups by product code, node id or product group code. Tree reads
 * run through callbacks and take an optional patient id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Client.Model
{
    public interface IProductTreeService
    {
        void GetNutritionSupportRootNodes(Guid? patientId,
                                          Action<IResult<IEnumerable<ProductTreeNode>>> callback);

        void GetMedicalDisposableRootNodes(Guid? patientId,
            Action<IResult<IEnumerable<ProductTreeNode>>> callback);

        void GetChildrenOfNode(Guid? patientId,
                               int nodeId,
                               Action<IResult<IEnumerable<ProductTreeNode>>> callback);

        /// <summary>
        /// GetVilkarForNode has both forms; the synchronous one returns an IList, while the
        /// callback one below delivers an IEnumerable.
        /// </summary>
        IList<Vilkar> GetVilkarForNode(int nodeId);
        void GetVilkarForNodeAsync(int nodeId, Action<IResult<IEnumerable<Vilkar>>> callback);

        void GetVarselSlvForNode(int nodeId, Action<IResult<IEnumerable<SlvWarning>>> callback);
        void GetSelectedItemTextForNode(int nodeId, Action<IResult<string>> callback);
        void GetProductGroupCodeForProduct(string productCode, string groupCode, Action<IResult<string>> callback);

        HandelsvareInfo GetHandelsvareInfoForProduct(string productCode);
        HandelsvareInfo GetHandelsvareInformation(int nodeId);
        /// <summary>
        /// productId defaults to null, so a caller may look up by product group code alone.
        /// </summary>
        HandelsvareInfo GetHandelsvareInformationByProductGroupCode(string productGroupCode, string productId = null);
        /// <summary>
        /// Returns the vilkar for a product group code as raw XML elements, not as Vilkar objects.
        /// </summary>
        IList<XElement> GetOppfVilkarForProductGroupCode(string productGroupCode);
    }
}
