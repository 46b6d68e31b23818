// Stand-in for the host editor's contracts, which no registry here serves: only what this plug-in uses.
using System;
using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Controls.Templates;

namespace AgentModel.Contract
{
    /// <summary>
    /// Empty host contracts, an abstract plug-in root, and a view locator that maps each data type
    /// to a view by name, caching every answer, misses included.
    /// </summary>
    public interface IAgent { }
    public interface IAgent<T> { }
    public interface IReplyAgent<T> { }
    public class LogMessage { }
}

namespace EditorModule.MessageSystem
{
    public interface IEventHandler { }
    public interface IMessageConsumer { }
    public interface IDocumentFactoryV2 { }

    public abstract class PluginCompositionRoot
    {
        public abstract IEnumerable<IMessageConsumer> GetMessageConsumersV2();
        public abstract IEnumerable<IDocumentFactoryV2> GetDocumentFactoryV2();
        public abstract IDataTemplate ViewLocator { get; }
    }

    public class CachedViewLocator : IDataTemplate
    {
        private readonly Func<string, string> _viewName;
        private readonly Dictionary<Type, Type> _views = new();

        public CachedViewLocator(Func<string, string> viewName)
        {
            _viewName = viewName;
        }

        public bool Match(object data) => ViewType(data.GetType()) != null;

        public Control Build(object param) => (Control)Activator.CreateInstance(ViewType(param.GetType()));

        private Type ViewType(Type type)
        {
            if (!_views.TryGetValue(type, out var view))
                _views[type] = view = _viewName(type.FullName) is { } name ? type.Assembly.GetType(name) : null;
            return view;
        }
    }
}
