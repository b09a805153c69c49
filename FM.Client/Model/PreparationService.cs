/*
 * Client-side preparation operations, each forwarded to the injected IWcfPreparationService
 * through helpers inherited from ModelServiceBase. Methods that take an Action callback hand the
 * call and the callback to ExecuteAsync or ExecuteAsyncAction and return nothing themselves. The
 * others pass the call to ExecuteAsyncAndWaitForReturn and then return or discard its result. The
 * only local logic is the string overload of LoadPreparation, which parses the id before
 * delegating.
 */
using System;
using System.CodeDom;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
  public class PreparationService : ModelServiceBase, IPreparationService
  {
    /// <summary>
    /// Set once by the constructor; every method's lambda captures this field, so all calls run
    /// against whichever service was injected.
    /// </summary>
    private readonly IWcfPreparationService preparationService;

    public PreparationService( IWcfPreparationService preparationService )
    {
      this.preparationService = preparationService;
    }

    public void SavePreparation( Preparation data, Action<IResult<Guid>> callback )
    {
      ExecuteAsync( () => preparationService.SavePreparation( data ), callback, true );
    }

    public void LoadPreparation( Guid id, Action<IResult<Preparation>> callback )
    {
      ExecuteAsync( () => preparationService.LoadPreparation( id ), callback, true );
    }

    public Preparation LoadPreparation( Guid id )
    {
      return ExecuteAsyncAndWaitForReturn( () => preparationService.LoadPreparation( id ) );
    }

	/// <summary>
	/// Unparsable or null text yields null without any server call; for example "abc" fails
	/// TryParse and returns null, while a well-formed Guid string goes through the Guid overload.
	/// </summary>
	public Preparation LoadPreparation(string id)
	{
		Guid idGuid;
		return (Guid.TryParse(id, out idGuid)) ? LoadPreparation(idGuid) : null;
	}

	public Preparation CopyPreparation( Guid id )
    {
      return ExecuteAsyncAndWaitForReturn( () => preparationService.CopyPreparation( id ) );
    }

    /// <summary>
    /// The delegate's result is discarded; the method only waits for ExecuteAsyncAndWaitForReturn
    /// to come back.
    /// </summary>
    public void SetPreparationActive( Guid preparationId, bool active )
    {
      ExecuteAsyncAndWaitForReturn( () => preparationService.SetPreparationActive( preparationId, active ) );
    }

    public void DeletePreparation( Guid preparationId )
    {
      ExecuteAsyncAndWaitForReturn( () => preparationService.DeletePreparation( preparationId ) );
    }

    public void UnDeletePreparation( Guid preparationId )
    {
      ExecuteAsyncAndWaitForReturn( () => preparationService.UnDeletePreparation( preparationId ) );
    }

    public System.Collections.Generic.IList<Preparation> GetPreparations( PreparationSearchCriteria criteria )
    {
      return ExecuteAsyncAndWaitForReturn( () => preparationService.GetPreparations( criteria ) );
    }

    /// <summary>
    /// Success or failure arrives through an untyped IResult callback, so this goes through
    /// ExecuteAsyncAction rather than ExecuteAsync.
    /// </summary>
    public void CopyPreparations( Guid fromOrgNodeId, Guid toOrgNodeId, Action<IResult> callback )
    {
      ExecuteAsyncAction( () => preparationService.CopyPreparations( fromOrgNodeId, toOrgNodeId ), callback );
    }

    public void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId, Action<IResult> callback)
    {
      ExecuteAsyncAction(() => preparationService.MovePreparations(fromOrgNodeId, toOrgNodeId), callback);
    }

    public void DeleteAllPreparations( Guid organizationId, Action<IResult> callback )
    {
      ExecuteAsyncAction( () => preparationService.DeleteAllPreparations( organizationId ), callback );
    }
  }
}
