/*
 * Checks that Find selects the first match and that Find Next steps through the rest. Each ":i
 * a\n" line is 5 characters long, so the matches start at 0, 5 and 10.
 */
namespace THAWModTool.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class SearchTests : FormTest
    {
        [Fact]
        public void FindAndFindNextStepThroughTheMatches()
        {
            this.Open();
            this.Click("ButtonNewScript");
            this.Editor.Text = ":i a\n:i b\n:i c\n";
            this.Get<TextBox>("FindBox").Text = ":i";
            this.Click("ButtonFind");
            Assert.Equal(new[] { 0, 2 }, new[] { this.Editor.SelectionStart, this.Editor.SelectionLength });
            this.Click("ButtonFindNext");
            Assert.Equal(new[] { 5, 2 }, new[] { this.Editor.SelectionStart, this.Editor.SelectionLength });
            this.Click("ButtonFindNext");
            Assert.Equal(new[] { 10, 2 }, new[] { this.Editor.SelectionStart, this.Editor.SelectionLength });
            this.Get<TextBox>("FindBox").Text = "missing";
            this.Click("ButtonFindNext");
            Assert.Equal(new[] { "Text was not found." }, this.Boxes);
            this.Get<TextBox>("FindBox").Text = ":i";
            // After the "not found" box, Find Next for ":i" starts again from the top and selects
            // offset 0.
            this.Click("ButtonFindNext");
            Assert.Equal(new[] { 0, 2 }, new[] { this.Editor.SelectionStart, this.Editor.SelectionLength });
        }
    }
}
