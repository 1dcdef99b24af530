/*
 * Queues messages into a Dataflow ActionBlock, which runs the handler on each one in turn off the
 * caller's thread.
 */
using System.Threading.Tasks.Dataflow;

namespace AgentModel.Contract;

interface IAgent<T>
{
    void Send(T message);
    IAgent<T> Stop();
    Task CompletionTask { get; }
}

class Agent<T>(Action<T> handler) : IAgent<T>
{
    readonly ActionBlock<T> _block = new(handler);

    public void Send(T message) => _block.Post(message);

    public IAgent<T> Stop()
    {
        // Messages already queued still run, and awaiting CompletionTask waits for them.
        _block.Complete();
        return this;
    }

    public Task CompletionTask => _block.Completion;
}
