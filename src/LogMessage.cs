/*
 * Messages for the log agent, where LogError carries an exception.
 */
namespace BrariTix.Infrastructure;

abstract record LogMessage;

record LogError(Exception Error) : LogMessage;
