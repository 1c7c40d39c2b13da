/*
 * Drives the Edit menu's copy, cut and paste items against the real clipboard. It checks both the
 * clipboard text and the editor text after each step.
 */
namespace THAWModTool.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class ClipboardTests : FormTest
    {
        private void Menu(string item)
        {
            this.Get<ToolStripMenuItem>(item).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void CopyAndCutFillTheClipboardAndPasteInsertsAtTheCaret()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.Text = "abc word";
            this.Editor.Select(0, 3);
            this.Menu("copyToolStripMenuItem");
            Assert.Equal("abc", Clipboard.GetText());
            this.Editor.Select(4, 4);
            this.Menu("cutToolStripMenuItem");
            Assert.Equal("word", Clipboard.GetText());
            Assert.Equal("abc ", this.Editor.Text);
            this.Editor.Select(0, 0);
            this.Menu("pasteToolStripMenuItem");
            // Pasting at caret 0 puts "word" ahead of "abc ", and the editor text then ends with a
            // newline.
            Assert.Equal("wordabc \n", this.Editor.Text);
        }

        [Fact]
        public void PasteReplacesAOneCharacterSelection()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.Text = "abc word";
            this.Editor.Select(4, 4);
            this.Menu("copyToolStripMenuItem");
            this.Editor.Select(0, 1);
            this.Menu("pasteToolStripMenuItem");
            // Pasting over a one-character selection (0,1) replaces the 'a': "abc word" becomes
            // "wordbc word\n".
            Assert.Equal("wordbc word\n", this.Editor.Text);
        }
    }
}
