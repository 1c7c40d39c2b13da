/*
 * Runs the Compile button end to end, using the qb.exe in the application's startup folder.
 * Results are read from the message boxes FormTest collects, from the .qbscript written into the
 * test directory, and from DebugBox. The tests cover success, a script error, an upper-case
 * extension, a missing compiler and an empty editor.
 */
namespace THAWModTool.Tests
{
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class CompileTests : FormTest
    {
        private string StartupDump
        {
            get { return Path.Combine(Application.StartupPath, "temp.dump"); }
        }

        [Fact]
        public void NewScriptWithSnippetCompiles()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Click("ButtonAddIf");
            this.Click("ButtonCompile");
            // The result box appears only while messages are pumped, so the test waits up to 10 s
            // for the first one.
            Pump(() => this.Boxes.Count > 0);
            string output = Path.Combine(this.Dir, "unnamed_script.qbscript");
            Assert.Equal(new[] { "Script compiled!\nOutput: " + output }, this.Boxes);
            Assert.True(File.Exists(output));
            // DebugBox must start with the compiler's output naming unnamed_script.txt in the test
            // directory. So the script is written there as text before it is compiled.
            Assert.StartsWith("qb: compiled " + Path.Combine(this.Dir, "unnamed_script.txt"), this.Get<TextBox>("DebugBox").Text);
        }

        [Fact]
        public void UnknownWordFailsAndDumpIsRemoved()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.AppendText(":i hello\n");
            this.Click("ButtonCompile");
            Pump(() => this.Boxes.Count > 0);
            Assert.Equal(new[] { "File wasn't compiled. You probably maked an error in your script." }, this.Boxes);
            Assert.False(File.Exists(Path.Combine(this.Dir, "unnamed_script.qbscript")));
            Assert.StartsWith("line 4: unknown word 'hello'", this.Get<TextBox>("DebugBox").Text);
            // After a failure, temp.dump in the startup folder must be gone. This is polled, since
            // its removal may come after the box.
            Pump(() => !File.Exists(this.StartupDump));
            Assert.False(File.Exists(this.StartupDump));
        }

        [Fact]
        public void LoadedScriptWithUpperCaseExtensionCompiles()
        {
            this.FileToOpen = Path.Combine(this.Dir, "MOD.TXT");
            File.WriteAllText(this.FileToOpen, ":i if $InNetGame$\n:i endif\n");
            this.Open();
            this.Click("ButtonLoad");
            // Loading MOD.TXT creates MOD.qb_table.qbi. Compiling it gives MOD.qbscript, so the
            // upper-case extension is replaced like a lower-case one.
            Assert.True(File.Exists(Path.Combine(this.Dir, "MOD.qb_table.qbi")));
            this.Click("ButtonCompile");
            Pump(() => this.Boxes.Count > 0);
            Assert.Equal(new[] { "Script compiled!\nOutput: " + Path.Combine(this.Dir, "MOD.qbscript") }, this.Boxes);
        }

        [Fact]
        public void MissingCompilerIsReportedOnce()
        {
            string compiler = Path.Combine(Application.StartupPath, "qb.exe");
            // The compiler is renamed away and restored in finally, so later tests still find it
            // even if this one throws.
            File.Move(compiler, compiler + ".away");
            try
            {
                this.Open();
                this.Click("ButtonNewScript");
                this.Click("ButtonCompile");
                // The full 1.5 s is always waited out, so that a repeated error box would have
                // time to appear before Single is checked.
                Pump(() => false, 1500);
            }
            finally
            {
                File.Move(compiler + ".away", compiler);
            }
            Assert.Single(this.Boxes);
            Assert.StartsWith("Error while compiling: ", this.Boxes[0]);
        }

        [Fact]
        public void EmptyFieldIsRefused()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.Text = string.Empty;
            this.Click("ButtonCompile");
            // This is checked straight after the click with no pumping. So the refusal box must be
            // shown and answered during the click itself.
            Assert.Equal(new[] { "Script Field is empty!" }, this.Boxes);
        }
    }
}
