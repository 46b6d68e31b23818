/*
 * Registers each plugin component as a singleton, so every request for a bound type returns one
 * shared instance. The two general IAgent bindings carry metadata that tells them apart.
 */
using ConnectionSettings.Application;
using ConnectionSettings.Application.Messages;
using ConnectionSettings.Infrastructure;
using ConnectionSettings.Infrastructure.Adapters;
using ConnectionSettings.Infrastructure.Details;
using AgentModel.Contract;
using Ninject.Modules;

namespace ConnectionSettings
{
    public class InjectModule : NinjectModule
    {
        public override void Load()
        {
            // The attribute's full type name serves as the metadata key for both IAgent bindings
            // below.
            var injectingAgentAttribute =
                typeof(InjectAgentAttribute).FullName;

            Bind<DocumentFactory>().ToSelf().InSingletonScope();
            Bind<MessageAdapter>().ToSelf().InSingletonScope();
            // A single binding for three service types, in singleton scope, gives one
            // PresenterManager object to the agent, reply-agent and concrete-type requests alike.
            Bind<IAgent<IPresenterManagerMessage>, IReplyAgent<IPresenterManagerMessage>, PresenterManager>()
                .To<PresenterManager>().InSingletonScope();
            Bind<IAgent<ISerializerMessage>, IReplyAgent<ISerializerMessage>>()
                .To<Serializer>().InSingletonScope();
            Bind<IAddNewSettingsService>().To<AddNewSettingsService>().InSingletonScope();
            Bind<IOpenSettingsFromFileService>().To<OpenSettingsFromFileService>().InSingletonScope();
            Bind<IRollBackService>().To<RollBackService>().InSingletonScope();
            // Two bindings exist for IAgent, so resolving one of them needs a constraint that
            // matches this metadata value.
            Bind<IAgent>().To<SaveSettingsService>()
                .InSingletonScope()
                .WithMetadata(injectingAgentAttribute, InjectingAgentType.SaveSettingsService);
            Bind<IAgent>().To<UpdateDeviceInformationService>()
                .InSingletonScope()
                .WithMetadata(injectingAgentAttribute, InjectingAgentType.UpdateDeviceInformationService);
            Bind<IFileSystemService>().To<FileSystemService>().InSingletonScope();
            Bind<IApplyConnectionSettingsService>().To<ApplyConnectionSettingsService>().InSingletonScope();
        }
    }
}
