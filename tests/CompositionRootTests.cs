/*
 * Checks the composition root built from empty agents and a handler. It must hand the host exactly
 * one message consumer, a MessageAdapter, and one document factory, a DocumentFactory. Its view
 * locator must build ConnectionSettingsView for ConnectionSettingsPresenter while matching neither
 * PresenterManager nor a plain object.
 */
using System;
using AgentModel.Contract;
using EditorModule.MessageSystem;
using ConnectionSettings.Infrastructure.Adapters;
using ConnectionSettings.Infrastructure.Details.Views;
using Xunit;

namespace ConnectionSettings.Tests
{
    public class CompositionRootTests
    {
        /// <summary>
        /// These exist only to fill the root's constructor arguments.
        /// </summary>
        private class Agent<T> : IAgent<T> { }
        private class Handler : IEventHandler { }

        private static CompositionRoot NewRoot() => new(new Agent<Exception>(), new Agent<LogMessage>(), new Handler());

        [Fact]
        public void HandsTheHostOneMessageAdapterAndOneDocumentFactory()
        {
            var root = NewRoot();
            // Assert.Single fails on zero or several items and returns the sole one, whose exact
            // type IsType then checks.
            Assert.IsType<MessageAdapter>(Assert.Single(root.GetMessageConsumersV2()));
            Assert.IsType<DocumentFactory>(Assert.Single(root.GetDocumentFactoryV2()));
        }

        [Fact]
        public void ViewLocatorBuildsTheViewOfAPresenterInAdaptersOnly()
        {
            var locator = NewRoot().ViewLocator;
            var presenter = new ConnectionSettingsPresenter();
            Assert.True(locator.Match(presenter));
            Assert.IsType<ConnectionSettingsView>(locator.Build(presenter));
            Assert.False(locator.Match(new PresenterManager()));
            Assert.False(locator.Match(new object()));
        }
    }
}
