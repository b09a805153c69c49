/*
 * Builds unsigned request messages for a SOAP service. Most methods load the patient from the
 * repository, turn the caller's organisation XElement into an Organisation by explicit cast, pass
 * both to the matching generator, and return that generator's result as an untyped XElement. M27
 * also looks up the current user. The M97 methods use no patient data. The injected generators and
 * repositories are the only state, so the methods need no particular call order.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Repositories;
using System;
using System.Linq;

namespace FM.Core.AppServer
{
  /// <summary>
  ///   SOAP Service whose sole purpose is to generate unsigned 'Message Request'-xml
  /// </summary>
  public class WcfMessageRequestService : IWcfMessageRequestService
  {
    private readonly IM95Generator m95Generator;
    private readonly IM2Generator m2Generator;
    private readonly IM241Generator m241Generator;
    private readonly IM27Generator m27Generator;
    private readonly IM251Generator m251Generator;
    private readonly IM911Generator m911Generator;
    private readonly IM97Generator m97Generator;

    private readonly IPatientRepository patientRepository;
    private readonly IUserInformation userInformation;
    private readonly IUserRepository userRepository;

    /// <summary>
    /// The parameter order differs from the field order, but each argument is stored only in the
    /// field of the same name.
    /// </summary>
    public WcfMessageRequestService(
      IM95Generator m95Generator,
      IM241Generator m241Generator,
      IM2Generator m2Generator,
      IM27Generator m27Generator,
      IUserInformation userInformation,
      IUserRepository userRepository,
      IPatientRepository patientRepository,
      IM251Generator m251Generator,
      IM911Generator m911Generator,
      IM97Generator m97Generator)
    {
      this.m95Generator = m95Generator;
      this.patientRepository = patientRepository;
      this.m251Generator = m251Generator;
      this.m911Generator = m911Generator;
      this.m97Generator = m97Generator;
      this.m2Generator = m2Generator;
      this.m241Generator = m241Generator;
      this.m27Generator = m27Generator;
      this.userRepository = userRepository;
      this.userInformation = userInformation;
    }

    /// <summary>
    /// Meldingstype 95: Forespørsel om reseptliste
    /// </summary>
    public XElement RequestUnsignedM95(Guid patientId, XElement organisationResponsible, IList<string> newReferenceNumbers, int compressionThreshold)
    {
      // The null-conditional makes this method return null when the generator returns no message.
      // The other methods dereference the generator's result directly.
      var messageXml = m95Generator.RequestM95(patientRepository.GetPatientLimitedInfoById(patientId), (Organisation)organisationResponsible, newReferenceNumbers, compressionThreshold);
      return messageXml?.Untyped;
    }


    /// <summary>
    /// Melding type 911 "Elektronisk resept - kvittering for utlevering"
    /// </summary>
    public XElement RequestUnsignedM911(Guid patientId, XElement organizationResponsible, int compression)
    {
      var result = m911Generator.RequestM911(patientRepository.GetPatientLimitedInfoById(patientId), (Organisation)organizationResponsible, compression);
      return result.Untyped;
    }


    /// <summary>
    /// M97 "Forespørsel om gjeldende reseptinformasjon"
    /// </summary>
    public XElement RequestUnsignedM97(Guid patientId, XElement organizationResponsible, string prescriptionRfId, int compressionThreshold)
    {
      // patientId is accepted but not used. The message is built only from the organisation, the
      // single prescription id and the compression threshold.
      var message = m97Generator.RequestM97((Organisation)organizationResponsible, prescriptionRfId, compressionThreshold);
      return message.Untyped;
    }


    /// <summary>
    /// M97 "Forespørsel om gjeldende reseptinformasjon"
    /// </summary>
    public IList<XElement> RequestUnsignedM97S(Guid patientId, XElement organizationResponsible, IList<string> prescriptionRfIds, int compressionThreshold)
    {
      var organization = (Organisation)organizationResponsible;
      // Produces one message per id, in input order, all sharing the one converted organisation.
      // An empty id list gives an empty list. ToList runs every generator call before the method
      // returns.
      return prescriptionRfIds.Select(id => m97Generator.RequestM97(organization, id, compressionThreshold)).Select(message => message.Untyped).ToList();
    }

    /// <summary>
    /// M241 - "Henvendelse om samtykke"
    /// </summary>
    public XElement RequestUnsignedM241(Guid patientId, XElement organisationResponsible, bool isApproval, CodedString consentByType)
    {
      // The second GetPatientById argument is fixed to false here. RequestUnsignedM251 is the only
      // method that lets the caller choose it.
      var message = m241Generator.RequestM241(patientRepository.GetPatientById(patientId, false), isApproval, consentByType,
        (Organisation)organisationResponsible);

      return message.Untyped;
    }

    /// <summary>
    /// Meldingstype 2: Forespørsel om elektronisk pasientjournal
    /// </summary>
    public XElement RequestUnsignedM2(Guid patientId, XElement organisationResponsible)
    {
      var message = m2Generator.RequestM2(patientRepository.GetPatientById(patientId, false), (Organisation)organisationResponsible);
      return message.Untyped;
    }

    /// <summary>
    /// Meldingstype 27: Registrering i Reseptformidler
    /// </summary>
    public XElement RequestUnsignedM271(Guid patientId, XElement organisationResponsible, bool deRegister)
    {

      // The user is resolved from the current userInformation.UserId rather than from a parameter.
      // The patient, organisation, user and deRegister flag are all handed to the generator in one
      // call.
      var message = m27Generator.RequestM271(
        patientRepository.GetPatientById(patientId, false),
        (Organisation)organisationResponsible,
        userRepository.GetUserByUserId(userInformation.UserId),
        deRegister);
      return message.Untyped;
    }

    /// <summary>
    /// Meldingstype 25: Forespørsel om hent reseptomsetninger
    /// </summary>
    public XElement RequestUnsignedM251(Guid patientId, XElement organisationResponsible, IList<NewReseptId> newReseptIds, bool forwardQuestions, bool doNotIncludeDeletedCave = false)
    {
      // doNotIncludeDeletedCave goes straight into GetPatientById. With its default of false, the
      // patient is loaded the same way as in the other methods.
      var message = m251Generator.RequestM251(patientRepository.GetPatientById(patientId, doNotIncludeDeletedCave), (Organisation)organisationResponsible, newReseptIds, forwardQuestions);
      return message.Untyped;
    }

    /// <summary>
    /// Meldingstype 25: Forespørsel om hent reseptomsetninger for legemiddelgjennomgang
    /// </summary>
    public XElement RequestM251ForMedicationReview(Guid patientId)
    {
      // Only the patient is passed. No organisation, reference ids or forwarding flag take part in
      // this M251 variant.
      var message = m251Generator.RequestM251ForMedicationReview(patientRepository.GetPatientById(patientId, false));
      return message.Untyped;
    }
  }
}
