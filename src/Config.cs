using System;
using System.IO;

namespace IELogUI
{
    /// <summary>
    /// The settings taken when it is created; Write() puts them in config.ini in the program's
    /// folder, replacing what was there.
    /// </summary>
    public class Config
    {
        private readonly bool isOpen = SimpleSetting.IsOpen;

        public void Write()
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"), "IsOpen=" + isOpen + Environment.NewLine);
        }
    }
}
