/*
 * Exercises the editor's live script checker and keyword colouring. Each test sets or types text
 * in the editor, pumps messages, then reads the SyntaxDBG label, its colour and whether Compile is
 * enabled. Unbalanced pairs must give a red error and disable Compile. A balanced script must read
 * Fine, and switching ScriptDebugCheck off must show OFF and let Compile run again.
 */
namespace THAWModTool.Tests
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using Xunit;

    public class CheckerTests : FormTest
    {
        private Label Status
        {
            get { return this.Get<Label>("SyntaxDBG"); }
        }

        /// <summary>
        /// A comment line is put first, as in a new script, and messages are pumped for up to 3000
        /// ms until the label matches. The Assert afterwards turns a timeout into a failure that
        /// shows the label's actual text.
        /// </summary>
        private void Check(string text, string expected)
        {
            this.Editor.Text = "#/ QB Script\n" + text;
            Pump(() => this.Status.Text == expected, 3000);
            Assert.Equal(expected, this.Status.Text);
        }

        [Fact]
        public void EachUnbalancedPairStopsCompile()
        {
            this.Open();
            this.Click("ButtonNewScript");
            // Each row holds a lone fragment and the tail of its message. For example, ":i if"
            // alone must give "Script Debug: There is not enough ':i endif' !".
            string[,] cases =
            {
                { ":i if", "not enough ':i endif' !" }, { ":i endif", "too many ':i endif' !" },
                { ":i while", "not enough ':i loop_to' !" }, { ":i loop_to", "too many ':i loop_to' !" },
                { "(", "not enough ')' !" }, { ")", "too many ')' !" },
                { ":s{", "not enough ':s}' !" }, { ":s}", "too many ':s}' !" },
                { ":a{", "not enough ':a}' !" }, { ":a}", "too many ':a}' !" },
                { "$a", "not enough '$' ! There is: 1 , Should be: 2" },
                { "\"a", "not enough ' \" ' There is: 1 , Should be: 2" },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                this.Check(cases[i, 0], "Script Debug: There is " + cases[i, 1]);
                Assert.Equal(Color.Red, this.Status.ForeColor);
                Assert.False(this.Get<Button>("ButtonCompile").Enabled);
            }
            // This script is balanced: one if with its endif, one pair of parentheses, two $ and
            // two quotes. So the label reads Fine and Compile is enabled again.
            this.Check(":i if ($a$ = %s(1,\"b\"))\n:i endif", "Script Debug: Fine");
            Assert.True(this.Get<Button>("ButtonCompile").Enabled);
            this.Check(":i if", "Script Debug: There is not enough ':i endif' !");
            // Click toggles the check box, which turns the checker off. The same unbalanced text
            // then shows OFF instead of an error.
            this.Click("ScriptDebugCheck");
            this.Check(":i if", "Script Debug: OFF");
            // Compile is polled here, not read at once, since it may be re-enabled only after more
            // messages are pumped.
            Pump(() => this.Get<Button>("ButtonCompile").Enabled, 3000);
            Assert.True(this.Get<Button>("ButtonCompile").Enabled);
        }

        [Fact]
        public void TypingColoursKeywords()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.Select(this.Editor.TextLength, 0);
            int start = this.Editor.SelectionStart;
            // The text is sent as WM_CHAR keys, so the editor's key handling runs and capitalises
            // If and AND as they are typed.
            Type(this.Editor, ":i if $a$ and plain");
            Assert.EndsWith("\n:i If $a$ AND plain", this.Editor.Text);
            // These are offsets into ":i If $a$ AND plain": 0 ':' green, 3 'I' orchid, 6 '$'
            // black, 10 'A' red, 14 'p' black.
            Assert.Equal(new[] { Color.Green, Color.Orchid, Color.Black, Color.Red, Color.Black }, new[] { 0, 3, 6, 10, 14 }.Select(i => this.ColorAt(start + i)));
        }

        [Fact]
        public void DebuggerSwitchShowsItsStateWithNoScriptOpen()
        {
            // No script is open here. The first click shows OFF and the second shows Fine.
            this.Open();
            this.Click("ScriptDebugCheck");
            Assert.Equal("Script Debug: OFF", this.Get<Label>("SyntaxDBG").Text);
            this.Click("ScriptDebugCheck");
            Assert.Equal("Script Debug: Fine", this.Get<Label>("SyntaxDBG").Text);
        }
    }
}
