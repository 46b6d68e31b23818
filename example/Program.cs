// Example start: does the host editor's part.
using System;
using System.Linq;
using AgentModel.Contract;
using EditorModule.MessageSystem;
using ConnectionSettings;

// Builds the composition root from empty agents and a handler, and prints what it hands the host.
// Then, for each type named on the command line, prints the view its locator would build, or "no
// view".
var root = new CompositionRoot(new Agent<Exception>(), new Agent<LogMessage>(), new Handler());
// Concat<object> merges the two differently typed sequences so that one loop prints both.
foreach (var part in root.GetMessageConsumersV2().Concat<object>(root.GetDocumentFactoryV2()))
    Console.WriteLine(part);
foreach (var name in args)
{
    // An unknown type name throws here, and the named type needs a public parameterless
    // constructor.
    var presenter = Activator.CreateInstance(typeof(CompositionRoot).Assembly.GetType(name, true));
    var view = root.ViewLocator.Match(presenter) ? root.ViewLocator.Build(presenter).GetType().FullName : "no view";
    Console.WriteLine($"{name}: {view}");
}

class Agent<T> : IAgent<T> { }
class Handler : IEventHandler { }
