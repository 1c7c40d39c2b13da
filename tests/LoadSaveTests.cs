/*
 * Loads a script through ButtonLoad, with the open-file dialog filled from FileToOpen, and saves
 * through ButtonSaveScript. The tests check the editor text and colours, the table file written
 * beside the script, and the prompt shown when the editor already holds text.
 */
namespace THAWModTool.Tests
{
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class LoadSaveTests : FormTest
    {
        private string Script(string text)
        {
            this.FileToOpen = Path.Combine(this.Dir, "mod.txt");
            File.WriteAllText(this.FileToOpen, text);
            return this.FileToOpen;
        }

        [Fact]
        public void LoadHighlightsWhenAsked()
        {
            // With Highlighting = yes, the loaded text is coloured, "if" is capitalised and a
            // final newline is added.
            File.WriteAllText("config.ini", "ScriptName = unnamed_script\nNumbers = no\nDebugger = yes\nHighlighting = yes\n");
            this.Script(":i if $InNetGame$\n:i endif");
            this.Open();
            this.Click("ButtonLoad");
            Assert.Equal(":i If $InNetGame$\n:i endif\n", this.Editor.Text);
            // Offset 21 is the 'e' of the second line's endif. It is coloured orchid though it
            // keeps its lower case.
            Assert.Equal(new[] { Color.Green, Color.Orchid, Color.Black, Color.Orchid }, new[] { 0, 3, 6, 21 }.Select(this.ColorAt));
            Assert.True(this.Editor.Enabled);
        }

        [Fact]
        public void LoadPlainWritesTheMissingTable()
        {
            this.Script("#/ mod\n:i if $InNetGame$\n:i endif\n");
            this.Open();
            this.Click("ButtonLoad");
            Assert.Equal("#/ mod\n:i if $InNetGame$\n:i endif\n", this.Editor.Text);
            Assert.True(this.Editor.Enabled);
            // Without config.ini the text loads unchanged, and an empty mod.qb_table.qbi is
            // created beside it.
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(this.Dir, "mod.qb_table.qbi")));
        }

        [Fact]
        public void LoadAnsweredNoKeepsTheEditor()
        {
            this.Script(":i endif\n");
            this.Open();
            this.Click("ButtonNewScript");
            string text = this.Editor.Text;
            // Answering No to the continue prompt must leave the new script's text in place.
            this.Reply = DialogResult.No;
            this.Click("ButtonLoad");
            Assert.Equal(new[] { "Script field isn't empty do you want to continue?" }, this.Boxes);
            Assert.Equal(text, this.Editor.Text);
        }

        [Fact]
        public void SaveWritesANewScriptToTheCurrentDirectory()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Click("ButtonAddIf");
            this.Click("ButtonSaveScript");
            Assert.Equal(new[] { "Text file saved!" }, this.Boxes);
            // The saved file must match the editor text exactly.
            Assert.Equal(this.Editor.Text, File.ReadAllText(Path.Combine(this.Dir, "unnamed_script.txt")));
        }
    }
}
