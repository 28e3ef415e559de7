/*
 * Checks the generated string resources by reflection. StringProperties collects every public
 * static string property of Resources, and Text reads one through its getter, so the tests see the
 * same text callers get. Tests compare those properties with the keys of the invariant resource
 * set, check culture fallback, check the shape of file-filter texts, and check the date defaults.
 * The culture test changes the shared static Resources.Culture and resets it to null in finally,
 * so other tests keep reading neutral text.
 */
namespace ZenleMex.Tests {
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Xunit;
    using ZenleMex.Properties;
    
    public class ResourcesTests {
        
        private static PropertyInfo[] StringProperties() {
            return typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();
        }
        
        private static string Text(PropertyInfo property) {
            // The properties are static, so there is no instance to pass.
            return (string)property.GetValue(null);
        }
        
        [Fact]
        public void EveryPropertyReadsItsOwnKeyFromTheNeutralResources() {
            PropertyInfo[] properties = StringProperties();
            Assert.Equal(375, properties.Length);
            Assert.All(properties, p => Assert.False(string.IsNullOrWhiteSpace(Text(p)), p.Name));
            
            // tryParents is false, so only the neutral set is read, with no fallback.
            var keys = Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false)
                .Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k, StringComparer.Ordinal);
            // Sorting both lists ordinally makes this a set match: a key without a property, or a
            // property without a key, fails.
            Assert.Equal(properties.Select(p => p.Name).OrderBy(k => k, StringComparer.Ordinal), keys);
            Assert.Equal("Barcode Wizard", Resources.BAR_WizardCaption);
        }
        
        [Fact]
        public void CultureWithoutSatelliteFallsBackToTheNeutralText() {
            string neutral = Resources.ResourceManager.GetString("WIZ_Measurement_Inch", CultureInfo.InvariantCulture);
            try {
                Resources.Culture = CultureInfo.GetCultureInfo("fr-FR");
                Assert.Equal(neutral, Resources.WIZ_Measurement_Inch);
            }
            finally {
                Resources.Culture = null;
            }
        }
        
        [Fact]
        public void FileFilterTextsAreDescriptionAndPatternPairs() {
            var filters = StringProperties().Where(p => Regex.IsMatch(p.Name, "FileFilter|_Extensions_|_FileExt$")).ToArray();
            Assert.Equal(19, filters.Length);
            Assert.All(filters, p => {
                string[] parts = Text(p).Split('|');
                // For example, "Access (*.mdb)|*.mdb" splits into two parts: a description, then
                // its pattern.
                Assert.True(parts.Length % 2 == 0, p.Name);
                for (int i = 0; i < parts.Length; i += 2) {
                    Assert.Matches(@"^\*\.\w+(;\*\.\w+)*$", parts[i + 1]);
                    Assert.EndsWith("(" + parts[i + 1] + ")", parts[i]);
                }
            });
        }
        
        [Fact]
        public void DateDefaultsFitTheirLists() {
            Assert.Contains(Resources.VAR_DateDefaultLanguage, Resources.VAR_DateLanguageItems.Split('|'));
            var day = new DateTime(2026, 12, 31);
            string text = day.ToString(Resources.VAR_DateDefaultFormat, CultureInfo.InvariantCulture);
            // If the format dropped the year, the parse would not give back this date.
            Assert.Equal(day, DateTime.ParseExact(text, Resources.VAR_DateDefaultFormat, CultureInfo.InvariantCulture));
        }
    }
}
