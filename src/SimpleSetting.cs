namespace IELogUI
{
    /// <summary>
    /// The assistant's settings for the whole program; a new panel reads the current value.
    /// </summary>
    public static class SimpleSetting
    {
        public static bool IsOpen { get; set; }
    }
}
