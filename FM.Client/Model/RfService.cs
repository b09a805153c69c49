/*
 * Client calls for registry messaging, in which each MsgHead is passed to the injected
 * IWcfRfService in its Untyped form. The response is either returned or handed to a callback
 * through the ModelServiceBase helpers. RfCommunicationErrorException carries error details and a
 * flag marking errors in M251.
 */
using System;
using System.ServiceModel;

using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Client.Framework;

namespace FM.Client.Model
{
  public class RfService : ModelServiceBase, IRfService
  {
    private readonly IWcfRfService service;

    public RfService( IWcfRfService service )
    {
      this.service = service;
    }

    public RfResponse QueryWithoutFnr( MsgHead signedM95Message, Guid patientId, Guid sessionId )
    {
      // Untyped is read inside the lambda, so a null message fails when the delegate runs, not on
      // entry to this method.
      return ExecuteAsyncAndWaitForReturn( () => service.QueryWithoutFnr( signedM95Message.Untyped, patientId, sessionId ) );
    }

    public void SendPatientPermissionRegistration( MsgHead message, Action<IResult<PatientItem>> callback )
    {
      ExecuteAsync( () => service.SendPatientPermissionRegistration( message.Untyped ), callback, true );
    }

    public PatientItem SendRegistrationForM8( MsgHead m241SignedMessage )
    {
      // Uses the same server operation as SendPatientPermissionRegistration but returns the
      // PatientItem directly instead of through a callback.
      return ExecuteAsyncAndWaitForReturn( () => service.SendPatientPermissionRegistration( m241SignedMessage.Untyped ) );
    }

    public M271Response SendMultidoseRegistration( MsgHead message, bool deregister, Guid patientId )
    {
      return ExecuteAsyncAndWaitForReturn( () => service.SendMultidoseRegistration( message.Untyped, deregister, patientId ) );
    }

    public M251Response SendM251( MsgHead signedM251Message, Guid patientId )
    {
      return ExecuteAsyncAndWaitForReturn( () => service.SendM251( signedM251Message.Untyped, patientId ) );
    }
  }

  public class RfCommunicationErrorException : Exception
  {
    public string ErrorDetails { get; set; }
    public bool ErrorInM251 { get; set; }

    /// <summary>
    /// Both arguments are optional, so new RfCommunicationErrorException() leaves ErrorDetails null
    /// and ErrorInM251 false; neither value is passed to the base Exception message.
    /// </summary>
    public RfCommunicationErrorException( string errorDetails = null, bool errorInM251 = false )
    {
      ErrorDetails = errorDetails;
      ErrorInM251 = errorInM251;
    }
  }    
}
