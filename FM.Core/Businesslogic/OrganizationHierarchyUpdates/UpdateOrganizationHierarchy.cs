using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories;
using Sydanor.Samlepunktet.Library.Test.DirectoryService;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    /// <summary>
    /// One update of an institution's organisation hierarchy: its units are fetched from the organisation
    /// directory by the institution's RESH id and stored as the hierarchy's tree; a node the directory still
    /// holds keeps its id, type of node, default prescription type, institution and links. The update's log
    /// entry is written at the start and given its outcome at the end; its text is the update's progress.
    /// </summary>
    public class UpdateOrganizationHierarchy : IUpdateOrganizationHierarchy
    {
        private readonly IOrfuWebService orfuWebService;
        private readonly IOrganizationHierarchyRepository hierarchyRepository;
        private readonly IOrganizationHierarchyUpdateLogRepository logRepository;

        private OrganizationHierarchyUpdateLogItem currentLog;

        public UpdateOrganizationHierarchy(IOrfuWebService orfuWebService, IOrganizationHierarchyRepository hierarchyRepository, IOrganizationHierarchyUpdateLogRepository logRepository)
        {
            this.orfuWebService = orfuWebService;
            this.hierarchyRepository = hierarchyRepository;
            this.logRepository = logRepository;
        }

        /// <summary>
        /// False when the update fails (the directory cannot be reached, or does not know the RESH id); the
        /// reason is the log's text. An unchanged hierarchy is not stored again.
        /// </summary>
        public bool Start(OrganizationHierarchyUpdateTaskParameter parameter)
        {
            var stored = hierarchyRepository.GetHierarchyOrganizationbyResh(parameter.ReshIdOfRootNode);
            var text = $"Henter organisasjonsstrukturen for RESH-id {parameter.ReshIdOfRootNode}";
            currentLog = logRepository.GetUpdateLog(logRepository.CreateNewLog(parameter.UserId, text, parameter.IsAutomaticUpdate, stored?.Id));

            OrfuProcessingResult result;
            try
            {
                result = Process(parameter.ReshIdOfRootNode, stored);
                currentLog.ProgressText = result == OrfuProcessingResult.Updated ? "Organisasjonsstrukturen er oppdatert" : "Organisasjonsstrukturen er uendret";
            }
            catch (Exception ex)
            {
                result = OrfuProcessingResult.Error;
                currentLog.ProgressText = "Oppdateringen av organisasjonsstrukturen feilet: " + ex.Message;
            }

            currentLog.WasUpdateSuccessful = result != OrfuProcessingResult.Error;
            logRepository.UpdateLog(currentLog);
            return result != OrfuProcessingResult.Error;
        }

        private OrfuProcessingResult Process(string reshId, OrganizationHierarchy stored)
        {
            var units = orfuWebService.GetOrganizationData(reshId) ?? new UnitData[0];
            var rootUnit = units.FirstOrDefault(unit => unit.ReshId == reshId);
            if (rootUnit == null)
            {
                throw new InvalidOperationException($"Organisasjonsregisteret har ingen enhet med RESH-id {reshId}");
            }

            var storedNodes = new Dictionary<string, OrganizationHierarchy>();
            Collect(stored, storedNodes);
            var root = Build(rootUnit, null, units.ToLookup(unit => unit.ParentReshId), storedNodes);
            if (stored != null && stored.EqualsHierarchies(root))
            {
                return OrfuProcessingResult.NothingToUpdate;
            }

            hierarchyRepository.UpdateHiearchyAndDefaultPrescriptions(root);
            return OrfuProcessingResult.Updated;
        }

        private static void Collect(OrganizationHierarchy node, Dictionary<string, OrganizationHierarchy> nodes)
        {
            if (node == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(node.ReshId) && !nodes.ContainsKey(node.ReshId))
            {
                nodes.Add(node.ReshId, node);
            }

            node.Children.ForEach(child => Collect(child, nodes));
        }

        /// <summary>
        /// The unit's node with the units under it (those naming it as their parent).
        /// </summary>
        private static OrganizationHierarchy Build(UnitData unit, OrganizationHierarchy parent, ILookup<string, UnitData> unitsByParent, Dictionary<string, OrganizationHierarchy> storedNodes)
        {
            storedNodes.TryGetValue(unit.ReshId, out var known);
            var node = new OrganizationHierarchy(unit.Name, unit.ReshId, known?.Id ?? SequentialGuid.NewGuid(), unit.UnitType.ToString(),
                known?.NodeType ?? (parent == null ? NodeType.Institution : NodeType.Department), parent, false, null, known?.DefaultPrescriptionType)
            {
                Institution = known?.Institution,
                Hyperlinks = known?.Hyperlinks ?? new List<Hyperlink>()
            };

            foreach (var child in unitsByParent[unit.ReshId].Where(u => u.ReshId != unit.ReshId))
            {
                node.Children.Add(Build(child, node, unitsByParent, storedNodes));
            }

            return node;
        }

        public string GetProgress()
        {
            return currentLog?.ProgressText ?? string.Empty;
        }

        public OrganizationHierarchyUpdateLogItem GetCurrentUpdateInProgress()
        {
            return currentLog;
        }
    }
}
