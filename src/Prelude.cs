/*
 * A minimal Option type whose Tap runs a side effect on the value and returns the same Option.
 */
namespace FunctionalProgramming;

record Option<T>(T Value)
{
    public Option<T> Tap(Action<T> action)
    {
        action(Value);
        return this;
    }

    public async Task<Option<T>> Tap(Func<T, Task> action)
    {
        await action(Value);
        return this;
    }
}

static class Prelude
{
    public static Option<T> Some<T>(T value) => new(value);

    /// <summary>
    /// Gives back the same task, typed as a plain Task without its result.
    /// </summary>
    public static Task Ignore<T>(this Task<T> task) => task;
}
