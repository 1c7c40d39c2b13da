namespace THAWModTool.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class CheckerTests : FormTest
    {
        [Fact]
        public void DebuggerSwitchShowsItsStateWithNoScriptOpen()
        {
            this.Open();
            this.Click("ScriptDebugCheck");
            Assert.Equal("Script Debug: OFF", this.Get<Label>("SyntaxDBG").Text);
            this.Click("ScriptDebugCheck");
            Assert.Equal("Script Debug: Fine", this.Get<Label>("SyntaxDBG").Text);
        }
    }
}
