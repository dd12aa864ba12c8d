/*
 * Tests two parts of Alvovik: how ResourcesMan loads translations, and Log's on/off switch. The
 * translation test changes three pieces of global state: a locale file in the translation
 * directory, a NewTranslationEvent subscription and the current language. Its finally block undoes
 * all three before the last assertion checks that the application language's text is back. The log
 * test leaves Log disabled afterwards, so later exceptions in the run are not written.
 */
using System;
using System.IO;
using Alvovik.Logging;
using Alvovik.Resources;
using Xunit;

namespace Borelii.Tests
{
    public class AlvovikTests
    {
        [Fact]
        public void TranslationIsListedLoadedAndLookedUp()
        {
            string file = Path.Combine(ResourcesMan.GetTranslationDirectory(), "locales.zz.txt");
            // The first line gives the language's display name, and the file name supplies the
            // code "zz". Each case on the following lines is matched by an assertion below: a "//"
            // line is skipped, a value keeps everything after the first '=', a key keeps its
            // leading space, and a repeated key takes its last value.
            File.WriteAllText(file, "Test-ish\n//A=commented\nA=b=c\n B=spaced\nC=1\nC=2\n");
            string announced = null;
            // Records the name passed to the event, so the test can check that LoadTranslation
            // raised it with "Test-ish-zz".
            ResourcesMan.NewTranslationDelegate listener = lang => announced = lang;
            ResourcesMan.NewTranslationEvent += listener;
            try
            {
                Assert.Contains("Test-ish-zz", ResourcesMan.GetAvailableTranslations());
                Assert.Contains("English-en", ResourcesMan.GetAvailableTranslations());
                Assert.True(ResourcesMan.LoadTranslation("Test-ish-zz"));
                Assert.Equal("Test-ish-zz", announced);
                Assert.Equal("zz", ResourcesMan.CurrentLanguage);
                Assert.Equal("b=c", ResourcesMan.GetResource("A"));
                Assert.Equal("spaced", ResourcesMan.GetResource(" B"));
                // A key that is not loaded comes back unchanged. So "B" returns "B", because only
                // " B" was defined, and "//A" returns "//A" because its line was a comment.
                Assert.Equal("B", ResourcesMan.GetResource("B"));
                Assert.Equal("2", ResourcesMan.GetResource("C"));
                Assert.Equal("//A", ResourcesMan.GetResource("//A"));
                Assert.Equal("Calibrations.Title", ResourcesMan.GetResource("Calibrations.Title"));
            }
            finally
            {
                ResourcesMan.NewTranslationEvent -= listener;
                File.Delete(file);
                // Reloads the configured language, so later tests see the normal texts rather than
                // the "zz" ones.
                ResourcesMan.LoadTranslation(Settings.ApplicationLanguage);
            }
            Assert.Equal("Calibration", ResourcesMan.GetResource("Calibrations.Title"));
        }

        [Fact]
        public void LogWritesOnlyWhileEnabled()
        {
            string file = Path.Combine(TestSupport.ProgramDirectory, "Log.txt");
            // The file is deleted first, so its absence on the next check proves that the disabled
            // write created nothing.
            File.Delete(file);
            Log.WriteException(new InvalidOperationException("quiet"));
            Assert.False(File.Exists(file));
            Log.Enable = true;
            try
            {
                Log.WriteException(new InvalidOperationException("loud"));
            }
            finally
            {
                Log.Enable = false;
            }
            Assert.Contains("InvalidOperationException: loud", File.ReadAllText(file));
        }
    }
}
