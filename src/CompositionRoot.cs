/*
 * Builds a dependency-injection kernel from InjectModule, adds the host's error, log and event
 * handlers to it as fixed instances, and resolves the plugin's document factory and message
 * adapter once, in the constructor. The overrides then hand the host those same two objects.
 * ViewLocator turns a presenter's type name into its view's type name.
 */
using System;
using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using AgentModel.Contract;
using EditorModule.MessageSystem;
using ConnectionSettings.Infrastructure.Adapters;
using ConnectionSettings.Infrastructure.Details.Views;
using Ninject;

namespace ConnectionSettings
{
    public class CompositionRoot : PluginCompositionRoot
    {
        private readonly DocumentFactory _documentFactory;
        private readonly MessageAdapter _messageAdapter;

        public CompositionRoot(IAgent<Exception> errorHandler, IAgent<LogMessage> logAgent,
            IEventHandler eventHandler)
        {
            var kernel = new StandardKernel(new InjectModule());

            // These bindings must come before the Get calls below, so that any dependency on these
            // three types resolves to the instances the host passed in.
            kernel.Bind<IAgent<LogMessage>>().ToConstant(logAgent).InSingletonScope();
            kernel.Bind<IAgent<Exception>>().ToConstant(errorHandler).InSingletonScope();
            kernel.Bind<IEventHandler>().ToConstant(eventHandler).InSingletonScope();

            _documentFactory = kernel.Get<DocumentFactory>();
            _messageAdapter = kernel.Get<MessageAdapter>();

            // For example, "ConnectionSettings.Infrastructure.Adapters.MainPresenter" maps to
            // "ConnectionSettings.Infrastructure.Details.Views.MainView". Names outside the
            // adapters namespace map to null.
            ViewLocator = new CachedViewLocator(s => s.Contains("ConnectionSettings.Infrastructure.Adapters")
                ? s.Replace(
                        "ConnectionSettings.Infrastructure.Adapters",
                        "ConnectionSettings.Infrastructure.Details.Views")
                    .Replace("Presenter", "View")
                : null);
        }

        public override IEnumerable<IMessageConsumer> GetMessageConsumersV2()
        {
            yield return _messageAdapter;
        }

        public override IEnumerable<IDocumentFactoryV2> GetDocumentFactoryV2()
        {
            yield return _documentFactory;
        }

        public override IDataTemplate ViewLocator { get; }
    }
}
