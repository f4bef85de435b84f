namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Alarm level type codes (AlarmLevelType.Code), as the push messages' LEVEL carries them.
    /// </summary>
    public static class AlarmLevelTypes
    {
        public const string Alarm = "Alarm";
        public const string Trouble = "Trouble";
        public const string Warning = "Warning";
        public const string Info = "Info";
    }
}
