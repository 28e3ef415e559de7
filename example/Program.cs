namespace ZenleMex.Example {
    using System;
    using System.Globalization;
    using ZenleMex.Properties;
    
    /// <summary>
    /// Reads texts the way the wizards do: through the properties, by key, and under a culture override.
    /// </summary>
    internal static class Program {
        
        private static void Main(string[] args) {
            Console.WriteLine("Wizard caption: " + Resources.BAR_WizardCaption);
            Console.WriteLine("Access filter: " + Resources.DB_FileFilterAccess);
            
            foreach (string key in args) {
                // GetString returns null for a key that has no entry.
                string text = Resources.ResourceManager.GetString(key, Resources.Culture);
                Console.WriteLine(key + ": " + (text ?? "(no text for this key)"));
            }
            
            Resources.Culture = CultureInfo.GetCultureInfo("de-DE");
            Console.WriteLine("de-DE falls back to: " + Resources.WIZ_Measurement_Millimeter);
            Resources.Culture = null;
        }
    }
}
