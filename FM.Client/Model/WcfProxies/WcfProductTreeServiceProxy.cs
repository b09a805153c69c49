/*
 * Client-side proxy for the product tree service. Each method hands the inherited Execute a lambda
 * that calls the IWcfProductTreeService operation of the same name with the caller's arguments,
 * and returns whatever Execute returns. The class keeps no state of its own, so the calls can be
 * made in any order. Nothing here checks, caches or reshapes arguments or results, so any change
 * to the service contract has to be mirrored here method for method.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.DataModel;
using System.Xml.Linq;
using FM.Common.DataModel.Warnings;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Derives from the generic base and also implements the contract interface itself, so an
    /// instance can be handed to any code that expects an IWcfProductTreeService.
    /// </summary>
    public class WcfProductTreeServiceProxy : WcfServiceProxy<IWcfProductTreeService>, IWcfProductTreeService
    {
        /// <summary>
        /// The service locator goes straight to the base constructor; this class stores nothing
        /// itself.
        /// </summary>
        public WcfProductTreeServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public IList<ProductTreeNode> GetNutritionSupportRootNodes(Guid? patientId)
        {
            // The nullable patientId is captured by the lambda without a check, so a null value
            // reaches the service call unchanged.
            return Execute(x => x.GetNutritionSupportRootNodes(patientId));
        }

        public IList<ProductTreeNode> GetMedicalDisposableRootNodes(Guid? patientId)
        {
            return Execute(x => x.GetMedicalDisposableRootNodes(patientId));
        }

        public IList<ProductTreeNode> GetChildrenOfNode(Guid? patientId, int nodeId)
        {
            return Execute(x => x.GetChildrenOfNode(patientId, nodeId));
        }

        public IList<XElement> GetVilkarForNode(int nodeId)
        {
            return Execute(x => x.GetVilkarForNode(nodeId));
        }

        public IList<XElement> GetOppfVilkarForNode(int nodeId)
        {
            return Execute(x => x.GetOppfVilkarForNode(nodeId));
        }

        public IList<XElement> GetOppfVilkarForProductGroupCode(string productGroupCode)
        {
            return Execute(x => x.GetOppfVilkarForProductGroupCode(productGroupCode));
        }

        public IList<SlvWarning> GetVarselSlvForNode(int nodeId)
        {
            return Execute(x => x.GetVarselSlvForNode(nodeId));
        }

        public string GetSelectedItemTextForNode(int nodeId)
        {
            return Execute(x => x.GetSelectedItemTextForNode(nodeId));
        }

        public HandelsvareInfo GetHandelsvareInformation(int nodeId)
        {
            return Execute(x => x.GetHandelsvareInformation(nodeId));
        }

        public HandelsvareInfo GetHandelsvareInformationForNearestPrescribableNode(int nodeId)
        {
            return Execute(x => x.GetHandelsvareInformationForNearestPrescribableNode(nodeId));
        }

        public HandelsvareInfo GetHandelsvareInformationByProductGroupCode(string productGroupCode, string productId)
        {
            return Execute(x => x.GetHandelsvareInformationByProductGroupCode(productGroupCode, productId));
        }

        public string GetProductGroupCodeForProduct(string productCode, string groupCode)
        {
            return Execute(x => x.GetProductGroupCodeForProduct(productCode, groupCode));
        }

        public HandelsvareInfo GetHandelsvareInfoForProduct(string productCode)
        {
            return Execute(x => x.GetHandelsvareInfoForProduct(productCode));
        }

        public bool IsHandelsvarePrescribableToPatient(Guid patientId, CodedValue prodGruppe, string handelsvareId)
        {
            return Execute(x => x.IsHandelsvarePrescribableToPatient(patientId, prodGruppe, handelsvareId));
        }
    }
}
