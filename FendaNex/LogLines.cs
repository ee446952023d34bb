using PelviRia;

namespace FendaNex
{
    /// <summary>
    /// Log levels named for the kind of line they write.
    /// </summary>
    public static class LogLines
    {
        public const enumLogLevel BlankOrInform = enumLogLevel.Information;
    }
}
