/*
 * Client access to the product tree: root nodes for nutrition support and medical disposables,
 * child nodes, conditions, warnings and product information. Each call is forwarded to the
 * injected IWcfProductTreeService through the ModelServiceBase helpers. Tree navigation is
 * callback-based via ExecuteAsync, while product information lookups return their result from
 * ExecuteAsyncAndWaitForReturn. Only the two GetVilkarForNode variants reshape the server result,
 * casting each item to Vilkar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Client.Model
{
  public class ProductTreeService : ModelServiceBase, IProductTreeService
  {
    private readonly IWcfProductTreeService service;

    public ProductTreeService( IWcfProductTreeService service )
    {
      this.service = service;
    }

    public void GetNutritionSupportRootNodes( Guid? patientId, Action<IResult<IEnumerable<ProductTreeNode>>> callback )
    {
      ExecuteAsync( () => service.GetNutritionSupportRootNodes( patientId ), callback, true );
    }

	public void GetMedicalDisposableRootNodes(Guid? patientId, Action<IResult<IEnumerable<ProductTreeNode>>> callback)
	{
		ExecuteAsync(() => service.GetMedicalDisposableRootNodes(patientId), callback, true);
	}

	/// <summary>
	/// patientId is nullable and forwarded as is; nodeId selects the parent whose children are
	/// fetched.
	/// </summary>
	public void GetChildrenOfNode( Guid? patientId, Int32 nodeId, Action<IResult<IEnumerable<ProductTreeNode>>> callback )
    {
      ExecuteAsync( () => service.GetChildrenOfNode( patientId, nodeId ), callback, true );
    }

    public void GetVilkarForNodeAsync( Int32 nodeId, Action<IResult<IEnumerable<Vilkar>>> callback )
    {
      // Select is lazy: the server call runs when the delegate runs, but the per-item cast to
      // Vilkar happens only when the callback's consumer enumerates the result, so a failing cast
      // surfaces there and repeats on each enumeration.
      ExecuteAsync( () => service.GetVilkarForNode( nodeId ).Select( item => ( Vilkar )item ), callback, true );
    }

    public IList<Vilkar> GetVilkarForNode( Int32 nodeId )
    {
      // ToList enumerates at once, so every item is cast before this method returns, and the
      // caller gets a materialised list rather than a deferred query.
      return ExecuteAsyncAndWaitForReturn( () => service.GetVilkarForNode( nodeId ).Select( item => ( Vilkar )item ) ).ToList();
    }

    public void GetVarselSlvForNode( Int32 nodeId, Action<IResult<IEnumerable<SlvWarning>>> callback )
    {
      ExecuteAsync( () => service.GetVarselSlvForNode( nodeId ), callback, true );
    }

    public void GetSelectedItemTextForNode( Int32 nodeId, Action<IResult<String>> callback )
    {
      ExecuteAsync( () => service.GetSelectedItemTextForNode( nodeId ), callback, true );
    }

    public void GetProductGroupCodeForProduct( string productCode, string groupCode, Action<IResult<String>> callback )
    {
      ExecuteAsync( () => service.GetProductGroupCodeForProduct( productCode, groupCode ), callback, true );
    }

    public HandelsvareInfo GetHandelsvareInformation( Int32 nodeId )
    {
      return ExecuteAsyncAndWaitForReturn( () => service.GetHandelsvareInformation( nodeId ) );
    }

    public HandelsvareInfo GetHandelsvareInformationByProductGroupCode( String productGroupCode, string productId )
    {
      return ExecuteAsyncAndWaitForReturn( () => service.GetHandelsvareInformationByProductGroupCode( productGroupCode, productId ) );
    }

	public HandelsvareInfo GetHandelsvareInfoForProduct(string productCode)
	{
		return ExecuteAsyncAndWaitForReturn(() => service.GetHandelsvareInfoForProduct(productCode));
	}

    public IList<XElement> GetOppfVilkarForProductGroupCode( String productGroupCode )
    {
      return ExecuteAsyncAndWaitForReturn( () => service.GetOppfVilkarForProductGroupCode( productGroupCode ) );
    }
  }
}
