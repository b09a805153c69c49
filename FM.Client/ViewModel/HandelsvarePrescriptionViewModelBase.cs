/*
 * Backs a popup form in which a trade-good prescription is made new, renewed with change, or
 * collected as template data. One of the three Initialize methods must run first. Each sets the
 * old prescription and the template flag, and each loads the product tree asynchronously through
 * the supplied getRootNodes delegate. Picking a tree node sets SelectedNode, which clears the
 * node's text, conditions and SLV notices and then fetches them again. Save branches on the mode
 * and leaves its outcome in Prescription, NewTemplatePrescriptionData, Cancelled and
 * CreateNewPrescription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.S19;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The prescription form of a trade good (handelsvare): a foodstuff (S19) or a medical disposable
    /// (S20). The user picks a group or product in the product tree, writes the instructions for use
    /// and a comment; Save creates the prescription (or, renewing with change, updates the old one)
    /// through IVibService. For a new template the form only hands back its data
    /// (NewTemplatePrescriptionData); for a template being edited only its name is changed.
    /// </summary>
    public abstract class HandelsvarePrescriptionViewModelBase<T> : ContextAwareViewModelBase<T>, IPopupViewModel
        where T : HandelsvarePrescriptionViewModelBase<T>
    {
        private readonly IViewNavigator navigator;
        private readonly IVibService vibService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IS50MedicationWarningsPresenter s50Presenter;

        /// <summary>
        /// Starts empty rather than null, so the tree binding has a collection before LoadRootNodes
        /// gets its reply. The reply replaces the whole collection instead of filling this one.
        /// </summary>
        private ObservableCollection<ProductTreeNodeItem> rootNodes = new ObservableCollection<ProductTreeNodeItem>();
        private ProductTreeNodeItem selectedNode;
        private string selectedGroup;
        private string instructions;
        private string comment;
        private DateTime? dischargeDate;
        private string templateName;
        /// <summary>
        /// Both lists start empty rather than null, and OnSelectedNodeChanged resets them to new
        /// empty lists. Bindings and HasSlvWarnings therefore see an empty list while nothing is
        /// chosen.
        /// </summary>
        private IList<Vilkar> conditions = new List<Vilkar>();
        private IList<SlvWarning> slvWarnings = new List<SlvWarning>();
        /// <summary>
        /// Collapsed means no template is being edited. IsEditingTemplate is derived from this
        /// field, so making it Visible is what switches the form into template editing.
        /// </summary>
        private Visibility editTemplateVisibility = Visibility.Collapsed;
        /// <summary>
        /// These three parts are visible by default, and only InitializeForNewTemplate collapses
        /// them.
        /// </summary>
        private Visibility dischargeDateVisibility = Visibility.Visible;
        private Visibility helfoApplicationBoxVisibility = Visibility.Visible;
        private Visibility saveAndCreateNewPrescriptionVisibility = Visibility.Visible;
        /// <summary>
        /// Set by InitializeFromOldPrescription and cleared by the other two initializers. While it
        /// is set, Save updates this prescription instead of creating one, and GetPrescriptionData
        /// keeps its prescription type.
        /// </summary>
        private VibItem oldPrescription;
        /// <summary>
        /// True only after InitializeForNewTemplate; it makes Save hand back the form's data
        /// instead of calling IVibService.
        /// </summary>
        private bool isForNewTemplate;
        /// <summary>
        /// Receives the patient id (null without a patient) and a callback that gets the loaded
        /// nodes; see LoadRootNodes.
        /// </summary>
        private readonly Action<Guid?, Action<IResult<IEnumerable<ProductTreeNode>>>> getRootNodes;
        private readonly Func<VibItem, ReseptHandelsvareViewer> getHandelsvare;
        /// <summary>
        /// The three text delegates let each subclass supply its own wording; editTemplateTitle
        /// receives TemplateName.
        /// </summary>
        private readonly Func<string> title;
        private readonly Func<string, string> editTemplateTitle;
        private readonly Func<string> selectedNodeValidationMessage;

        /// <param name="getRootNodes">The root nodes of this screen's product tree (for the context patient).</param>
        /// <param name="getHandelsvare">The trade good of an old prescription (its name and instructions for use).</param>
        protected HandelsvarePrescriptionViewModelBase(IViewNavigator navigator, IVibService vibService, IProductTreeService productTreeService,
            IMessageBoxPresenter messageBoxPresenter, IS50MedicationWarningsPresenter s50Presenter,
            Action<Guid?, Action<IResult<IEnumerable<ProductTreeNode>>>> getRootNodes, Func<VibItem, ReseptHandelsvareViewer> getHandelsvare,
            Func<string> title, Func<string, string> editTemplateTitle, Func<string> selectedNodeValidationMessage)
        {
            this.getRootNodes = getRootNodes;
            this.getHandelsvare = getHandelsvare;
            this.title = title;
            this.editTemplateTitle = editTemplateTitle;
            this.selectedNodeValidationMessage = selectedNodeValidationMessage;
            this.navigator = navigator;
            this.vibService = vibService;
            ProductTreeService = productTreeService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.s50Presenter = s50Presenter;
        }

        protected IProductTreeService ProductTreeService { get; private set; }

        public string Title
        {
            // Example: with EditTemplateVisibility Visible and TemplateName "X", the title is
            // editTemplateTitle("X"); otherwise it is title(). Because the title depends on both
            // values, both of their setters raise Title.
            get { return IsEditingTemplate ? editTemplateTitle(TemplateName) : title(); }
        }

        /// <summary>
        /// Renewing with change: the old prescription is changed without being renewed.
        /// </summary>
        public bool IsEditing { get; set; }

        /// <summary>
        /// The prescription saved; null while nothing was saved.
        /// </summary>
        public VibItemInfoBase Prescription { get; private set; }

        /// <summary>
        /// The form's data for a new template (InitializeForNewTemplate), once saved.
        /// </summary>
        public HandelsvarePrescriptionData NewTemplatePrescriptionData { get; private set; }

        /// <summary>
        /// The user asked for a template to be made from the saved prescription.
        /// </summary>
        public bool CreateTemplateFromPrescription { get; set; }

        /// <summary>
        /// The user asked for another new prescription after this one (save and create new).
        /// </summary>
        public bool CreateNewPrescription { get; private set; }

        public bool Cancelled { get; private set; }

        public bool IsLocked { get; set; }

        public string TemplateName
        {
            get { return templateName; }
            set
            {
                templateName = value;
                RaisePropertyChanged(x => x.TemplateName);
                // The title is built from the template name while a template is edited, so it must
                // be refreshed as well.
                RaisePropertyChanged(x => x.Title);
            }
        }

        public ObservableCollection<ProductTreeNodeItem> RootNodes
        {
            get { return rootNodes; }
            set
            {
                rootNodes = value;
                RaisePropertyChanged(x => x.RootNodes);
            }
        }

        public ProductTreeNodeItem SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                RaisePropertyChanged(x => x.SelectedNode);
                // CanSave depends on the chosen node, so the save state is refreshed before the
                // node's details are reloaded.
                RaisePropertyChanged(x => x.CanSave);
                // Runs after the notifications, so the view already shows the new node while its
                // text, conditions and notices are being fetched.
                OnSelectedNodeChanged();
            }
        }

        /// <summary>
        /// The chosen group or product as text.
        /// </summary>
        public string SelectedGroup
        {
            get { return selectedGroup; }
            set
            {
                selectedGroup = value;
                RaisePropertyChanged(x => x.SelectedGroup);
            }
        }

        public string Instructions
        {
            get { return instructions; }
            set
            {
                instructions = value;
                RaisePropertyChanged(x => x.Instructions);
            }
        }

        public string Comment
        {
            get { return comment; }
            set
            {
                comment = value;
                RaisePropertyChanged(x => x.Comment);
            }
        }

        public DateTime? DischargeDate
        {
            get { return dischargeDate; }
            set
            {
                dischargeDate = value;
                RaisePropertyChanged(x => x.DischargeDate);
            }
        }

        /// <summary>
        /// The general conditions (vilkår) of the chosen node.
        /// </summary>
        public IList<Vilkar> Conditions
        {
            get { return conditions; }
            private set
            {
                conditions = value;
                RaisePropertyChanged(x => x.Conditions);
            }
        }

        /// <summary>
        /// The notices from the medicines agency (SLV) on the chosen node.
        /// </summary>
        public IList<SlvWarning> SlvWarnings
        {
            get { return slvWarnings; }
            private set
            {
                slvWarnings = value;
                RaisePropertyChanged(x => x.SlvWarnings);
                // HasSlvWarnings is computed from this list, so it is raised together with it.
                RaisePropertyChanged(x => x.HasSlvWarnings);
            }
        }

        public bool HasSlvWarnings
        {
            get { return SlvWarnings != null && SlvWarnings.Any(); }
        }

        public Visibility EditTemplateVisibility
        {
            get { return editTemplateVisibility; }
            set
            {
                editTemplateVisibility = value;
                RaisePropertyChanged(x => x.EditTemplateVisibility);
                // IsEditingTemplate reads this value, and both CanSave and Title depend on it.
                RaisePropertyChanged(x => x.CanSave);
                RaisePropertyChanged(x => x.Title);
            }
        }

        public Visibility DischargeDateVisibility
        {
            get { return dischargeDateVisibility; }
            set
            {
                dischargeDateVisibility = value;
                RaisePropertyChanged(x => x.DischargeDateVisibility);
            }
        }

        public Visibility HelfoApplicationBoxVisibility
        {
            get { return helfoApplicationBoxVisibility; }
            set
            {
                helfoApplicationBoxVisibility = value;
                RaisePropertyChanged(x => x.HelfoApplicationBoxVisibility);
            }
        }

        public Visibility SaveAndCreateNewPrescriptionVisibility
        {
            get { return saveAndCreateNewPrescriptionVisibility; }
            set
            {
                saveAndCreateNewPrescriptionVisibility = value;
                RaisePropertyChanged(x => x.SaveAndCreateNewPrescriptionVisibility);
            }
        }

        protected bool IsEditingTemplate
        {
            // Template editing is read from the visibility of the editing part rather than from a
            // separate flag. Setting EditTemplateVisibility is the only way to enter this mode.
            get { return EditTemplateVisibility == Visibility.Visible; }
        }

        public void InitializeAsNew()
        {
            // Clearing both fields makes a form that was initialized another way behave as a plain
            // new prescription.
            oldPrescription = null;
            isForNewTemplate = false;
            LoadRootNodes();
        }

        public void InitializeForNewTemplate()
        {
            oldPrescription = null;
            isForNewTemplate = true;
            // Hiding the discharge date also makes GetPrescriptionData send null for it.
            DischargeDateVisibility = Visibility.Collapsed;
            HelfoApplicationBoxVisibility = Visibility.Collapsed;
            SaveAndCreateNewPrescriptionVisibility = Visibility.Collapsed;
            LoadRootNodes();
        }

        /// <summary>
        /// Fills the form from an old prescription (renewing with change) or a template (editing it).
        /// </summary>
        public void InitializeFromOldPrescription(VibItem vibItem)
        {
            oldPrescription = vibItem;
            isForNewTemplate = false;
            // The old item's product is shown as text only. SelectedNode stays null, so CanSave
            // stays false until the user picks a node in the tree, unless a template is being
            // edited.
            var handelsvare = getHandelsvare(vibItem);
            SelectedGroup = handelsvare.Name;
            Instructions = handelsvare.UsageInstructions;
            Comment = vibItem.Comment;
            DischargeDate = vibItem.DischargeDate;
            // The tree is loaded after the fields are filled, and its reply does not touch them.
            // The old values therefore stay until the user picks a node, which replaces
            // SelectedGroup.
            LoadRootNodes();
        }

        /// <summary>
        /// True when the form can be saved: a prescribable group or product is chosen (a template
        /// being edited keeps its product).
        /// </summary>
        public bool CanSave
        {
            // Example: with a node chosen whose Node.IsPrescribable is false and no template being
            // edited, this is false, and Save only shows the validation message.
            get { return IsEditingTemplate || (SelectedNode != null && SelectedNode.Node.IsPrescribable); }
        }

        public void Save()
        {
            // A failed check keeps the form open and leaves Cancelled and every result unchanged.
            if (!CanSave)
            {
                messageBoxPresenter.ShowNotification(Title, selectedNodeValidationMessage());
                return;
            }

            // Set before the branches, so every closing path below reports the form as not
            // cancelled.
            Cancelled = false;
            if (IsEditingTemplate)
            {
                // Nothing is sent to IVibService; the form just closes with TemplateName as set.
                // The cast to T holds because T is constrained to a subclass of this class.
                navigator.Close((T)this);
                return;
            }

            var data = GetPrescriptionData();
            // A new template only collects the data: no patient is needed and nothing is stored.
            if (isForNewTemplate)
            {
                NewTemplatePrescriptionData = data;
                navigator.Close((T)this);
                return;
            }

            var patient = Context != null ? Context.Patient : null;
            // Without a patient in the context nothing is saved, Prescription keeps its value and
            // the form stays open.
            if (patient == null)
            {
                return;
            }

            // With an old prescription, its Id is updated, and IsEditing decides whether it is
            // changed without being renewed. Otherwise a new prescription is created for the
            // patient. The returned item becomes Prescription.
            Prescription = oldPrescription != null
                ? vibService.UpdateHandelsvarePrescription(oldPrescription.Id, data, IsEditing, patient)
                : vibService.CreateNewHandelsvarePrescription(patient.Id, data);
            navigator.Close((T)this);
        }

        public void SaveAndCreateNewPrescription()
        {
            // Set before Save, so the flag is already on when Save closes the form.
            CreateNewPrescription = true;
            Save();
            // Prescription is null here after a failed check, with no patient, after collecting a
            // new template, or after editing a template. In each of these cases the request for a
            // follow-on prescription is dropped.
            if (Prescription == null)
            {
                CreateNewPrescription = false;
            }
        }

        public void Cancel()
        {
            // Every result is cleared, so nothing set by an earlier Save survives a cancel.
            Cancelled = true;
            CreateNewPrescription = false;
            Prescription = null;
            NewTemplatePrescriptionData = null;
            navigator.Close((T)this);
        }

        /// <summary>
        /// Shows the SLV notices on the chosen node (S50).
        /// </summary>
        public void ViewSlvWarnings()
        {
            // A null list is replaced by an empty one, so the S50 list opens empty. SelectedGroup
            // is passed along to name the product.
            var warnings = new MedicationWarnings();
            warnings.AddDataWarnings(SlvWarnings ?? new List<SlvWarning>());
            s50Presenter.ShowMedicationWarningList(warnings, SelectedGroup);
        }

        /// <summary>
        /// The form as prescription data: the chosen node, instructions, comment and discharge date;
        /// an old prescription keeps its prescription type, a new one takes the context's default.
        /// </summary>
        public HandelsvarePrescriptionData GetPrescriptionData()
        {
            // Only IsLocked is carried into the prescription properties.
            var properties = new PrescriptionProperties { IsLocked = IsLocked };
            // PrescriptionType example: an old prescription that has a type keeps it. A new one
            // takes Context.DefaultPrescriptionType, and with no context or no default it falls
            // back to ElectronicOrPrintoutPrescription. ProductTreeNodeId is -1 when no node is
            // chosen.
            return new HandelsvarePrescriptionData
            {
                ProductTreeNodeId = SelectedNode != null ? SelectedNode.Node.Id : -1,
                HandelsvareBruksveiledning = Instructions,
                Note = Comment,
                DischargeDate = DischargeDateVisibility == Visibility.Visible ? DischargeDate : null,
                PrescriptionProperties = properties,
                PrescriptionType = oldPrescription != null && oldPrescription.PrescriptionType != null
                    ? oldPrescription.PrescriptionType
                    : (Context != null && Context.DefaultPrescriptionType != null ? Context.DefaultPrescriptionType : CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription),
                Prescriber = Context != null ? Context.Prescriber : null
            };
        }

        private void LoadRootNodes()
        {
            // Without a context or patient, the id is null and is passed on as null, both to the
            // tree request and to every node item.
            var patientId = Context != null && Context.Patient != null ? (Guid?)Context.Patient.Id : null;
            getRootNodes(patientId, result =>
            {
                // A failed, null or empty reply gives an empty tree instead of an exception, and
                // null nodes are dropped below.
                var nodes = result != null && result.Successful && result.Value != null ? result.Value : Enumerable.Empty<ProductTreeNode>();
                // Each item gets a callback that sets SelectedNode. Choosing a node anywhere in
                // the tree therefore goes through the SelectedNode setter and reloads that node's
                // details.
                RootNodes = new ObservableCollection<ProductTreeNodeItem>(nodes.Where(x => x != null)
                    .Select(x => new ProductTreeNodeItem(x, ProductTreeService, patientId, item => SelectedNode = item)));
            });
        }

        private void OnSelectedNodeChanged()
        {
            // Cleared first, so the previous node's conditions and notices never show against the
            // new one while replies are outstanding, or at all when the new node is null.
            Conditions = new List<Vilkar>();
            SlvWarnings = new List<SlvWarning>();
            if (SelectedNode == null)
            {
                return;
            }

            // Captured so that each reply can be compared with the node that is chosen when the
            // reply arrives.
            var nodeId = SelectedNode.Node.Id;
            // The node's own text shows at once; the server's text replaces it if it comes back in
            // time.
            SelectedGroup = SelectedNode.Node.Text;
            ProductTreeService.GetSelectedItemTextForNode(nodeId, result =>
            {
                // A reply for a node that is no longer chosen is ignored, so a slow reply cannot
                // overwrite the text of a later choice. An empty reply keeps the node's own text.
                if (result != null && result.Successful && !string.IsNullOrEmpty(result.Value) && SelectedNode != null && SelectedNode.Node.Id == nodeId)
                {
                    SelectedGroup = result.Value;
                }
            });

            // Conditions are only requested for nodes that report having some; other nodes keep
            // the empty list set above.
            if (SelectedNode.Node.HasConditions)
            {
                ProductTreeService.GetVilkarForNodeAsync(nodeId, result =>
                {
                    if (result != null && result.Successful && result.Value != null && SelectedNode != null && SelectedNode.Node.Id == nodeId)
                    {
                        Conditions = result.Value.ToList();
                    }
                });
            }

            // Notices are requested for every node, and HasSlvWarnings turns true only if a reply
            // for the current node carries at least one.
            ProductTreeService.GetVarselSlvForNode(nodeId, result =>
            {
                if (result != null && result.Successful && result.Value != null && SelectedNode != null && SelectedNode.Node.Id == nodeId)
                {
                    SlvWarnings = result.Value.ToList();
                }
            });
        }
    }
}
