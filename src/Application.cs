/*
 * Declares the application layer as empty types. Each service contract has a matching
 * implementation, except the file-system contract, which the infrastructure layer implements.
 * Alongside them are two non-generic agent services, an enum, an attribute, and two message marker
 * interfaces that the infrastructure agents take as message types.
 */
using System;
using AgentModel.Contract;

namespace ConnectionSettings.Application
{
    public interface IAddNewSettingsService { }
    public interface IOpenSettingsFromFileService { }
    public interface IRollBackService { }
    public interface IFileSystemService { }
    public interface IApplyConnectionSettingsService { }

    public class AddNewSettingsService : IAddNewSettingsService { }
    public class OpenSettingsFromFileService : IOpenSettingsFromFileService { }
    public class RollBackService : IRollBackService { }
    public class ApplyConnectionSettingsService : IApplyConnectionSettingsService { }
    public class SaveSettingsService : IAgent { }
    public class UpdateDeviceInformationService : IAgent { }

    /// <summary>
    /// Each member has the name of one of the two agent services declared just above.
    /// </summary>
    public enum InjectingAgentType { SaveSettingsService, UpdateDeviceInformationService }

    /// <summary>
    /// It declares no AttributeUsage, so it may be applied to any target, once per target.
    /// </summary>
    public class InjectAgentAttribute : Attribute { }
}

namespace ConnectionSettings.Application.Messages
{
    public interface IPresenterManagerMessage { }
    public interface ISerializerMessage { }
}
