/*
 * Serves a product-group tree to clients and decides, per patient, which groups and products can
 * be prescribed. Tree nodes come from the product group repository, reimbursement data
 * ("Refusjonshjemmel" and "Refusjonsgruppe") from the refusjon repository, and the conditions
 * ("vilkar") from the vilkar repository. When a node is flagged prescribable and carries
 * conditions, each condition is validated against the patient and current user, and one failure
 * marks the node not prescribable. Most public methods start from a node id, climb to the parent
 * group where needed, and build either tree nodes for display or a HandelsvareInfo for
 * prescribing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using Vilkar = FM.Common.DataModel.M30.V2013_10_08.Vilkar;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.AppServer
{
    // ReSharper disable InconsistentNaming
    public class WcfProductTreeService : IWcfProductTreeService
    {
        private readonly IWcfSlvWarningService slvWarningService;
        private readonly IRefusjonRepository refusjonRepository;
        private readonly IVilkarRepository vilkarRepository;
        private readonly IProductGroupRepository productGroupRepository;
        private readonly IHandelsvareRepository handelsvareRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IConditionValidatorProvider conditionValidatorProvider;
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly IWcfConfigurationService configurationService;
        private readonly IInstitutionInformation institutionInformation;
        
        /// <summary>
        /// Flag columns on ProductGroupNode (Prescribable, HasChildren, HasVilkarOfType1Or2 and
        /// others) are chars, and '1' is the only value read as set; anything else counts as false.
        /// </summary>
        private const char True = '1';

        public WcfProductTreeService(
            IWcfSlvWarningService slvWarningService,
            IRefusjonRepository refusjonRepository, 
            IVilkarRepository vilkarRepository, 
            IProductGroupRepository productGroupRepository, 
            IHandelsvareRepository handelsvareRepository, 
            IPatientRepository patientRepository,
            IConditionValidatorProvider conditionValidatorProvider,
            IUserRepository userRepository,
            IUserInformation userInformation,
            IWcfConfigurationService configurationService,
            IInstitutionInformation institutionInformation)
        {
            this.vilkarRepository = vilkarRepository;
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.conditionValidatorProvider = conditionValidatorProvider;
            this.patientRepository = patientRepository;
            this.handelsvareRepository = handelsvareRepository;
            this.productGroupRepository = productGroupRepository;
            this.refusjonRepository = refusjonRepository;
            this.slvWarningService = slvWarningService;
            this.configurationService = configurationService;
            this.institutionInformation = institutionInformation;
        }

        #region IWcfProductTreeService Members

        /// <summary>
        /// A null patientId gives a null patient, so child nodes keep their stored prescribable
        /// flag with no condition check.
        /// </summary>
        public IList<ProductTreeNode> GetNutritionSupportRootNodes(Guid? patientId)
        {
            var patient = patientId.HasValue ? patientRepository.GetPatientLimitedInfoById(patientId.Value) : null;
            // Lists the children of the node whose code is "6", in the order and form
            // GetChildrenOfNode(patient, node) produces.
            return GetChildrenOfNodeWithCode(patient, "6");
        }

        public IList<ProductTreeNode> GetMedicalDisposableRootNodes(Guid? patientId)
        {
            var patient = patientId.HasValue ? patientRepository.GetPatientLimitedInfoById(patientId.Value) : null;
            // Same as the method above, but for the node with code "5".
            return GetChildrenOfNodeWithCode(patient, "5");
        }

        public IList<ProductTreeNode> GetChildrenOfNode(Guid? patientId, int nodeId)
        {
            var patient = patientId.HasValue ? patientRepository.GetPatientLimitedInfoById(patientId.Value) : null;

            return GetChildrenOfNode(patient, productGroupRepository.GetNodeById(nodeId));
        }

        public IList<XElement> GetVilkarForNode(int nodeId)
        {
            // Reuses GetOppfVilkarForNode and unwraps each element to its inner Vilkar; the cast
            // expects each XElement to be an OppfVilkar instance.
            return GetOppfVilkarForNode(nodeId).Select(element => ((OppfVilkar)element).Vilkar.Untyped).ToList();
        }

        public IList<XElement> GetOppfVilkarForNode(int nodeId)
        {
            List<OppfVilkar> vilkars = new List<OppfVilkar>();
            var group = productGroupRepository.GetNodeById(nodeId);
            // Conditions hang on groups, so a product node is replaced by its direct parent before
            // the lookup.
            if (group.IsProduct)
            {
                group = productGroupRepository.GetNodeById(group.Parent);
            }
            vilkars.AddRange(GetOppfVilkarForRefusjonsGruppeByGruppeNr(group.Code));
            return vilkars.Select(item => item.Untyped).ToList();
        }

        public IList<XElement> GetOppfVilkarForProductGroupCode(string productGroupCode)
        {
            return GetOppfVilkarForRefusjonsGruppeByGruppeNr(productGroupCode).Select(x => x.Untyped).ToList();
        }

        /// <summary>
        /// Lazy iterator: nothing is fetched until enumerated, and each new enumeration repeats the
        /// repository calls. It yields the active, valid conditions of every active reimbursement
        /// group with the given number, skipping groups that list no conditions.
        /// </summary>
        private IEnumerable<OppfVilkar> GetOppfVilkarForRefusjonsGruppeByGruppeNr(string gruppeNr)
        {
            foreach (var refusjonGruppe in refusjonRepository.GetActiveRefusjonsgruppeByGruppeNr(gruppeNr))
            {
                if (refusjonGruppe.RefVilkar.Any())
                {
                    foreach (var vilkar in vilkarRepository.GetActiveAndValidOppfVilkarById(refusjonGruppe.RefVilkar))
                    {
                        yield return vilkar;
                    }
                }
            }
        }

        public IList<FM.Common.DataModel.Warnings.SlvWarning> GetVarselSlvForNode(int nodeId)
        {
            var node = productGroupRepository.GetNodeById(nodeId);
            // Warnings exist only for products, so a group always gets an empty list.
            if (node.IsGroup)
            {
                return new List<FM.Common.DataModel.Warnings.SlvWarning>();
            }

            // For a product node, the node code is used as the product id.
            return slvWarningService.GetSlvWarningsForHandelsvare(node.Code);
        }

        /// <summary>
        /// Builds the label shown for a selected node: the node text plus the last space-separated
        /// word of the reimbursement basis name in parentheses, e.g. text "Bandage" with a name
        /// ending in "5-22" gives "Bandage (5-22)".
        /// </summary>
        public string GetSelectedItemTextForNode(int nodeId)
        {
            string itemText;
            var node = productGroupRepository.GetNodeById(nodeId);
            if (node.IsGroup)
            {
                // Throws ArgumentFaultException unless exactly one active basis exists for the
                // group code.
                Refusjonshjemmel refusjonshjemmel = GetRefusjonshjemmelForGroupNr(node.Code);
                if (refusjonshjemmel != null)
                {
                    var split = refusjonshjemmel.Refusjonshjemmel1.DN.Split(' ');
                    itemText = string.Format("{0} {1}", node.Text, split.Any() ? "(" + split.Last() + ")" : string.Empty);
                }
                else
                {
                    itemText = node.Text;
                }
            }
            else
            {
                OppfHandelsvare variant = handelsvareRepository.GetOppfHandelsvareById(node.ObjId);

                // Starts from the material name, which stays the result if no prescribable
                // ancestor yields a basis.
                itemText = variant.MedForbMatr == null ? "" : variant.MedForbMatr.Navn;

                Refusjonshjemmel rf = null;
                ProductGroupNode parent = productGroupRepository.GetNodeById(node.Parent);
                // Walks up the ancestors, asking only those flagged prescribable for a basis,
                // until one is found or GetNodeById returns null.
                while (rf == null && parent != null)
                {
                    if (parent.Prescribable == True)
                    {
                        rf = GetRefusjonshjemmelForGroupNr(parent.Code);
                    }
                    parent = productGroupRepository.GetNodeById(parent.Parent);
                }

                if (rf != null)
                {
                    var split = rf.Refusjonshjemmel1.DN.Split(' ');
                    itemText = string.Format("{0} {1}", node.Text, split.Any() ? "(" + split.Last() + ")" : string.Empty);
                }
            }

            return itemText;
        }

        /// <summary>
        /// For a product node the parent group supplies the reimbursement data and the product
        /// supplies the variant; for a group node only the group is used.
        /// </summary>
        public HandelsvareInfo GetHandelsvareInformation(int nodeId)
        {
            var node = productGroupRepository.GetNodeById(nodeId);
            
            HandelsvareInfo data;
            if (node.IsGroup)
            {
                data = GetPrescriptionData(node, null);
            }
            else
            {
                ProductGroupNode parent = productGroupRepository.GetNodeById(node.Parent);
                data = GetPrescriptionData(parent, node);
            }

            return data;
        }

        public HandelsvareInfo GetHandelsvareInformationForNearestPrescribableNode(int nodeId)
        {
            var node = productGroupRepository.GetNodeById(nodeId);

            // Skip parents until we find prescribable node
            while (node.Prescribable != True && node.Parent != 0)
            {
                node = productGroupRepository.GetNodeById(node.Parent);
            }

            return GetHandelsvareInformation(node.Id);
        }

        /// <summary>
        /// Returns null when the group code is unknown or no direct product child has the given
        /// productId; an empty productId asks for the group's own data.
        /// </summary>
        public HandelsvareInfo GetHandelsvareInformationByProductGroupCode(string productGroupCode, string productId)
        {
            HandelsvareInfo data = null;
            var group = productGroupRepository.GetNodeByCode(productGroupCode);
            if (group != null)
            {
                if (!string.IsNullOrEmpty(productId))
                {
                    var node = productGroupRepository.GetChildrenOfNode(group.Id).FirstOrDefault(x => x.Code == productId && x.IsProduct);
                    
                    if (node != null)
                    {
                        data = GetPrescriptionData(group, node);
                     }
                }
                else
                {
                    data = GetPrescriptionData(group, null);
                }
            }

            return data;
        }

        /// <summary>
        /// Returns the code of the first group among the product's parent nodes, or null if none. A
        /// non-empty groupCode filters by substring match, so "12" also matches "123".
        /// </summary>
        public string GetProductGroupCodeForProduct(string productCode, string groupCode)
        {
            string code;

            IEnumerable<ProductGroupNode> nodes = productGroupRepository.GetParentNodeByCode(productCode);

            if (string.IsNullOrEmpty(groupCode))
            {
                code = nodes.Where(gr => gr.IsGroup).Select(gr => gr.Code).FirstOrDefault();
            }
            else
            {
                code = nodes.Where(gr => gr.IsGroup && gr.Code.Contains(groupCode)).Select(gr => gr.Code).FirstOrDefault();
            }

            return code;
        }

        public HandelsvareInfo GetHandelsvareInfoForProduct(string productCode)
        {
            HandelsvareInfo data = null;

            IEnumerable<ProductGroupNode> nodes = productGroupRepository.GetNodesByCodes(new[] { productCode });
            // Data is returned only when the code maps to exactly one node; zero or several
            // matches give null.
            if (nodes.Count() == 1)
            {
                var node = nodes.First();
                ProductGroupNode parent = productGroupRepository.GetNodeById(node.Parent);
                if (parent != null)
                {
                    data = GetPrescriptionData(parent, node);
                }
            }
            return data;
        }

        #endregion

        /// <summary>
        /// Combines the group's reimbursement basis and group with the optional product variant.
        /// Prescribability comes from the product when given, else from the group; IsGroup is true
        /// only when no product is passed.
        /// </summary>
        private HandelsvareInfo GetPrescriptionData(ProductGroupNode groupNode, ProductGroupNode productNode)
        {
            Refusjonshjemmel rh = GetRefusjonshjemmelForGroupNr(groupNode.Code);

            // Throws ArgumentFaultException when the basis lists no groups.
            if (!rh.Refusjonsgruppe.Any())
            {
                throw new ArgumentFaultException(string.Format("No Refusjonshjemmel found with gruppe nr '{0}', exactly one should be found.", groupNode.Code));
            }

            // Throws InvalidOperationException if none of the listed groups has the node's code.
            Refusjonsgruppe rg = rh.Refusjonsgruppe.First(x => x.GruppeNr.V == groupNode.Code);

            bool isPrescribable = groupNode.Prescribable == True;
            if (productNode != null)
            {
                isPrescribable = productNode.Prescribable == True;
            }

            OppfHandelsvare variant = null;
            if (productNode != null)
            {
                variant = handelsvareRepository.GetOppfHandelsvareById(productNode.ObjId);
            }

            return new HandelsvareInfo
            {
                IsPrescribable = isPrescribable,
                IsGroup = productNode == null,
                MedForbMatr = variant != null && variant.MedForbMatr != null ? variant.MedForbMatr.Untyped : null,
                Refusionshjemmel = rh.Refusjonshjemmel1,
                ProductGroupNr = rg.GruppeNr,
                FestId = variant == null ? null : variant.Id,
            };
        }

        /// <summary>
        /// Throws ArgumentFaultException when the active basis count is zero or more than one;
        /// otherwise returns the single match.
        /// </summary>
        private Refusjonshjemmel GetRefusjonshjemmelForGroupNr(string groupNr)
        {
            var data = refusjonRepository.GetActiveRefusjonshjemmelByGruppeNr(groupNr);
            if (data.Count() != 1)
            {
                throw new ArgumentFaultException(string.Format(
                    "Found multiple Refusjonshjemmel for group with gruppe nr '{0}', exactly one should be found.",
                    groupNr));
            }
            return data.First();
        }

        private IList<ProductTreeNode> GetChildrenOfNodeWithCode(PatientLimitedInfo patient, string code)
        {
            var node = productGroupRepository.GetNodeByCode(code);
            return GetChildrenOfNode(patient, node);
        }

        /// <summary>
        /// Children containing any product are sorted by text, otherwise by code, using string
        /// ordering, so "10" precedes "2". Conditions are looked up once per list, by this parent's
        /// code, only if some child is prescribable with type 1 or 2 conditions; because the
        /// sequence is lazy, the repository is queried again for each child that enumerates it.
        /// </summary>
        private IList<ProductTreeNode> GetChildrenOfNode(PatientLimitedInfo patient, ProductGroupNode node)
        {
            IEnumerable<Vilkar> vilkars = null;
            List<ProductGroupNode> productGroupNodes = productGroupRepository.GetChildrenOfNode(node.Id).ToList();

            if (productGroupNodes.Where(item => item.IsProduct).Any())
            {
                productGroupNodes = productGroupNodes.OrderBy(n => n.Text).ToList();

                if (productGroupNodes.Where(item => item.Prescribable == True && item.HasVilkarOfType1Or2 == True).Any())
                {
                    vilkars = GetOppfVilkarForRefusjonsGruppeByGruppeNr(node.Code).Select(oppfVilkar => oppfVilkar.Vilkar);
                }
            }
            else
            {
                productGroupNodes = productGroupNodes.OrderBy(n => n.Code).ToList();
            }

            return productGroupNodes.Select(item => ConvertNode(vilkars, patient, item)).ToList();
        }

        /// <summary>
        /// Loads the patient only when conditions will actually be checked, so non-prescribable or
        /// condition-free nodes cost no patient lookup.
        /// </summary>
        private ProductTreeNode ConvertNode(IEnumerable<Vilkar> vilkars, Guid patientId, ProductGroupNode node)
        {
            bool isPrescribable = node.Prescribable == True;
            PatientLimitedInfo patient = null;

            if (isPrescribable &&
                (vilkars != null || (node.HasVilkarOfType1Or2 == True && node.IsGroup)))
            {
                patient = patientRepository.GetPatientLimitedInfoById(patientId);
            }

            return ConvertNode(vilkars, patient, node);
        }

        /// <summary>
        /// When conditions were not passed in, a prescribable group with type 1 or 2 conditions
        /// loads its own by its code. Validation runs only when both conditions and a patient
        /// exist; otherwise the stored flag is kept.
        /// </summary>
        private ProductTreeNode ConvertNode(IEnumerable<Vilkar> vilkars, PatientLimitedInfo patient, ProductGroupNode node)
        {
            bool isPrescribable = node.Prescribable == True;
            
            if (isPrescribable)
            {
                if (vilkars == null && node.HasVilkarOfType1Or2 == True && node.IsGroup)
                {
                    vilkars = GetOppfVilkarForRefusjonsGruppeByGruppeNr(node.Code).Select(oppfVilkar => oppfVilkar.Vilkar);
                }

                if (vilkars != null && patient != null)
                {
                    // The user is fetched once per node, before the loop, and shared by every
                    // condition check.
                    var user = userRepository.GetUserByUserId(userInformation.UserId);
                    // the node is prescribable, check the conditions(vilkars)
                    // if at least one of those conditions is false, the node is not actually prescribable..
                    foreach (var vilkar in vilkars)
                    {
                        // Validators get a fresh InstitutedBy, two null arguments, and whether the
                        // local organization is a hospital plus the current institution.
                        var validationResult = conditionValidatorProvider.GetConditionValidator(
                            vilkar,
                            patient,
                            user,
                            new InstitutedBy(),
                            null,
                            null,
                            configurationService.LocalOrganizationIsHospital(),
                            institutionInformation.GetCurrentInstitution()
                        ).Validate();

                        // The first failing condition clears the flag and stops the loop, so later
                        // conditions are not evaluated.
                        if (!validationResult.Successful)
                        {
                            isPrescribable = false;
                            break;
                        }
                    }
                }
            }

            string text = node.Text;
            // The code is appended only when both text and code are non-empty, e.g. "Plaster" and
            // "123" give "Plaster (123)".
            if (!string.IsNullOrEmpty(node.Text) && !string.IsNullOrEmpty(node.Code))
            {
                text = string.Format("{0} ({1})", node.Text, node.Code);
            }

            return new ProductTreeNode
            {
                Id = node.Id,
                Code = node.Code,
                Text = text,
                HasChildren = node.HasChildren == True,
                HasConditions = node.HasConditions == True,
                IsPrescribable = isPrescribable,
                HasPrescribableDescendant = node.HasPrescribableChild == True
            };
        }

        /**
         * Determine if patient is elligible for hmj to a specific product
         */
        public bool IsHandelsvarePrescribableToPatient(Guid patientId, CodedValue prodGruppe, string handelsvareId)
        {
            // Stays false when the group code is null or unknown.
            bool isPrescribable = false;
            if (prodGruppe != null)
            {
                var node = productGroupRepository.GetNodeByCode(prodGruppe.V);
                if (node != null)
                {
                    bool hasHandelsvareId = !string.IsNullOrEmpty(handelsvareId);

                    // Converting the group with no preset conditions makes it load and check its
                    // own conditions against the patient.
                    var groupTreeNode = ConvertNode(null, patientId, node);
                    if (groupTreeNode != null)
                    {
                        // Throws ArgumentFaultException when the group's reimbursement basis is
                        // missing or not unique.
                        var groupInfo = GetHandelsvareInformation(groupTreeNode.Id);
                        if (groupInfo != null)
                        {
                            var prescribableProduct = false;
                            if (hasHandelsvareId)
                            {
                                // Find product
                                var children = GetChildrenOfNode(patientId, groupTreeNode.Id);
                                var product = children.Where(p => p.IsPrescribable && p.Code == handelsvareId).FirstOrDefault();

                                prescribableProduct = product != null && product.IsPrescribable;
                            }

                            // Access to the group alone is enough; otherwise the named product
                            // must be prescribable.
                            isPrescribable = groupTreeNode.IsPrescribable || prescribableProduct;
                        }
                    }
                }
            }

            return isPrescribable;
        }
        
    }
}
