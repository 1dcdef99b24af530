/*
 * Binds one shared log agent that writes each LogMessage to standard error.
 */
using AgentModel.Contract;
using BrariTix.Infrastructure;
using Ninject.Modules;

namespace CompositionRoot;

class MainInjectModule : NinjectModule
{
    public override void Load() =>
        Bind<IAgent<LogMessage>>().ToConstant(new Agent<LogMessage>(Console.Error.WriteLine));
}
