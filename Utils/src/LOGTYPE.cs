namespace Utils
{
    /// <summary>
    /// Kind of a log line; LogWriter and BootLogWriter write its name in front of the message.
    /// </summary>
    public enum LOGTYPE
    {
        INFO,
        WARNING,
        ERROR
    }
}
