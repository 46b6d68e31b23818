/*
 * Declares the infrastructure as empty classes: adapters for the host's document factory and
 * message consumer, agent and reply-agent classes over presenter-manager or serializer messages,
 * the file-system service, and an Avalonia view.
 */
using Avalonia.Controls;
using AgentModel.Contract;
using EditorModule.MessageSystem;
using ConnectionSettings.Application;
using ConnectionSettings.Application.Messages;

namespace ConnectionSettings.Infrastructure.Adapters
{
    public class DocumentFactory : IDocumentFactoryV2 { }
    public class MessageAdapter : IMessageConsumer { }
    public class PresenterManager : IAgent<IPresenterManagerMessage>, IReplyAgent<IPresenterManagerMessage> { }
    /// <summary>
    /// The tests expect the root's view locator to build ConnectionSettingsView for this class.
    /// </summary>
    public class ConnectionSettingsPresenter { }
}

namespace ConnectionSettings.Infrastructure.Details
{
    public class Serializer : IAgent<ISerializerMessage>, IReplyAgent<ISerializerMessage> { }
    public class FileSystemService : IFileSystemService { }
}

namespace ConnectionSettings.Infrastructure.Details.Views
{
    public class ConnectionSettingsView : UserControl { }
}
