/*
 * Checks the New Script button: the text it writes, the empty table file it creates, the controls
 * it enables and the name it picks. It also checks that a space can't be typed into the name, and
 * that answering No keeps a loaded script and its path.
 */
namespace THAWModTool.Tests
{
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class NewScriptTests : FormTest
    {
        [Fact]
        public void StartsAScriptWithItsEmptyTable()
        {
            this.Open();
            this.Click("ButtonNewScript");
            Assert.Equal("#/ QB Script\n%include \"unnamed_script.qb_table.qbi\"   #/ Table file\n\n", this.Editor.Text);
            // The table is created in the current directory as an empty file.
            Assert.Equal(string.Empty, File.ReadAllText("unnamed_script.qb_table.qbi"));
            foreach (string control in new[] { "ScriptText", "ButtonAddFunction", "ButtonAddIf", "ButtonAddElse", "ButtonAddContinue", "ButtonAddWhile", "ButtonAddString", "ButtonAddSpace", "ButtonAddInteger", "ButtonSaveScript", "ButtonCompile", "treeView1", "FindBox", "ButtonFind", "ButtonFindNext" })
            {
                Assert.True(this.Get<Control>(control).Enabled, control);
            }
            Assert.Equal("Script File: unnamed_script.qbscript", this.Get<Label>("LabelInfo").Text);
        }

        [Fact]
        public void SpaceInTheNameIsRefused()
        {
            this.Open();
            TextBox name = this.Get<TextBox>("ScriptNameBox");
            name.Select(name.TextLength, 0);
            // Typed as WM_CHAR keys after the default name "unnamed_script". The space is dropped,
            // so only "ab" is added.
            Type(name, "a b");
            Assert.Equal("unnamed_scriptab", name.Text);
        }

        [Fact]
        public void KeepsItsNameAndTableWhenTheFilesExist()
        {
            File.WriteAllText("unnamed_script.txt", string.Empty);
            File.WriteAllText("unnamed_script.qb_table.qbi", "table");
            this.Open();
            this.Click("ButtonNewScript");
            Assert.StartsWith("#/ QB Script\n%include \"unnamed_script.qb_table.qbi\"", this.Editor.Text);
            // An existing table file is kept as it is, not emptied.
            Assert.Equal("table", File.ReadAllText("unnamed_script.qb_table.qbi"));
        }

        [Fact]
        public void NumberingTakesTheNextFreeNumber()
        {
            File.WriteAllText("config.ini", "ScriptName = unnamed_script\nNumbers = yes\n");
            File.WriteAllText("unnamed_script1.txt", string.Empty);
            this.Open();
            this.Click("ButtonNewScript");
            // With Numbers = yes and unnamed_script1.txt already present, number 2 is chosen, and
            // its table file is created.
            Assert.Contains("%include \"unnamed_script2.qb_table.qbi\"", this.Editor.Text);
            Assert.Equal("Script File: unnamed_script2.qbscript", this.Get<Label>("LabelInfo").Text);
            Assert.True(File.Exists("unnamed_script2.qb_table.qbi"));
        }

        [Fact]
        public void AnsweringNoKeepsTheLoadedScript()
        {
            string loaded = Path.Combine(this.Dir, "loaded.txt");
            File.WriteAllText(loaded, "#/ loaded script\n");
            this.FileToOpen = loaded;
            this.Open();
            this.Click("ButtonLoad");
            this.Editor.AppendText(":i $changed$\n");
            this.Reply = DialogResult.No;
            this.Click("ButtonNewScript");
            this.Click("ButtonSaveScript");
            // After No, Save still writes to loaded.txt with the appended line. The directory must
            // hold no other .txt file.
            Assert.Equal(new[] { "Script field isn't empty do you want to continue?", "Text file saved!" }, this.Boxes);
            Assert.Equal("#/ loaded script\n:i $changed$\n", File.ReadAllText(loaded));
            Assert.Equal(new[] { loaded }, Directory.GetFiles(this.Dir, "*.txt"));
        }
    }
}
