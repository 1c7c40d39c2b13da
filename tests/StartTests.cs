/*
 * Drives the mod tool's main form through start-up and shutdown, checking what it shows and the
 * files it reads, deletes and writes. Parallel runs are off because the tests share config.ini and
 * temp.dump on disk, so one test's writes could leak into another.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace THAWModTool.Tests
{
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class StartTests : FormTest
    {
        [Fact]
        public void OpensWithOnlyLoadAndNewScriptEnabled()
        {
            this.Open();
            Assert.Equal("THAW Mod Tool", this.Form.Text);
            Assert.True(this.Get<Button>("ButtonLoad").Enabled);
            Assert.True(this.Get<Button>("ButtonNewScript").Enabled);
            Assert.False(this.Editor.Enabled);
            Assert.False(this.Get<Button>("ButtonCompile").Enabled);
        }

        [Fact]
        public void ReadsConfigAndRemovesOldDumpAtLoad()
        {
            // The script name holds a space, and the test expects the box to show unnamed_script
            // instead of that name.
            File.WriteAllText("config.ini", "ScriptName = my script\nNumbers = no\nDebugger = yes\nHighlighting = yes\n");
            string dump = Path.Combine(Application.StartupPath, "temp.dump");
            File.WriteAllText(dump, "line 1: left from an earlier compile");
            this.Open();
            Assert.True(this.Get<CheckBox>("ScriptHighCheck").Checked);
            Assert.Equal("unnamed_script", this.Get<TextBox>("ScriptNameBox").Text);
            Assert.False(File.Exists(dump));
        }

        [Fact]
        public void SettingsAreKeptInConfigIni()
        {
            this.Open();
            this.Get<TextBox>("ScriptNameBox").Text = "my_mod";
            this.Click("ScriptDebugCheck");
            this.Click("ScriptHighCheck");
            this.Form.Close();
            // Closing the form is expected to save the settings, one key per line in this fixed
            // order.
            Assert.Equal("ScriptName = my_mod\nNumbers = no\nDebugger = no\nHighlighting = yes\n", File.ReadAllText("config.ini"));
            this.Form.Dispose();
            // Reopening shows the saved values are read back from config.ini.
            this.Open();
            Assert.Equal("my_mod", this.Get<TextBox>("ScriptNameBox").Text);
            Assert.False(this.Get<CheckBox>("ScriptDebugCheck").Checked);
            Assert.True(this.Get<CheckBox>("ScriptHighCheck").Checked);
        }
    }
}
