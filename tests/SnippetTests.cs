/*
 * Checks the snippet buttons and the example tree. Each test replaces the new script's text and
 * puts the caret at the end. Each button then inserts its snippet at the caret, wraps the selected
 * lines, or refuses with a message box, and the test compares the editor text and where the caret
 * lands.
 */
namespace THAWModTool.Tests
{
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class SnippetTests : FormTest
    {
        private const string IfLine = ":i If ($RandomInteger$ = %i(1,00000000))";

        /// <summary>
        /// The caret is put at the end, so each snippet goes in after the given text.
        /// </summary>
        private void NewScript(string text)
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.Text = text;
            this.Editor.Select(this.Editor.TextLength, 0);
        }

        /// <summary>
        /// This is the text from the caret onward, which shows where a snippet leaves the caret.
        /// </summary>
        private string AfterCaret
        {
            get { return this.Editor.Text.Substring(this.Editor.SelectionStart); }
        }

        [Fact]
        public void OnlyOneFunctionIsAdded()
        {
            this.NewScript("#/ QB Script\n");
            this.Click("ButtonAddFunction");
            Assert.Equal("#/ QB Script\n#/ function start\n\n:i endfunction\n", this.Editor.Text);
            Assert.Equal("\n:i endfunction\n", this.AfterCaret);
            // The private FuncNumber counter is polled until it reaches 1 before the second click
            // is tried.
            Pump(() => this.Get<int>("FuncNumber") == 1);
            this.Click("ButtonAddFunction");
            Assert.Equal(new[] { "THAW Script supports only one function!\nYou can't add another one!" }, this.Boxes);
            Assert.Equal("#/ QB Script\n#/ function start\n\n:i endfunction\n", this.Editor.Text);
        }

        [Fact]
        public void AddIfInsertsOrWraps()
        {
            this.NewScript("#/ QB Script\n");
            this.Click("ButtonAddIf");
            Assert.Equal("#/ QB Script\n" + IfLine + "\n\n:i endif\n", this.Editor.Text);
            // The caret lands at the %i value inside the if condition.
            Assert.StartsWith("%i(1,00000000))", this.AfterCaret);
            this.Editor.Text = "#/ QB Script\n:i $a$\n";
            // "#/ QB Script\n" is 13 characters, so the selection (13,6) covers exactly ":i $a$".
            // That line ends up between the if and the endif.
            this.Editor.Select(13, 6);
            this.Click("ButtonAddIf");
            Assert.Equal("#/ QB Script\n" + IfLine + "\n:i $a$\n:i endif\n\n", this.Editor.Text);
        }

        [Fact]
        public void AddWhileInsertsOrWraps()
        {
            this.NewScript("#/ QB Script\n");
            this.Click("ButtonAddWhile");
            Assert.Equal("#/ QB Script\n:i while\n\n:i $waitonegameframe$\n:i loop_to\n", this.Editor.Text);
            this.Editor.Text = "#/ QB Script\n:i $a$\n";
            this.Editor.Select(13, 6);
            this.Click("ButtonAddWhile");
            // The waitonegameframe line still comes after the wrapped line and before loop_to.
            Assert.Equal("#/ QB Script\n:i while\n:i $a$\n:i $waitonegameframe$\n:i loop_to\n\n", this.Editor.Text);
        }

        [Fact]
        public void ElseAndContinueGoInOnlyAtABareCaret()
        {
            this.NewScript("#/ QB Script\n");
            this.Click("ButtonAddElse");
            this.Click("ButtonAddContinue");
            Assert.Equal("#/ QB Script\n:i else\n:i continue", this.Editor.Text);
            this.Editor.Select(0, 2);
            this.Click("ButtonAddElse");
            this.Click("ButtonAddContinue");
            // Once the selection is set to (0,2), both buttons refuse with a box, and the text
            // stays unchanged.
            Assert.Equal(new[] { "Cannot paste else, line isn't empty.", "Cannot paste continue, line isn't empty." }, this.Boxes);
            Assert.Equal("#/ QB Script\n:i else\n:i continue", this.Editor.Text);
        }

        [Fact]
        public void StringIntegerAndSpaceGoInAtTheCaret()
        {
            this.NewScript("#/ QB Script\n");
            this.Click("ButtonAddString");
            this.Click("ButtonAddInteger");
            this.Click("ButtonAddSpace");
            // The snippets follow one another at the caret, and Space adds eight spaces.
            Assert.Equal("#/ QB Script\n%s(11,\"Your String\")%i(1,00000000)        ", this.Editor.Text);
        }

        [Fact]
        public void ExampleLeavesInsertTheirSnippets()
        {
            this.NewScript(string.Empty);
            TreeView tree = this.Get<TreeView>("treeView1");
            // OnNodeMouseClick is invoked by reflection to act as a left click on each node. The
            // "Messages" group itself must add nothing, since the text has to start with its
            // leaf's snippet.
            MethodInfo click = typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string path in new[] { "Messages", "Messages/create_console_message", "Menus/roundbar_menu" })
            {
                // Each path names a top-level node and, after a '/', one of its children.
                TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == path.Split('/')[0]);
                node = path.Contains("/") ? node.Nodes.Cast<TreeNode>().First(n => n.Text == path.Split('/')[1]) : node;
                click.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            }
            Assert.StartsWith("\n:i call $create_console_message$ arguments\n       $text$ = %s(10,\"Example console message!\")\n:i $make_new_roundbar_menu$:s{\n", this.Editor.Text);
            // The roundbar snippet ends the text, so each click inserted at the caret left by the
            // one before.
            Assert.EndsWith("\n:i $roundbar_menu_finish$", this.Editor.Text);
        }
    }
}
