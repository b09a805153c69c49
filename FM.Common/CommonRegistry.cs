namespace FM.Common
{
    using System;
    using System.Linq;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.EpjApiDocumentConverters;
    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using StructureMap;

    /// <summary>
    /// Registers FM.Common's own implementations; the application server adds it before CoreRegistry
    /// and the client before ClientRegistry, so their registrations override these where both name one.
    /// </summary>
    public class CommonRegistry : Registry
    {
        public CommonRegistry()
        {
            // Every other interface I{Name} of this assembly resolves to its class {Name}.
            Scan(scan =>
            {
                scan.TheCallingAssembly();
                scan.WithDefaultConventions();
            });

            ForSingletonOf<IServiceLocator>().Use<StructureMapServiceLocator>();
            ForSingletonOf<IDevTestRegistryProvider>().Use<DevTestRegistryProvider>();
            ForSingletonOf<IServerRegistryProvider>().Use<ServerRegistryProvider>();
            ForSingletonOf<IClientRegistryProvider>().Use<ClientRegistryProvider>();

            // The clock is fixed to the DevTest registry's FixedClock when UseFixedClock is set there.
            For<IClock>().Use(ctx => ctx.GetInstance<IDevTestRegistryProvider>().UseFixedClock
                ? (IClock)new RegistryClock(ctx.GetInstance<IDevTestRegistryProvider>())
                : new SystemClock());

            ForSingletonOf<ILog>().Use<Log>();

            // Its class is not named by the convention; CheckUserPrivilege and the server's services take it.
            For<Utilities.ICheckPrescriptionApproveConditions>().Use<Utilities.PrescriptionApproveConditionChecker>();
            For<Utilities.IValidateAnticoagulantDosing>().Use<Utilities.AnticoagulantDosingValidator>();
            // Internal, so the convention above (exported types only) does not find it; S40 and the server's WhatsNewTextSender take it.
            For<WhatsNew.IReadWhatsNewText>().Use<WhatsNew.ReadWhatsNewText>();
            // Nor are these: linking prescriptions, wrapping them for the screens and the user web service take them.
            For<Utilities.ICheckRecallConditionsWhenLinking>().Use<Utilities.RecallConditionChecker>();
            For<Utilities.IValidateStructuredDosingRenew>().Use<VALMEBEX.Common.Utilities.StructuredDosingRenewValidator>();
            For<Utilities.IParseAndValidateXml>().Use<Utilities.XmlParserAndValidator>();

            // The document converters are found by the namespace they convert from: each is named by
            // its DocumentConverterAttribute, which is how DocumentConverterBase and
            // EpjApiDocumentConverterBase look them up. The root converters, which walk a document
            // through them version by version, are the defaults of their interfaces.
            foreach (var type in typeof(CommonRegistry).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
            {
                var messageConverter = (DataModel.DocumentConverter.DocumentConverterAttribute)Attribute.GetCustomAttribute(type, typeof(DataModel.DocumentConverter.DocumentConverterAttribute));
                if (messageConverter != null && typeof(IDocumentConverter).IsAssignableFrom(type))
                {
                    For(typeof(IDocumentConverter)).Add(type).Named(messageConverter.ConverterName);
                }

                var epjApiConverter = (DataModel.EpjApiDocumentConverters.DocumentConverterAttribute)Attribute.GetCustomAttribute(type, typeof(DataModel.EpjApiDocumentConverters.DocumentConverterAttribute));
                if (epjApiConverter != null && typeof(IEpjApiDocumentConverter).IsAssignableFrom(type))
                {
                    For(typeof(IEpjApiDocumentConverter)).Add(type).Named(epjApiConverter.ConverterName);
                }

                if (typeof(IRootDocumentConverter).IsAssignableFrom(type))
                {
                    For(typeof(IRootDocumentConverter)).Use(type);
                }

                if (typeof(IEpjApiRootDocumentConverter).IsAssignableFrom(type))
                {
                    For(typeof(IEpjApiRootDocumentConverter)).Use(type);
                }
            }
        }
    }
}
