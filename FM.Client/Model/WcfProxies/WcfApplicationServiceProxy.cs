/*
 * Forwards application requests to the wrapped application service interface by passing each call
 * as a lambda to the inherited Execute. These cover Helfo applications, 3a reimbursement codes,
 * application lists and documents. Methods with results return Execute's value unchanged.
 * RejectDraftHelfoApplication has no result, so it uses the Execute form that takes a lambda with
 * no return value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	public class WcfApplicationServiceProxy : WcfServiceProxy<IWcfApplicationService>, IWcfApplicationService
	{
		/// <summary>
		/// The constructor only hands the service locator to the base class.
		/// </summary>
		public WcfApplicationServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
		{
		}

				/// <summary>
				/// draftHelfoAppId defaults to null only for callers using this class type; a call
				/// through the interface gets the interface's declared default instead.
				/// </summary>
				public IList<HelfoApplication> SendHelfoApplication(XElement m2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId = null)
		{
			return Execute(x => x.SendHelfoApplication(m2, patientId, useRateH1, freeTextIds, preparationIds, draftHelfoAppId));
		}
		
				/// <summary>
				/// Unlike SendHelfoApplication, draftHelfoAppId has no default here, so every
				/// caller must pass it, even if only as null.
				/// </summary>
				public IList<HelfoApplication> RegisterDraftHelfoApplication(XElement unsignedM2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId)
		{
			return Execute(x => x.RegisterDraftHelfoApplication(unsignedM2, patientId, useRateH1, freeTextIds, preparationIds, draftHelfoAppId));
		}
		
				public IList<HelfoApplication> RegisterManualHelfoApplication(Guid patientId, HelfoApplication application)
		{
			return Execute(x => x.RegisterManualHelfoApplication(patientId, application));
		}
		
				public IList<ReimbursementCode> Get3aCodes()
		{
			return Execute(x => x.Get3aCodes());
		}
		
				public IList<ApplicationListItem> GetApplicationList(Guid patientId)
		{
			return Execute(x => x.GetApplicationList(patientId));
		}
		
				public ApplicationListItem GetApplicationListItem(Guid applicationId)
		{
			return Execute(x => x.GetApplicationListItem(applicationId));
		}
		
				/// <summary>
				/// The tuple of one element plus a list is returned exactly as the service gives
				/// it; the proxy does not inspect either part.
				/// </summary>
				public Tuple<XElement,IList<XElement>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId)
		{
			return Execute(x => x.GetHelfoApplicationDocument(helfoApplicationId, helfoApplicationItemId));
		}
		
				public Tuple<XElement,IList<XElement>> GetSlvApplicationDocument(Guid prescriptionId)
		{
			return Execute(x => x.GetSlvApplicationDocument(prescriptionId));
		}
		
				public XElement GetHelfoApplicationMessage(Guid helfoApplicationId)
		{
			return Execute(x => x.GetHelfoApplicationMessage(helfoApplicationId));
		}
		
				public bool Is3aReimbursementCodeValid(CodedValue reimbursementCode)
		{
			return Execute(x => x.Is3aReimbursementCodeValid(reimbursementCode));
		}
		
				public IList<HelfoApplication> GetHelfoApplications(Guid patientId)
		{
			return Execute(x => x.GetHelfoApplications(patientId));
		}
		
				/// <summary>
				/// The lambda is a statement call with no value, so nothing comes back to the
				/// caller; failures surface only through whatever Execute does.
				/// </summary>
				public void RejectDraftHelfoApplication(Guid helfoApplicationId)
		{
			Execute(x => x.RejectDraftHelfoApplication(helfoApplicationId));
		}
	}
}
