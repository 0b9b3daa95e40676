// Stand-in for the framework's log levels.
namespace Inventec.Common.Logging
{
    public enum LogType
    {
        Error,
        Warn
    }
}
