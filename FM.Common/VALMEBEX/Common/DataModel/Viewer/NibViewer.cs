using FM.Common.DataModel.Viewer;
using FM.Common.DataModel;
namespace VALMEBEX.Common.DataModel.Viewer
{
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.Stds;

    /// <summary>
    /// Wraps XmlResept with properties useful for WPF databindingcapabilities.
    /// </summary>
    public class NibViewer : ReseptViewerBase
    {
        /// <summary>
        /// Gets the NIB handelsvare.
        /// </summary>
        public ReseptHandelsvareViewer HandelsvareViewer { get; private set; }

        /// <summary>
        /// Gets the nutrition code.
        /// </summary>
        public string NutritionCode
        {
            get { return this.HandelsvareViewer.Code; }
        }

        /// <summary>
        /// Gets the nutrition name.
        /// </summary>
        public string NutritionName
        {
            get { return this.HandelsvareViewer.Name; }
        }

        /// <summary>
        /// Gets the reimbursement basis code.
        /// </summary>
        public string ReimbursementBasisCode
        {
            get { return this.HandelsvareViewer.ReimbursementBasisCode; }
        }

        /// <summary>
        /// Gets the reimbursement basis.
        /// </summary>
        public CodedValue ReimbursementBasis
        {
            get { return this.HandelsvareViewer.ReimbursementBasis; }
        }

        /// <summary>
        /// Gets the nutrition product code.
        /// </summary>
        /// <value>The nutrition product code.</value>
        public string NutritionProductCode
        {
            get { return this.HandelsvareViewer.ProductNr; }
        }

        /// <summary>
        /// Gets the nutrition product group.
        /// </summary>
        /// <value>The nutrition product group.</value>
        public CodedValue NutritionProductGroup
        {
            get { return this.HandelsvareViewer.ProductGroup; }
        }

        /// <summary>
        /// Gets the nutrition reimbursement basis.
        /// </summary>
        /// <value>The nutrition reimbursement basis.</value>
        public CodedValue NutritionReimbursementBasis
        {
            // This returns the same value as ReimbursementBasis; both read
            // HandelsvareViewer.ReimbursementBasis.
            get { return this.HandelsvareViewer.ReimbursementBasis; }
        }

        /// <summary>
        /// Gets the usage instructions.
        /// </summary>
        /// <value>The usage instructions.</value>
        public string UsageInstructions
        {
            get { return this.HandelsvareViewer.UsageInstructions; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NibViewer"/> class.
        /// </summary>
        /// <param name="item">The resept.</param>
        public NibViewer(VibItem item)
            : base(item)
        {
            // A null resept still produces a HandelsvareViewer, built from a null document. This
            // keeps HandelsvareViewer non-null, so the nutrition properties can read it without a
            // check.
            ReseptDokHandelsvare reseptDokHandelsvare = null;
            if (this.resept != null)
            {
                reseptDokHandelsvare = this.resept.ReseptDokHandelsvare;
            }
            // Every nutrition property reads through this viewer. It is set only here, so it stays
            // fixed for the life of the instance.
            this.HandelsvareViewer = new ReseptHandelsvareViewer(reseptDokHandelsvare);
        }
    }
}
