namespace PELNOTOR.Mobile.Classes
{
    /// <summary>
    /// Log tool.
    /// </summary>
    public static class LogTool
    {
        /// <summary>
        /// The exception log tool.
        /// </summary>
        public static ExceptionsLogTool Exception = new ExceptionsLogTool();
    }
}
