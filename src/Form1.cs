/*
 * A Windows Forms editor for a line-based script language. The user starts a script with a header,
 * or loads a .txt file, and builds it with snippet buttons and an examples tree. Keywords are
 * coloured by moving the RichTextBox selection and setting its style, token by token. A
 * half-second timer counts paired markers and enables or disables Compile. Compiling saves the
 * text, then a chain of timers runs an external compiler from the startup folder and reports the
 * result. GlobalFileName (loaded path) or GlobalScriptName (new script) decides where save and
 * compile write, and config.ini in the current directory holds settings between sessions.
 */
namespace THAWModTool
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Every handler and timer here runs on the UI thread, because Windows Forms timers tick
    /// through the message loop. So no two handlers overlap, but any blocking call, such as waiting
    /// for the compiler, freezes the form until it returns.
    /// </summary>
    public class  Form1 : Form
    {
        /// <summary>
        /// The IntPtr overload. Form1_Load passes the uint constant EM_SETOPTIONS and two IntPtr
        /// values, so overload resolution picks this one.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// The int overload, picked by FreezeDraw and UnFreezeDraw because they pass the int
        /// constant WM_SETREDRAW and plain int arguments.
        /// </summary>
        [DllImport("user32")]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        /// <summary>
        /// Incremented each time AddFunc_Click appends a function block.
        /// </summary>
        private int FunctionINT = 1;
        /// <summary>
        /// Full path of the file opened by LoadScript_Click, or empty after NewScript_Click. When
        /// it is not empty, save and compile overwrite that file in place, and RecompileTimer_Tick
        /// derives the output name from it.
        /// </summary>
        private string GlobalFileName = string.Empty;
        /// <summary>
        /// Numeric suffix for new script names when AddNumberCheck is checked. It starts at 1 and
        /// NewScript_Click raises it until name + number + ".txt" does not exist. It is never
        /// lowered, so a later new script searches upward from the last value.
        /// </summary>
        private int NewScriptINT = 1;
        /// <summary>
        /// Path handed between handlers. btnCompile_Click sets it after writing the file,
        /// StartCompile_Tick polls for it, and RecompileTimer_Tick passes it to the compiler and
        /// uses it for the output name.
        /// </summary>
        private string ToCompileFile = string.Empty;
        /// <summary>
        /// Base name without extension for a script made by NewScript_Click: the ScriptNameBox
        /// text, plus NewScriptINT when numbering is on. Save and compile add ".txt" to it, and the
        /// status label adds ".qbscript".
        /// </summary>
        private string GlobalScriptName = string.Empty;
        private const uint WM_USER = 0x0400;
        /// <summary>
        /// WM_USER is 0x400 (1024), so this message number is 1024 + 77 = 1101.
        /// </summary>
        private const uint EM_SETOPTIONS = (WM_USER + 77);
        /// <summary>
        /// For WM_SETREDRAW, a wParam of 0 stops the control repainting and 1 lets it repaint
        /// again.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        private IContainer components;
        /// <summary>
        /// Hidden, disabled box. When highlighting is on, LoadScript_Click loads the file into it,
        /// and Parse reads its text line by line to rebuild ScriptText with styles.
        /// </summary>
        private RichTextBox TestBox;
        /// <summary>
        /// Hidden label whose Text is a single double-quote character. Code joins it into snippets,
        /// the %include line, ParseLineNew's marker list and a debugger message wherever a quote is
        /// needed.
        /// </summary>
        private Label TermLabel;
        /// <summary>
        /// Interval 2000 ms. StartCompile_Tick enables it. Its tick runs the compiler a second
        /// time, capturing the output, and turns itself off.
        /// </summary>
        private Timer RecompileTimer;
        private RichTextBox TrueText;
        /// <summary>
        /// Interval 500 ms. It is enabled when a temp.dump file is left after a compile, and its
        /// tick deletes that file.
        /// </summary>
        private Timer DeleteDumps;
        /// <summary>
        /// Left at the default interval. btnCompile_Click enables it, and it keeps ticking until
        /// the file named by ToCompileFile exists.
        /// </summary>
        private Timer StartCompile;
        /// <summary>
        /// Interval 500 ms. It is enabled only by LoadScript_Click and NewScript_Click, so no
        /// syntax checks run before a script is open.
        /// </summary>
        private Timer SyntaxDebbuger;
        /// <summary>
        /// Starts at 0. AddIf_Click sets it to 1 after its first caret jump, and nothing in this
        /// class sets it back, so only the first empty-selection if inserted gets that jump.
        /// </summary>
        private int MovePos;
        /// <summary>
        /// 1 when the text holds "function start", else 0. SyntaxDebbuger_Tick recomputes it every
        /// tick and NewScript_Click resets it to 0. AddFunc_Click refuses to add a block while it
        /// is above 0.
        /// </summary>
        private int FuncNumber;
        /// <summary>
        /// Offset just past the last match, where FindNext_Click starts its search. A failed search
        /// sets it to 0, so the next FindNext starts again from the top.
        /// </summary>
        private int SearchStart;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label CompileDebugLabel;
        private TextBox DebugBox;
        private Button ButtonAddInteger;
        private Button ButtonAddSpace;
        private Button ButtonAddString;
        private Button ButtonAddFunction;
        private Button ButtonAddElse;
        private Button ButtonNewScript;
        private Button ButtonAddContinue;
        private CheckBox AddNumberCheck;
        private Button ButtonAddWhile;
        private Button ButtonAddIf;
        private TextBox ScriptNameBox;
        private TabPage tabPage4;
        private TextBox FindBox;
        private Label TextFindLabel;
        private Button ButtonFindNext;
        private Button ButtonFind;
        private TabPage tabPage2;
        private TreeView treeView1;
        private TabPage tabPage5;
        private CheckBox ScriptHighCheck;
        private CheckBox ScriptDebugCheck;
        private Label SyntaxDBG;
        private Button ButtonCompile;
        private Button ButtonSaveScript;
        private Button ButtonLoad;
        private RichTextBox ScriptText;
        private Label LabelInfo;
        private Label label1;
        private LinkLabel GitHubLinkLabel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;

        public Form1()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns ScriptText repainting off, so the many selection moves in ScriptText_TextChanged
        /// are not drawn one by one. It must be followed by UnFreezeDraw, or the box stays
        /// unpainted.
        /// </summary>
        private void FreezeDraw()
        {
            SendMessage(this.ScriptText.Handle, WM_SETREDRAW, 0, 0);
        }

        /// <summary>
        /// Turns repainting back on. Changes made while frozen were not drawn, so Invalidate(true)
        /// forces a full repaint of the control and its children.
        /// </summary>
        private void UnFreezeDraw()
        {
            SendMessage(this.ScriptText.Handle, WM_SETREDRAW, 1, 0);
            this.ScriptText.Invalidate(true);
        }

        private void AddCnt_Click(object sender, EventArgs e)
        {
            // A continue line is only inserted at a bare caret. With nothing selected,
            // SelectedText is empty, so the assignment below inserts "\n:i continue" at the caret
            // and moves the caret after it.
            if (this.ScriptText.SelectionLength > 0)
            {
                MessageBox.Show("Cannot paste continue, line isn't empty.", "Paste error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i continue";
            }
        }

        private void AddElse_Click(object sender, EventArgs e)
        {
            // Same guard as AddCnt_Click. The else text has no leading newline, so it goes on the
            // caret's current line.
            if (this.ScriptText.SelectionLength > 0)
            {
                MessageBox.Show("Cannot paste else, line isn't empty.", "Paste error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + ":i else";
            }
        }

        private void AddFunc_Click(object sender, EventArgs e)
        {
            // FuncNumber comes from the last SyntaxDebbuger_Tick, or is 0 right after
            // NewScript_Click, so the check sees the text as of the last tick.
            if (this.FuncNumber > 0)
            {
                MessageBox.Show("THAW Script supports only one function!\n" + "You can't add another one!", "Adding Function", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The block is appended to the end of the whole text, wherever the caret is. No
                // newline goes before "#/", so the marker starts its own line only when the text
                // already ends in a newline, as NewScript_Click's header does.
                this.ScriptText.Text = this.ScriptText.Text + "#/ function start";
                this.ScriptText.Text = this.ScriptText.Text + "\n";
                this.ScriptText.Text = this.ScriptText.Text + "\n:i endfunction";
                this.FunctionINT++;
                // Rebuilds and restyles the whole text, which leaves the caret at the very end.
                this.ParseOwnText();
                // ParseOwnText leaves the caret at the very end, after ":i endfunction\n". Going
                // back 16, which is the 15 characters of ":i endfunction\n" plus the break
                // before them, puts the caret on the empty line inside the function.
                this.ScriptText.SelectionStart = this.ScriptText.SelectionStart - 16;
            }
        }

        private void AddIf_Click(object sender, EventArgs e)
        {
            
            // With a selection, the selected lines are wrapped in an if/endif pair. Without one,
            // an empty if block is inserted at the caret.
            if (this.ScriptText.SelectionLength > 0)
            {
                // The selection is saved first because the next assignment replaces it. After that
                // assignment the caret sits after the inserted text with nothing selected, so each
                // later SelectedText + ... simply inserts in sequence. Result: ":i if (...)",
                // newline, the old selection, newline, ":i endif".
                string selectedText = this.ScriptText.SelectedText;
                this.ScriptText.SelectedText = ":i if ($RandomInteger$ = %i(1,00000000))";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n" + selectedText;
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
                this.ParseOwnText();
            }
            else
            {
                // Builds ":i if (...)", an empty line and ":i endif" at the caret, leaving a blank
                // line inside the block for the body.
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + ":i if ($RandomInteger$ = %i(1,00000000))";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
                this.ParseOwnText();
                if (this.MovePos == 0)
                {
                    // Going back 26 from the end skips "%i(1,00000000))" (15), two "\n" (2)
                    // and ":i endif\n" (9). That leaves the caret on the integer in the condition.
                    // It only lands there when the snippet is the last text, since ParseOwnText
                    // puts the caret at the end.
                    this.ScriptText.SelectionStart = this.ScriptText.SelectionStart - 26;
                    // Marks that the jump has been used once.
                    this.MovePos = 1;
                }
            }
        }
        
        private void AddINT_Click(object sender, EventArgs e)
        {
            // With nothing selected, this inserts the literal at the caret. With a selection, the
            // selection is replaced by itself followed by the literal, so the literal lands right
            // after the selected text.
            this.ScriptText.SelectedText = this.ScriptText.SelectedText + "%i(1,00000000)";
        }

        private void AddSpace_Click(object sender, EventArgs e)
        {
            // Inserts eight spaces, used to indent argument lines, with the same selection
            // behaviour as AddINT_Click.
            this.ScriptText.SelectedText = this.ScriptText.SelectedText + "        ";
        }

        private void AddString_Click(object sender, EventArgs e)
        {
            // TermLabel supplies the quote characters, so the inserted text is the placeholder
            // wrapped in double quotes inside %s(11,...).
            this.ScriptText.SelectedText = this.ScriptText.SelectedText + "%s(11," + this.TermLabel.Text + "Your String" + this.TermLabel.Text + ")";
        }

        private void AddWhile_Click(object sender, EventArgs e)
        {
            // Same two paths as AddIf_Click. The loop body is the old selection or an empty line,
            // followed by a wait line and ":i loop_to", so the while and loop_to counts stay
            // paired for SyntaxDebbuger_Tick.
            if (this.ScriptText.SelectionLength > 0)
            {
                string selectedText = this.ScriptText.SelectedText;
                this.ScriptText.SelectedText = ":i while";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n" + selectedText;
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $waitonegameframe$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i loop_to";
                this.ParseOwnText();
            }
            else
            {
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + ":i while";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $waitonegameframe$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i loop_to";
                this.ParseOwnText();
            }
        }

        private void CountIfs_Click(object sender, EventArgs e)
        {
            string input = this.ScriptText.Text;
            // Counts case-insensitive matches for if and endif lines. ":i If" also matches any
            // line beginning ":i if", such as ":i if call ...".
            MessageBox.Show("Ilość ifów: " + new Regex(":i If", RegexOptions.IgnoreCase).Matches(input).Count + " Ilość endifów: " + new Regex(":i endif", RegexOptions.IgnoreCase).Matches(input).Count);
        }

        private void Find_Click(object sender, EventArgs e)
        {
            // A fresh search always starts at the top of the text with case-sensitive matching.
            // For example, with text "abc abc" and "abc" to find, the match is at 0, so
            // SearchStart becomes 0 + 3 = 3.
            this.SearchStart = 0;
            int index = this.ScriptText.Find(this.FindBox.Text, RichTextBoxFinds.MatchCase);
            if (index >= 0)
            {
                // Mono's Find returns the match without selecting it, so it is selected here.
                this.ScriptText.Select(index, this.FindBox.Text.Length);
                // The next FindNext starts just past this match. In the "abc abc" example it finds
                // index 4 and sets SearchStart to 7. A further search fails, shows the message and
                // resets to 0.
                this.SearchStart = this.ScriptText.SelectionStart + this.ScriptText.SelectionLength;
                this.ScriptText.Focus();
            }
            else
            {
                this.SearchStart = 0;
                MessageBox.Show("Text was not found.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void FindNext_Click(object sender, EventArgs e)
        {
            // Searches from SearchStart to the end of the text. Before any Find, SearchStart is 0,
            // so this behaves like Find.
            int index = this.ScriptText.Find(this.FindBox.Text, this.SearchStart, RichTextBoxFinds.MatchCase);
            if (index >= 0)
            {
                this.ScriptText.Select(index, this.FindBox.Text.Length);
                this.SearchStart = this.ScriptText.SelectionStart + this.ScriptText.SelectionLength;
                // Focus moves to the editor so the selected match is shown and typing continues at
                // it.
                this.ScriptText.Focus();
            }
            else
            {
                this.SearchStart = 0;
                MessageBox.Show("Text was not found.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        private void btnCompile_Click(object sender, EventArgs e)
        {
            // An empty editor is rejected before any file is written, so the compiler never runs
            // on an empty file.
            if (this.ScriptText.TextLength < 1)
            {
                MessageBox.Show("Script Field is empty!", "Compile error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // A loaded file is overwritten in place and compiled from there. A new script is
                // written to GlobalScriptName + ".txt" in the current directory and compiled from
                // there.
                if (this.GlobalFileName.Length > 0)
                {
                    // StreamWriter without the append flag replaces the file. The using block
                    // closes and flushes it before StartCompile is enabled, so the compiler reads
                    // the full text.
                    using (StreamWriter writer = new StreamWriter(this.GlobalFileName))
                    {
                        writer.Write(this.ScriptText.Text);
                        this.ToCompileFile = this.GlobalFileName;
                    }
                }
                else
                {
                    using (StreamWriter writer2 = new StreamWriter(this.GlobalScriptName + ".txt"))
                    {
                        writer2.Write(this.ScriptText.Text);
                        // The relative name resolves against the current directory. GetFullPath
                        // turns it into an absolute path for the compiler's argument and for
                        // StartCompile_Tick's existence check.
                        this.ToCompileFile = Path.GetFullPath(this.GlobalScriptName + ".txt");
                    }
                }
                // The compile itself is deferred. StartCompile_Tick starts the compiler on a later
                // tick once ToCompileFile exists.
                this.StartCompile.Enabled = true;
            }
        }

        /// <summary>
        /// Upper-cases only the first character and keeps the length, so "if" becomes "If". Null
        /// and "" both give "".
        /// </summary>
        private static string UppercaseF(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            char[] chArray = s.ToCharArray();
            chArray[0] = char.ToUpper(chArray[0]);
            return new string(chArray);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies without the keep flag, unlike copyToolStripMenuItem_Click, so the clipboard
            // data need not outlive the application. The selection is then deleted.
            Clipboard.SetDataObject(this.ScriptText.SelectedText);
            this.ScriptText.SelectedText = "";
        }

        private void DeleteDumps_Tick(object sender, EventArgs e)
        {
            // Checks every 500 ms. The timer stops itself only after deleting the file, so it
            // keeps ticking while the file is absent.
            string path = Application.StartupPath + @"\temp.dump";
            if (File.Exists(path))
            {
                File.Delete(path);
                this.DeleteDumps.Enabled = false;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            
            // Regex " " just tests whether the startup path contains a space character.
            if (Regex.IsMatch(Application.StartupPath, " "))
            {
                MessageBox.Show("Your path to this application is wrong! Addres to this application musn't have spaces! Example: C:\\THAWModTool\\", "Path Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Application.Exit();
            }
            try
            {
                // A dump left from an earlier run is removed at start-up. RecompileTimer_Tick
                // treats any temp.dump as a failed compile, so a stale one would mark the next
                // compile as failed.
                string str = Application.StartupPath + @"\temp.dump";
                if (File.Exists(str))
                {
                    File.Delete(str);
                    this.DeleteDumps.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error while deleting dumps: " + exception.Message);
            }
            try
            {
                // config.ini is read by line position, not by key, in the order Form1_Closing
                // writes it: name, Numbers, Debugger, Highlighting. Each value is the text after
                // the first '=', trimmed; "Numbers = yes" splits into "Numbers " and " yes",
                // giving "yes". Lines after the fourth are ignored, since num stops at 4. A line
                // with no '=' throws at index 1, and the catch below reports it, with settings
                // read before it kept.
                if (File.Exists("config.ini"))
                {
                    StreamReader reader = new StreamReader("config.ini");
                    int num = 0;
                    for (string str2 = reader.ReadLine(); str2 != null; str2 = reader.ReadLine())
                    {
                        if (num == 0)
                        {
                            string text = str2.Split("=".ToCharArray())[1].Trim();
                            // A name with a space falls back to unnamed_script.
                            // ScriptName_KeyPress keeps typed spaces out, and the name is used in
                            // file names.
                            if (Regex.IsMatch(text, " "))
                            {
                                this.ScriptNameBox.Text = "unnamed_script";
                            }
                            else
                            {
                                
                                this.ScriptNameBox.Text = text;
                            }
                            num = 1;
                        }
                        else if (num == 1)
                        {
                            string str4 = str2.Split("=".ToCharArray())[1].Trim();
                            // Only "yes" and "no" change the box. Any other value leaves the
                            // designer default in place.
                            if (str4 == "yes")
                            {
                                this.AddNumberCheck.Checked = true;
                            }
                            if (str4 == "no")
                            {
                                this.AddNumberCheck.Checked = false;
                            }
                            num++;
                        }
                        else if (num == 2)
                        {
                            string str5 = str2.Split("=".ToCharArray())[1].Trim();
                            if (str5 == "yes")
                            {
                                this.ScriptDebugCheck.Checked = true;
                            }
                            if (str5 == "no")
                            {
                                this.ScriptDebugCheck.Checked = false;
                            }
                            num++;
                        }
                        else if (num == 3)
                        {
                            string str6 = str2.Split("=".ToCharArray())[1].Trim();
                            if (str6 == "yes")
                            {
                                this.ScriptHighCheck.Checked = true;
                            }
                            if (str6 == "no")
                            {
                                this.ScriptHighCheck.Checked = false;
                            }
                            num++;
                        }
                    }
                    reader.Close();
                }
                this.ScriptText.WordWrap = false;
            }
            catch (Exception exception2)
            {
                MessageBox.Show("Error while loading ini file: " + exception2.Message);
            }
            // EM_SETOPTIONS with operation ECOOP_XOR and flag ECO_AUTOWORDSELECTION flips the
            // editor's current automatic whole-word selection setting.
            SendMessage(this.ScriptText.Handle, EM_SETOPTIONS, new IntPtr((int)ECOoperations.ECOOP_XOR), new IntPtr((int)ECOControlOptions.ECO_AUTOWORDSELECTION));
        }

        /// <summary>
        /// Rewrites config.ini in the current directory in the four-line order Form1_Load expects.
        /// Each pair of opposite checks writes exactly one line per setting. A write error is only
        /// shown and the form still closes, since the cancel flag is never set.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs cArgs)
        {
            try
            {
                StreamWriter writer = new StreamWriter("config.ini");
                writer.WriteLine("ScriptName = " + this.ScriptNameBox.Text);
                if (this.AddNumberCheck.Checked)
                {
                    writer.WriteLine("Numbers = yes");
                }
                if (!this.AddNumberCheck.Checked)
                {
                    writer.WriteLine("Numbers = no");
                }
                if (this.ScriptDebugCheck.Checked)
                {
                    writer.WriteLine("Debugger = yes");
                }
                if (!this.ScriptDebugCheck.Checked)
                {
                    writer.WriteLine("Debugger = no");
                }
                if (this.ScriptHighCheck.Checked)
                {
                    writer.WriteLine("Highlighting = yes");
                }
                if (!this.ScriptHighCheck.Checked)
                {
                    writer.WriteLine("Highlighting = no");
                }
                writer.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error while saving config " + exception.Message);
            }
        }

        private void GitHubLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the project page through the system's default handler for the address.
            Process.Start("https://repo.example/THAWModTool");
        }

        /// <summary>
        /// Designer-built layout. The example tree's leaf Text values are matched by
        /// treeView1_NodeMouseClick, so renaming a node's Text stops its snippet from being
        /// inserted. The node Names repeat across groups and are not used. The editor, the snippet
        /// buttons, Compile and search all start disabled until LoadScript_Click or NewScript_Click
        /// enables them, the timers start off, and ScriptDebugCheck starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("SendChatMessage");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("create_console_message");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("create_net_panel_message");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("create_panel_message");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Messages", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Obj_SetPosition");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Obj_GetPosition");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Obj_Script", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Skater_PlayAnim");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Obj_PlayAnim");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Anims", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("roundbar_menu");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("themed_menu");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("scrolling_menu");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Menus", new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("inNetGame");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("isHost");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("GoalManager_HasActiveGoals");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("LevelIs");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Events", new System.Windows.Forms.TreeNode[] {
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19});
            this.TestBox = new System.Windows.Forms.RichTextBox();
            this.TermLabel = new System.Windows.Forms.Label();
            this.RecompileTimer = new System.Windows.Forms.Timer(this.components);
            this.TrueText = new System.Windows.Forms.RichTextBox();
            this.DeleteDumps = new System.Windows.Forms.Timer(this.components);
            this.StartCompile = new System.Windows.Forms.Timer(this.components);
            this.SyntaxDebbuger = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CompileDebugLabel = new System.Windows.Forms.Label();
            this.DebugBox = new System.Windows.Forms.TextBox();
            this.ButtonAddInteger = new System.Windows.Forms.Button();
            this.ButtonAddSpace = new System.Windows.Forms.Button();
            this.ButtonAddString = new System.Windows.Forms.Button();
            this.ButtonSaveScript = new System.Windows.Forms.Button();
            this.ButtonAddFunction = new System.Windows.Forms.Button();
            this.ButtonAddElse = new System.Windows.Forms.Button();
            this.ButtonNewScript = new System.Windows.Forms.Button();
            this.ButtonAddContinue = new System.Windows.Forms.Button();
            this.AddNumberCheck = new System.Windows.Forms.CheckBox();
            this.ButtonAddWhile = new System.Windows.Forms.Button();
            this.ButtonAddIf = new System.Windows.Forms.Button();
            this.ScriptNameBox = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.FindBox = new System.Windows.Forms.TextBox();
            this.TextFindLabel = new System.Windows.Forms.Label();
            this.ButtonFindNext = new System.Windows.Forms.Button();
            this.ButtonFind = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.GitHubLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ScriptHighCheck = new System.Windows.Forms.CheckBox();
            this.ScriptDebugCheck = new System.Windows.Forms.CheckBox();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.ButtonLoad = new System.Windows.Forms.Button();
            this.ButtonCompile = new System.Windows.Forms.Button();
            this.SyntaxDBG = new System.Windows.Forms.Label();
            this.ScriptText = new System.Windows.Forms.RichTextBox();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TestBox
            // 
            this.TestBox.Enabled = false;
            this.TestBox.Location = new System.Drawing.Point(576, 755);
            this.TestBox.Name = "TestBox";
            this.TestBox.Size = new System.Drawing.Size(30, 8);
            this.TestBox.TabIndex = 2;
            this.TestBox.Text = "";
            this.TestBox.Visible = false;
            // 
            // TermLabel
            // 
            this.TermLabel.AutoSize = true;
            this.TermLabel.Location = new System.Drawing.Point(661, 755);
            this.TermLabel.Name = "TermLabel";
            this.TermLabel.Size = new System.Drawing.Size(12, 13);
            this.TermLabel.TabIndex = 3;
            this.TermLabel.Text = "\"";
            this.TermLabel.Visible = false;
            // 
            // RecompileTimer
            // 
            this.RecompileTimer.Interval = 2000;
            this.RecompileTimer.Tick += new System.EventHandler(this.RecompileTimer_Tick);
            // 
            // TrueText
            // 
            this.TrueText.Location = new System.Drawing.Point(679, 736);
            this.TrueText.Name = "TrueText";
            this.TrueText.ReadOnly = true;
            this.TrueText.Size = new System.Drawing.Size(100, 96);
            this.TrueText.TabIndex = 27;
            this.TrueText.Text = "";
            this.TrueText.Visible = false;
            // 
            // DeleteDumps
            // 
            this.DeleteDumps.Interval = 500;
            this.DeleteDumps.Tick += new System.EventHandler(this.DeleteDumps_Tick);
            // 
            // StartCompile
            // 
            this.StartCompile.Tick += new System.EventHandler(this.StartCompile_Tick);
            // 
            // SyntaxDebbuger
            // 
            this.SyntaxDebbuger.Interval = 500;
            this.SyntaxDebbuger.Tick += new System.EventHandler(this.SyntaxDebbuger_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(856, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(208, 516);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CompileDebugLabel);
            this.tabPage1.Controls.Add(this.DebugBox);
            this.tabPage1.Controls.Add(this.ButtonAddInteger);
            this.tabPage1.Controls.Add(this.ButtonAddSpace);
            this.tabPage1.Controls.Add(this.ButtonAddString);
            this.tabPage1.Controls.Add(this.ButtonSaveScript);
            this.tabPage1.Controls.Add(this.ButtonAddFunction);
            this.tabPage1.Controls.Add(this.ButtonAddElse);
            this.tabPage1.Controls.Add(this.ButtonNewScript);
            this.tabPage1.Controls.Add(this.ButtonAddContinue);
            this.tabPage1.Controls.Add(this.AddNumberCheck);
            this.tabPage1.Controls.Add(this.ButtonAddWhile);
            this.tabPage1.Controls.Add(this.ButtonAddIf);
            this.tabPage1.Controls.Add(this.ScriptNameBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(200, 490);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Script";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CompileDebugLabel
            // 
            this.CompileDebugLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CompileDebugLabel.AutoSize = true;
            this.CompileDebugLabel.Location = new System.Drawing.Point(2, 352);
            this.CompileDebugLabel.Name = "CompileDebugLabel";
            this.CompileDebugLabel.Size = new System.Drawing.Size(80, 13);
            this.CompileDebugLabel.TabIndex = 0;
            this.CompileDebugLabel.Text = "Compile debug:";
            // 
            // DebugBox
            // 
            this.DebugBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DebugBox.HideSelection = false;
            this.DebugBox.Location = new System.Drawing.Point(3, 368);
            this.DebugBox.Multiline = true;
            this.DebugBox.Name = "DebugBox";
            this.DebugBox.ReadOnly = true;
            this.DebugBox.Size = new System.Drawing.Size(194, 119);
            this.DebugBox.TabIndex = 0;
            // 
            // ButtonAddInteger
            // 
            this.ButtonAddInteger.Enabled = false;
            this.ButtonAddInteger.Location = new System.Drawing.Point(6, 229);
            this.ButtonAddInteger.Name = "ButtonAddInteger";
            this.ButtonAddInteger.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddInteger.TabIndex = 0;
            this.ButtonAddInteger.Text = "Add Integer";
            this.ButtonAddInteger.UseVisualStyleBackColor = true;
            this.ButtonAddInteger.Click += new System.EventHandler(this.AddINT_Click);
            // 
            // ButtonAddSpace
            // 
            this.ButtonAddSpace.Enabled = false;
            this.ButtonAddSpace.Location = new System.Drawing.Point(6, 258);
            this.ButtonAddSpace.Name = "ButtonAddSpace";
            this.ButtonAddSpace.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddSpace.TabIndex = 0;
            this.ButtonAddSpace.Text = "Add \'Space\'";
            this.ButtonAddSpace.UseVisualStyleBackColor = true;
            this.ButtonAddSpace.Click += new System.EventHandler(this.AddSpace_Click);
            // 
            // ButtonAddString
            // 
            this.ButtonAddString.Enabled = false;
            this.ButtonAddString.Location = new System.Drawing.Point(6, 200);
            this.ButtonAddString.Name = "ButtonAddString";
            this.ButtonAddString.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddString.TabIndex = 0;
            this.ButtonAddString.Text = "Add String";
            this.ButtonAddString.UseVisualStyleBackColor = true;
            this.ButtonAddString.Click += new System.EventHandler(this.AddString_Click);
            // 
            // ButtonSaveScript
            // 
            this.ButtonSaveScript.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonSaveScript.Enabled = false;
            this.ButtonSaveScript.Location = new System.Drawing.Point(123, 28);
            this.ButtonSaveScript.Name = "ButtonSaveScript";
            this.ButtonSaveScript.Size = new System.Drawing.Size(75, 23);
            this.ButtonSaveScript.TabIndex = 0;
            this.ButtonSaveScript.Text = "Save";
            this.ButtonSaveScript.UseVisualStyleBackColor = true;
            this.ButtonSaveScript.Click += new System.EventHandler(this.SaveScript_Click);
            // 
            // ButtonAddFunction
            // 
            this.ButtonAddFunction.Enabled = false;
            this.ButtonAddFunction.Location = new System.Drawing.Point(6, 55);
            this.ButtonAddFunction.Name = "ButtonAddFunction";
            this.ButtonAddFunction.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddFunction.TabIndex = 0;
            this.ButtonAddFunction.Text = "Add Function";
            this.ButtonAddFunction.UseVisualStyleBackColor = true;
            this.ButtonAddFunction.Click += new System.EventHandler(this.AddFunc_Click);
            // 
            // ButtonAddElse
            // 
            this.ButtonAddElse.Enabled = false;
            this.ButtonAddElse.Location = new System.Drawing.Point(6, 113);
            this.ButtonAddElse.Name = "ButtonAddElse";
            this.ButtonAddElse.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddElse.TabIndex = 0;
            this.ButtonAddElse.Text = "Add Else";
            this.ButtonAddElse.UseVisualStyleBackColor = true;
            this.ButtonAddElse.Click += new System.EventHandler(this.AddElse_Click);
            // 
            // ButtonNewScript
            // 
            this.ButtonNewScript.Location = new System.Drawing.Point(123, 4);
            this.ButtonNewScript.Name = "ButtonNewScript";
            this.ButtonNewScript.Size = new System.Drawing.Size(75, 23);
            this.ButtonNewScript.TabIndex = 0;
            this.ButtonNewScript.Text = "New Script";
            this.ButtonNewScript.UseVisualStyleBackColor = true;
            this.ButtonNewScript.Click += new System.EventHandler(this.NewScript_Click);
            // 
            // ButtonAddContinue
            // 
            this.ButtonAddContinue.Enabled = false;
            this.ButtonAddContinue.Location = new System.Drawing.Point(6, 171);
            this.ButtonAddContinue.Name = "ButtonAddContinue";
            this.ButtonAddContinue.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddContinue.TabIndex = 0;
            this.ButtonAddContinue.Text = "Add Continue";
            this.ButtonAddContinue.UseVisualStyleBackColor = true;
            this.ButtonAddContinue.Click += new System.EventHandler(this.AddCnt_Click);
            // 
            // AddNumberCheck
            // 
            this.AddNumberCheck.AutoSize = true;
            this.AddNumberCheck.Location = new System.Drawing.Point(6, 32);
            this.AddNumberCheck.Name = "AddNumberCheck";
            this.AddNumberCheck.Size = new System.Drawing.Size(83, 17);
            this.AddNumberCheck.TabIndex = 0;
            this.AddNumberCheck.Text = "Add number";
            this.AddNumberCheck.UseVisualStyleBackColor = true;
            this.AddNumberCheck.Visible = false;
            // 
            // ButtonAddWhile
            // 
            this.ButtonAddWhile.Enabled = false;
            this.ButtonAddWhile.Location = new System.Drawing.Point(6, 142);
            this.ButtonAddWhile.Name = "ButtonAddWhile";
            this.ButtonAddWhile.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddWhile.TabIndex = 0;
            this.ButtonAddWhile.Text = "Add While";
            this.ButtonAddWhile.UseVisualStyleBackColor = true;
            this.ButtonAddWhile.Click += new System.EventHandler(this.AddWhile_Click);
            // 
            // ButtonAddIf
            // 
            this.ButtonAddIf.Enabled = false;
            this.ButtonAddIf.Location = new System.Drawing.Point(6, 84);
            this.ButtonAddIf.Name = "ButtonAddIf";
            this.ButtonAddIf.Size = new System.Drawing.Size(90, 23);
            this.ButtonAddIf.TabIndex = 0;
            this.ButtonAddIf.Text = "Add If";
            this.ButtonAddIf.UseVisualStyleBackColor = true;
            this.ButtonAddIf.Click += new System.EventHandler(this.AddIf_Click);
            // 
            // ScriptNameBox
            // 
            this.ScriptNameBox.Location = new System.Drawing.Point(6, 6);
            this.ScriptNameBox.Name = "ScriptNameBox";
            this.ScriptNameBox.Size = new System.Drawing.Size(114, 20);
            this.ScriptNameBox.TabIndex = 0;
            this.ScriptNameBox.Text = "unnamed_script";
            this.ScriptNameBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ScriptName_KeyPress);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.FindBox);
            this.tabPage4.Controls.Add(this.TextFindLabel);
            this.tabPage4.Controls.Add(this.ButtonFindNext);
            this.tabPage4.Controls.Add(this.ButtonFind);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(200, 490);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "Search";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // FindBox
            // 
            this.FindBox.Enabled = false;
            this.FindBox.Location = new System.Drawing.Point(3, 26);
            this.FindBox.Name = "FindBox";
            this.FindBox.Size = new System.Drawing.Size(194, 20);
            this.FindBox.TabIndex = 0;
            // 
            // TextFindLabel
            // 
            this.TextFindLabel.AutoSize = true;
            this.TextFindLabel.Location = new System.Drawing.Point(3, 10);
            this.TextFindLabel.Name = "TextFindLabel";
            this.TextFindLabel.Size = new System.Drawing.Size(63, 13);
            this.TextFindLabel.TabIndex = 31;
            this.TextFindLabel.Text = "Text to find:";
            // 
            // ButtonFindNext
            // 
            this.ButtonFindNext.Enabled = false;
            this.ButtonFindNext.Location = new System.Drawing.Point(101, 52);
            this.ButtonFindNext.Name = "ButtonFindNext";
            this.ButtonFindNext.Size = new System.Drawing.Size(96, 21);
            this.ButtonFindNext.TabIndex = 0;
            this.ButtonFindNext.Text = "Find Next";
            this.ButtonFindNext.UseVisualStyleBackColor = true;
            this.ButtonFindNext.Click += new System.EventHandler(this.FindNext_Click);
            // 
            // ButtonFind
            // 
            this.ButtonFind.Enabled = false;
            this.ButtonFind.Location = new System.Drawing.Point(3, 52);
            this.ButtonFind.Name = "ButtonFind";
            this.ButtonFind.Size = new System.Drawing.Size(96, 21);
            this.ButtonFind.TabIndex = 0;
            this.ButtonFind.Text = "Find";
            this.ButtonFind.UseVisualStyleBackColor = true;
            this.ButtonFind.Click += new System.EventHandler(this.Find_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.treeView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(200, 490);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Examples";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Enabled = false;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node1";
            treeNode1.Text = "SendChatMessage";
            treeNode1.ToolTipText = "Sends message on chat.";
            treeNode2.Name = "Node2";
            treeNode2.Text = "create_console_message";
            treeNode2.ToolTipText = "Shows console message.";
            treeNode3.Name = "Node3";
            treeNode3.Text = "create_net_panel_message";
            treeNode4.Name = "Node4";
            treeNode4.Text = "create_panel_message";
            treeNode5.Name = "Node01";
            treeNode5.Text = "Messages";
            treeNode6.Name = "Node1";
            treeNode6.Text = "Obj_SetPosition";
            treeNode6.ToolTipText = "Sets position of a object.";
            treeNode7.Name = "Node2";
            treeNode7.Text = "Obj_GetPosition";
            treeNode7.ToolTipText = "Gets object position.";
            treeNode8.Name = "Node02";
            treeNode8.Text = "Obj_Script";
            treeNode9.Name = "Node1";
            treeNode9.Text = "Skater_PlayAnim";
            treeNode9.ToolTipText = "Makes skater play chosen animation.";
            treeNode10.Name = "Node2";
            treeNode10.Text = "Obj_PlayAnim";
            treeNode10.ToolTipText = "Makes object play chosen animation.";
            treeNode11.Name = "Node03";
            treeNode11.Text = "Anims";
            treeNode12.Name = "Node1";
            treeNode12.Text = "roundbar_menu";
            treeNode12.ToolTipText = "Roundbar menu with items.";
            treeNode13.Name = "Node2";
            treeNode13.Text = "themed_menu";
            treeNode13.ToolTipText = "Themed menu with items.";
            treeNode14.Name = "Node3";
            treeNode14.Text = "scrolling_menu";
            treeNode14.ToolTipText = "Scrolling menu with items.";
            treeNode15.Name = "Node04";
            treeNode15.Text = "Menus";
            treeNode16.Name = "Node1";
            treeNode16.Text = "inNetGame";
            treeNode16.ToolTipText = "If player is ONLINE event.";
            treeNode17.Name = "Node2";
            treeNode17.Text = "isHost";
            treeNode17.ToolTipText = "If player is hosting game event.";
            treeNode18.Name = "Node3";
            treeNode18.Text = "GoalManager_HasActiveGoals";
            treeNode18.ToolTipText = "If there is a game started event.";
            treeNode19.Name = "Node4";
            treeNode19.Text = "LevelIs";
            treeNode19.ToolTipText = "If the current level is event.";
            treeNode20.Name = "Node05";
            treeNode20.Text = "Events";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode8,
            treeNode11,
            treeNode15,
            treeNode20});
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(194, 484);
            this.treeView1.TabIndex = 26;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.GitHubLinkLabel);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this.ScriptHighCheck);
            this.tabPage5.Controls.Add(this.ScriptDebugCheck);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(200, 490);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Settings";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // GitHubLinkLabel
            // 
            this.GitHubLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GitHubLinkLabel.AutoSize = true;
            this.GitHubLinkLabel.Location = new System.Drawing.Point(2, 466);
            this.GitHubLinkLabel.Name = "GitHubLinkLabel";
            this.GitHubLinkLabel.Size = new System.Drawing.Size(68, 13);
            this.GitHubLinkLabel.TabIndex = 4;
            this.GitHubLinkLabel.TabStop = true;
            this.GitHubLinkLabel.Text = "GitHub Page";
            this.GitHubLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GitHubLink_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 428);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 26);
            this.label1.TabIndex = 3;
            this.label1.Text = "Original version TMT made by Rider42, \r\nnew version made by Sam.";
            // 
            // ScriptHighCheck
            // 
            this.ScriptHighCheck.AutoSize = true;
            this.ScriptHighCheck.Location = new System.Drawing.Point(2, 26);
            this.ScriptHighCheck.Name = "ScriptHighCheck";
            this.ScriptHighCheck.Size = new System.Drawing.Size(196, 43);
            this.ScriptHighCheck.TabIndex = 2;
            this.ScriptHighCheck.Text = "Highlight loaded scripts from file\r\n(disabling that could save some time\r\nwhen loa" +
    "ding large files)";
            this.ScriptHighCheck.UseVisualStyleBackColor = true;
            // 
            // ScriptDebugCheck
            // 
            this.ScriptDebugCheck.AutoSize = true;
            this.ScriptDebugCheck.Checked = true;
            this.ScriptDebugCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ScriptDebugCheck.Location = new System.Drawing.Point(2, 3);
            this.ScriptDebugCheck.Name = "ScriptDebugCheck";
            this.ScriptDebugCheck.Size = new System.Drawing.Size(103, 17);
            this.ScriptDebugCheck.TabIndex = 0;
            this.ScriptDebugCheck.Text = "Script Debugger";
            this.ScriptDebugCheck.UseVisualStyleBackColor = true;
            this.ScriptDebugCheck.CheckedChanged += new System.EventHandler(this.ScriptDebugCheck_CheckedChanged);
            // 
            // LabelInfo
            // 
            this.LabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelInfo.AutoSize = true;
            this.LabelInfo.Location = new System.Drawing.Point(859, 548);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(0, 13);
            this.LabelInfo.TabIndex = 0;
            // 
            // ButtonLoad
            // 
            this.ButtonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonLoad.Location = new System.Drawing.Point(856, 522);
            this.ButtonLoad.Name = "ButtonLoad";
            this.ButtonLoad.Size = new System.Drawing.Size(95, 23);
            this.ButtonLoad.TabIndex = 0;
            this.ButtonLoad.Text = "Load";
            this.ButtonLoad.UseVisualStyleBackColor = true;
            this.ButtonLoad.Click += new System.EventHandler(this.LoadScript_Click);
            // 
            // ButtonCompile
            // 
            this.ButtonCompile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCompile.Enabled = false;
            this.ButtonCompile.Location = new System.Drawing.Point(969, 522);
            this.ButtonCompile.Name = "ButtonCompile";
            this.ButtonCompile.Size = new System.Drawing.Size(95, 23);
            this.ButtonCompile.TabIndex = 0;
            this.ButtonCompile.Text = "Compile";
            this.ButtonCompile.UseVisualStyleBackColor = true;
            this.ButtonCompile.Click += new System.EventHandler(this.btnCompile_Click);
            // 
            // SyntaxDBG
            // 
            this.SyntaxDBG.AutoSize = true;
            this.SyntaxDBG.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SyntaxDBG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.SyntaxDBG.ForeColor = System.Drawing.Color.Black;
            this.SyntaxDBG.Location = new System.Drawing.Point(0, 546);
            this.SyntaxDBG.Name = "SyntaxDBG";
            this.SyntaxDBG.Size = new System.Drawing.Size(126, 15);
            this.SyntaxDBG.TabIndex = 0;
            this.SyntaxDBG.Text = "Script Debug: Fine";
            // 
            // ScriptText
            // 
            this.ScriptText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ScriptText.ContextMenuStrip = this.contextMenuStrip1;
            this.ScriptText.Enabled = false;
            this.ScriptText.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ScriptText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ScriptText.HideSelection = false;
            this.ScriptText.Location = new System.Drawing.Point(0, 0);
            this.ScriptText.Name = "ScriptText";
            this.ScriptText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ScriptText.Size = new System.Drawing.Size(856, 546);
            this.ScriptText.TabIndex = 0;
            this.ScriptText.Text = "";
            this.ScriptText.WordWrap = false;
            this.ScriptText.TextChanged += new System.EventHandler(this.ScriptText_TextChanged);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.cutToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 70);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1064, 561);
            this.Controls.Add(this.LabelInfo);
            this.Controls.Add(this.ButtonLoad);
            this.Controls.Add(this.ButtonCompile);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.SyntaxDBG);
            this.Controls.Add(this.TermLabel);
            this.Controls.Add(this.TestBox);
            this.Controls.Add(this.TrueText);
            this.Controls.Add(this.ScriptText);
            this.Name = "Form1";
            this.Text = "THAW Mod Tool";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void LoadScript_Click(object sender, EventArgs e)
        {
            // Three or fewer characters count as an empty field, so no prompt is shown.
            if (this.ScriptText.TextLength > 3)
            {
                DialogResult result = MessageBox.Show("Script field isn't empty do you want to continue?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Application.StartupPath;
            dialog.Filter = "Text file with script (*.txt)|*.txt";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The editor is cleared first because Parse inserts at the caret instead of
                    // replacing the text. An empty box puts the caret at 0, so lines build up from
                    // the top.
                    this.ScriptText.Text = "";
                    string fileName = dialog.FileName;
                    // Set before reading, so later saves and compiles write back to this exact
                    // file.
                    this.GlobalFileName = fileName;
                    // With highlighting on, the text goes through the hidden TestBox and Parse.
                    // Otherwise it is placed as plain text with no styling pass.
                    if (this.ScriptHighCheck.Checked)
                    {
                        this.TestBox.LoadFile(fileName, RichTextBoxStreamType.PlainText);
                    }
                    else
                    {
                        this.ScriptText.Text = File.ReadAllText(fileName);
                    }
                    this.ScriptText.Enabled = true;
                    this.ButtonAddFunction.Enabled = true;
                    this.ButtonSaveScript.Enabled = true;
                    this.ButtonAddIf.Enabled = true;
                    this.ButtonAddElse.Enabled = true;
                    this.ButtonAddContinue.Enabled = true;
                    this.ButtonAddWhile.Enabled = true;
                    this.ButtonAddString.Enabled = true;
                    this.ButtonAddSpace.Enabled = true;
                    this.ButtonCompile.Enabled = true;
                    this.treeView1.Enabled = true;
                    this.ButtonAddInteger.Enabled = true;
                    // The syntax check only starts once a script is open.
                    this.SyntaxDebbuger.Enabled = true;
                    this.FindBox.Enabled = true;
                    this.ButtonFind.Enabled = true;
                    this.ButtonFindNext.Enabled = true;
                    // The table file sits next to the script. ChangeExtension swaps the last
                    // extension, so "C:\mods\foo.txt" is checked as "C:\mods\foo.qb_table.qbi".
                    if (!File.Exists(Path.ChangeExtension(this.GlobalFileName, ".qb_table.qbi")))
                    {
                        try
                        {
                            string path = this.GlobalFileName;
                            // Cuts at the first ".txt" in any case, as the dialog filter also
                            // takes "MOD.TXT". A name without ".txt" makes IndexOf return -1 and
                            // Remove throw into the catch below.
                            int index = path.IndexOf(".txt", StringComparison.OrdinalIgnoreCase);
                            using (StreamWriter writer = new StreamWriter(path.Remove(index) + ".qb_table.qbi"))
                            {
                                // Writing an empty string just creates an empty table file.
                                writer.Write("");
                                writer.Close();
                            }
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("Error while making table " + exception.Message);
                        }
                    }
                    if (this.ScriptHighCheck.Checked)
                    {
                        // Parse runs after the editor is enabled. Each piece it inserts raises
                        // TextChanged, so ScriptText_TextChanged also restyles the line around the
                        // caret as the text grows.
                        this.Parse();
                    }
                }
                catch (Exception exception2)
                {
                    MessageBox.Show("Error while reading: " + exception2.Message);
                }
            }
            // A loaded file has no status text. RecompileTimer_Tick also leaves the label empty
            // for loaded files.
            this.LabelInfo.Text = "";
        }

        private void ParseLine(string line)
        {
            // A capturing group makes Split return the delimiters as tokens too, so rejoining the
            // tokens gives the line back exactly. For example ":i if(x)" gives ":i", " ", "if",
            // "(", "x", ")", "". Empty tokens appear where two delimiters meet or at the line's
            // ends.
            Regex regex = new Regex("([ \\t{}();])");
            string[] functionWords = { "function", "endfunction" };
            string[] markers = { ":i" };
            string[] ifWords = { "if", "If" };
            string[] branchWords = { "endif", "else" };
            string[] jumpWords = { "continue", "return" };
            string[] logicWords = { "not", "NOT", "or", "OR", "and", "AND" };
            string[] controlWords = { "call", "while", "loop_to", "arguments", "switch", "case" };
            foreach (string str2 in regex.Split(line))
            {
                // With no text selected, these set the style for the next inserted text. Each
                // token starts as plain black, and any matching list below overrides that.
                this.ScriptText.SelectionColor = Color.Black;
                this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Regular);
                // The word lists do not overlap, so at most one list matches a token and the
                // checking order does not change its colour.
                foreach (string str in functionWords)
                {
                    if (str == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Blue;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str3 in markers)
                {
                    if (str3 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Green;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str5 in ifWords)
                {
                    if (str5 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Orchid;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        this.ScriptText.SelectedText = UppercaseF(this.ScriptText.SelectedText);
                        break;
                    }
                }
                foreach (string str6 in branchWords)
                {
                    if (str6 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Orchid;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str7 in jumpWords)
                {
                    if (str7 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.LimeGreen;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str8 in logicWords)
                {
                    if (str8 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Red;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        this.ScriptText.SelectedText = this.ScriptText.SelectedText.ToUpper();
                        break;
                    }
                }
                foreach (string str9 in controlWords)
                {
                    if (str9 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.IndianRed;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                // Inserts the token at the caret in the style chosen above and moves the caret
                // past it.
                this.ScriptText.SelectedText = str2;
            }
            // Each line ends with "\n", which also rebuilds the breaks that Split removed.
            this.ScriptText.SelectedText = "\n";
        }

        private void ParseOwnText()
        {
            // Rebuilds the whole editor from its own text. Each line gets "\n" added back, so the
            // text gains one trailing newline per call: "a\nb" becomes "a\nb\n", and that becomes
            // "a\nb\n\n". The caret always ends at the end of the text.
            string input = this.ScriptText.Text;
            this.ScriptText.Text = "";
            foreach (string str in new Regex("\n").Split(input))
            {
                this.ParseLineNew(str);
            }
        }

        private void ParseLineNew(string line)
        {
            Regex regex = new Regex("([ \\t{}();])");
            string[] functionWords = { "function", "endfunction" };
            // Unlike ParseLine, this also lists TermLabel's quote. Quotes are not delimiters, so
            // only a token that is a lone quote turns green. A quote fixed to a word, as in
            // 11,"Your, stays in that word's token.
            string[] markers = { ":i", this.TermLabel.Text };
            string[] ifWords = { "if", "If" };
            string[] branchWords = { "endif", "else" };
            string[] jumpWords = { "continue", "return" };
            string[] logicWords = { "not", "NOT", "or", "OR", "and", "AND" };
            string[] controlWords = { "call", "while", "loop_to", "arguments", "switch", "case" };
            // Uses the same token loop as ParseLine, and relies on ParseOwnText having emptied the
            // editor so each insertion lands at the end.
            foreach (string str2 in regex.Split(line))
            {
                this.ScriptText.SelectionColor = Color.Black;
                this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Regular);
                foreach (string str in functionWords)
                {
                    if (str == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Blue;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str3 in markers)
                {
                    if (str3 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Green;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str5 in ifWords)
                {
                    if (str5 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Orchid;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        this.ScriptText.SelectedText = UppercaseF(this.ScriptText.SelectedText);
                        break;
                    }
                }
                foreach (string str6 in branchWords)
                {
                    if (str6 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Orchid;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str7 in jumpWords)
                {
                    if (str7 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.LimeGreen;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str8 in logicWords)
                {
                    if (str8 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.Red;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        this.ScriptText.SelectedText = this.ScriptText.SelectedText.ToUpper();
                        break;
                    }
                }
                foreach (string str9 in controlWords)
                {
                    if (str9 == str2)
                    {
                        this.ScriptText.SelectionColor = Color.IndianRed;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                this.ScriptText.SelectedText = str2;
            }
            this.ScriptText.SelectedText = "\n";
        }

        public void ParseTextAndHighLight()
        {
            try
            {
                // Each Find searches from the start of the text, so at most the first occurrence
                // of each word is touched. The colour goes to whatever Find leaves selected, and
                // "function" can match inside an earlier "endfunction".
                this.ScriptText.Find("function", RichTextBoxFinds.MatchCase);
                this.ScriptText.SelectionColor = Color.Blue;
                this.ScriptText.Find("endfunction", RichTextBoxFinds.MatchCase);
                this.ScriptText.SelectionColor = Color.Blue;
                this.ScriptText.Find(":i", RichTextBoxFinds.MatchCase);
                this.ScriptText.SelectionColor = Color.BlueViolet;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error while parsing text: " + exception.Message);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The true flag keeps the copied text on the clipboard after the application exits.
            Clipboard.SetDataObject(this.ScriptText.SelectedText, true);
        }

        private void Parse()
        {
            // Splits the loaded file on "\n" and styles line by line through ParseLine.
            // LoadScript_Click must have emptied ScriptText first, because lines are inserted at
            // the caret.
            foreach (string line in new Regex("\n").Split(this.TestBox.Text))
            {
                ParseLine(line);
            }
        }

        /// <summary>
        /// Any selection is replaced. With none, the clipboard text goes in at the caret.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ScriptText.SelectionLength > 0)
            {
                // With a selection, the clipboard text replaces it. Nothing happens when the
                // clipboard holds no text.
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                {
                    this.ScriptText.SelectedText = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
                }
            }
            else if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                // SelectedText is empty here, so this just inserts the clipboard text at the
                // caret.
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
            }
            // Runs even when nothing was pasted. It restyles the whole text, moves the caret to
            // the end and adds a trailing newline.
            this.ParseOwnText();
        }

        /// <summary>
        /// Starts a new script with a header and an %include of its table file, and writes an empty
        /// table file to disk when none exists. GlobalFileName is cleared so save and compile use
        /// GlobalScriptName + ".txt".
        /// </summary>
        private void NewScript_Click(object sender, EventArgs e)
        {
            // Same three-character threshold as LoadScript_Click. Answering No returns below with
            // the editor and all state unchanged.
            if (this.ScriptText.TextLength > 3)
            {
                DialogResult result = MessageBox.Show("Script field isn't empty do you want to continue?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Picks the first free number. For example, with name "mod", NewScriptINT 1,
                    // and mod1.txt and mod2.txt in the current directory, the loop stops at 3.
                    // That gives GlobalScriptName "mod3" and the table "mod3.qb_table.qbi". The
                    // number is not reserved until the script is saved.
                    if (this.AddNumberCheck.Checked)
                    {
                        if (File.Exists(this.ScriptNameBox.Text + this.NewScriptINT + ".txt"))
                        {
                            do
                            {
                            this.NewScriptINT++;
                        }
                        while (File.Exists(this.ScriptNameBox.Text + this.NewScriptINT + ".txt"));
                        }
                    }
                    this.ScriptText.Text = "#/ QB Script";
                    if (this.AddNumberCheck.Checked)
                    {
                        // The include line names the table in TermLabel quotes, e.g. %include
                        // "mod3.qb_table.qbi" followed by a "#/ Table file" note.
                        this.ScriptText.Text = this.ScriptText.Text + "\n%include " + this.TermLabel.Text + this.ScriptNameBox.Text + this.NewScriptINT + ".qb_table.qbi" + this.TermLabel.Text + "   #/ Table file";
                        this.GlobalScriptName = this.ScriptNameBox.Text + this.NewScriptINT;
                    }
                    else
                    {
                        this.ScriptText.Text = this.ScriptText.Text + "\n%include " + this.TermLabel.Text + this.ScriptNameBox.Text + ".qb_table.qbi" + this.TermLabel.Text + "   #/ Table file";
                        this.GlobalScriptName = this.ScriptNameBox.Text;
                    }
                    // This path adds one newline after the header, while the empty-field path
                    // below adds two.
                    this.ScriptText.Text = this.ScriptText.Text + "\n";
                    this.ScriptText.Enabled = true;
                    this.ButtonAddFunction.Enabled = true;
                    this.ButtonSaveScript.Enabled = true;
                    this.ButtonAddIf.Enabled = true;
                    this.ButtonAddElse.Enabled = true;
                    this.ButtonAddContinue.Enabled = true;
                    this.ButtonAddWhile.Enabled = true;
                    this.ButtonAddString.Enabled = true;
                    this.ButtonAddSpace.Enabled = true;
                    this.ButtonCompile.Enabled = true;
                    this.treeView1.Enabled = true;
                    this.ButtonAddInteger.Enabled = true;
                    this.FindBox.Enabled = true;
                    this.ButtonFind.Enabled = true;
                    this.ButtonFindNext.Enabled = true;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (this.AddNumberCheck.Checked)
                {
                    if (File.Exists(this.ScriptNameBox.Text + this.NewScriptINT + ".txt"))
                    {
                        do
                        {
                        this.NewScriptINT++;
                    }
                    while (File.Exists(this.ScriptNameBox.Text + this.NewScriptINT + ".txt"));
                    }
                }
                this.ScriptText.Text = "#/ QB Script";
                if (this.AddNumberCheck.Checked)
                {
                    this.ScriptText.Text = this.ScriptText.Text + "\n%include " + this.TermLabel.Text + this.ScriptNameBox.Text + this.NewScriptINT + ".qb_table.qbi" + this.TermLabel.Text + "   #/ Table file";
                    this.GlobalScriptName = this.ScriptNameBox.Text + this.NewScriptINT;
                }
                else
                {
                    this.ScriptText.Text = this.ScriptText.Text + "\n%include " + this.TermLabel.Text + this.ScriptNameBox.Text + ".qb_table.qbi" + this.TermLabel.Text + "   #/ Table file";
                    this.GlobalScriptName = this.ScriptNameBox.Text;
                }
                // Two newlines leave an empty line under the header, so text appended later starts
                // on its own line.
                this.ScriptText.Text = this.ScriptText.Text + "\n";
                this.ScriptText.Text = this.ScriptText.Text + "\n";
                this.ScriptText.Enabled = true;
                this.ButtonAddFunction.Enabled = true;
                this.ButtonSaveScript.Enabled = true;
                this.ButtonAddIf.Enabled = true;
                this.ButtonAddElse.Enabled = true;
                this.ButtonAddContinue.Enabled = true;
                this.ButtonAddWhile.Enabled = true;
                this.ButtonAddString.Enabled = true;
                this.ButtonAddSpace.Enabled = true;
                this.ButtonCompile.Enabled = true;
                this.treeView1.Enabled = true;
                this.ButtonAddInteger.Enabled = true;
                this.FindBox.Enabled = true;
                this.ButtonFind.Enabled = true;
                this.ButtonFindNext.Enabled = true;
            }
            // No to the prompt has returned above, so the table file step and the resets below run
            // only for a new script. The table is opened to append, so an existing one keeps its
            // contents.
            try
            {
                if (this.AddNumberCheck.Checked)
                {
                    // The file name is built from the same ScriptNameBox text and NewScriptINT as
                    // the %include line, so the two stay the same as long as neither changes in
                    // between.
                    using (StreamWriter writer = new StreamWriter(this.ScriptNameBox.Text + this.NewScriptINT + ".qb_table.qbi", true))
                    {
                        writer.Write("");
                        writer.Close();
                    }
                }
                else
                {
                    using (StreamWriter writer2 = new StreamWriter(this.ScriptNameBox.Text + ".qb_table.qbi", true))
                    {
                        writer2.Write("");
                        writer2.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error while making table " + exception.Message);
            }
            this.GlobalFileName = "";
            // Resets the one-function limit at once, so AddFunc_Click works before the next
            // SyntaxDebbuger_Tick recomputes it.
            this.FuncNumber = 0;
            // Shows the output name a compile of the new script is expected to produce.
            this.LabelInfo.Text = "Script File: " + this.GlobalScriptName + ".qbscript";
            this.SyntaxDebbuger.Enabled = true;
        }

        private void RecompileTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Second compiler run on the same file, this time keeping its standard output. The
                // path is quoted in the arguments, and the compiler is looked up in the startup
                // folder, not the current directory.
                ProcessStartInfo startInfo = new ProcessStartInfo(Application.StartupPath + @"\qb.exe", " -e \"" + this.ToCompileFile + "\"");
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardInput = true;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.LoadUserProfile = true;
                Process process = Process.Start(startInfo);
                // Stopped right after the start, so this run happens once. The message boxes below
                // pump messages, and an enabled timer could tick again during them.
                this.RecompileTimer.Enabled = false;
                // All of the compiler's standard output is shown in the Compile debug box.
                this.DebugBox.Text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                process.Dispose();
            }
            catch (Exception exception)
            {
                this.RecompileTimer.Enabled = false;
                MessageBox.Show("Error while compiling: " + exception.Message);
            }
            finally
            {
                // A temp.dump in the startup folder is taken as the sign that compiling failed.
                // DeleteDumps removes it later, so the next compile is judged fresh.
                if (File.Exists(Application.StartupPath + @"\temp.dump"))
                {
                    this.DeleteDumps.Enabled = true;
                    MessageBox.Show("File wasn't compiled. You probably maked an error in your script.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (this.GlobalFileName.Length > 0)
                {
                    string path = this.GlobalFileName;
                    // The output name is the input path cut at its first ".txt", in any case,
                    // with ".qbscript" added, e.g. "C:\mods\foo.TXT" gives "C:\mods\foo.qbscript".
                    // A path without ".txt" makes IndexOf return -1 and Remove throw here.
                    int index = path.IndexOf(".txt", StringComparison.OrdinalIgnoreCase);
                    MessageBox.Show("Script compiled!\nOutput: " + path.Remove(index) + ".qbscript", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // For a new script ToCompileFile always ends in lower-case ".txt", from
                    // btnCompile_Click. For example "C:\tool\mod3.txt" gives
                    // "C:\tool\mod3.qbscript". This search is case-sensitive, unlike the
                    // loaded-file branch.
                    string path = this.ToCompileFile;
                    int index = path.IndexOf(".txt");
                    MessageBox.Show("Script compiled!\nOutput: " + path.Remove(index) + ".qbscript", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // Only new scripts keep a status line, naming the expected output.
            if (this.GlobalFileName.Length > 0)
            {
                this.LabelInfo.Text = "";
            }
            else
            {
                this.LabelInfo.Text = "Script File: " + this.GlobalScriptName + ".qbscript";
            }
        }

        private void SaveScript_Click(object sender, EventArgs e)
        {
            try
            {
                // Same targets as btnCompile_Click: the loaded file, or GlobalScriptName + ".txt"
                // in the current directory. ToCompileFile is not touched here.
                if (this.GlobalFileName.Length > 0)
                {
                    using (StreamWriter writer = new StreamWriter(this.GlobalFileName))
                    {
                        writer.Write(this.ScriptText.Text);
                    }
                }
                else
                {
                    using (StreamWriter writer2 = new StreamWriter(this.GlobalScriptName + ".txt"))
                    {
                        writer2.Write(this.ScriptText.Text);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error while saving " + exception.Message);
                // A failed write returns before the success message.
                return;
            }
            if (this.GlobalFileName.Length > 0)
            {
                MessageBox.Show("Text file saved!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Text file saved!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ScriptDebugCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Only updates the label at once. SyntaxDebbuger_Tick rewrites it and the Compile
            // button state on its next tick, once a script is open.
            if (this.ScriptDebugCheck.Checked)
            {
                this.SyntaxDBG.ForeColor = Color.Black;
                this.SyntaxDBG.Text = "Script Debug: Fine";
            }
            else
            {
                this.SyntaxDBG.ForeColor = Color.Black;
                this.SyntaxDBG.Text = "Script Debug: OFF";
            }
        }

        private void ScriptName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled stops the typed space reaching the box. Spaces in ScriptNameBox
            // would end up in script and table file names.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Re-highlights only the line holding the caret on each change. Tokens that match no list
        /// are reset to plain black.
        /// </summary>
        private void ScriptText_TextChanged(object sender, EventArgs e)
        {
            this.FreezeDraw();
            // Scans back from the character before the caret to the start of the line. For
            // example, in "ab\ncd" with the caret at 5, the scan passes 'd' and 'c', meets '\n' at
            // 2, and sets start to 3. Index 0 is never tested, so the first line correctly starts
            // at 0.
            int start = this.ScriptText.SelectionStart - 1;
            while (start > 0)
            {
                if (this.ScriptText.Text[start] == '\n')
                {
                    start++;
                    break;
                }
                start--;
            }
            // Scans forward from the caret to the next '\n' or the end of the text. In the
            // "ab\ncd" example that gives end 5, so the line is "cd".
            int end = this.ScriptText.SelectionStart;
            while ((end < this.ScriptText.Text.Length) && (this.ScriptText.Text[end] != '\n'))
            {
                end++;
            }
            // A caret at 0 makes start -1, and the loop above never runs for it, so it is clamped
            // here.
            if (start < 0)
            {
                start = 0;
            }
            Regex regex = new Regex("([ \\t{}();])");
            string[] functionWords = { "function", "endfunction" };
            string[] ifWords = { "if", "If" };
            string[] branchWords = { "endif", "else" };
            string[] jumpWords = { "continue", "return" };
            string[] logicWords = { "not", "NOT", "or", "OR", "and", "AND" };
            string[] controlWords = { "call", "while", "loop_to", "arguments", "switch", "case" };
            string[] markers = { ":i" };
            string str = this.ScriptText.Text.Substring(start, end - start);
            // The caret and selection are saved because the token loop moves the selection over
            // each token. They are restored after the loop.
            int selectionStart = this.ScriptText.SelectionStart;
            int selectionLength = this.ScriptText.SelectionLength;
            // Control offset of the current token. Split keeps the delimiters, so the token
            // lengths add up to the line length and num walks exactly over it. For ":i if" at
            // offset 10 the tokens ":i", " " and "if" start at 10, 12 and 13.
            int num = start;
            foreach (string str3 in regex.Split(str))
            {
                this.ScriptText.SelectionStart = num;
                this.ScriptText.SelectionLength = str3.Length;
                // Reset to plain black first, as in ParseLine, so a token matching no list doesn't
                // keep the style it took from the text before it.
                this.ScriptText.SelectionColor = Color.Black;
                this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Regular);
                foreach (string str2 in functionWords)
                {
                    if (str2 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.Blue;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str4 in ifWords)
                {
                    if (str4 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.Orchid;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        // Assigning SelectedText raises TextChanged, so this handler runs again on
                        // the replaced text. UppercaseF keeps the length, so num stays in step
                        // with the text. "If" is left alone, as assigning it again would raise
                        // TextChanged without end.
                        if (str3 != UppercaseF(str3))
                        {
                            this.ScriptText.SelectedText = UppercaseF(str3);
                        }
                        break;
                    }
                }
                foreach (string str8 in branchWords)
                {
                    if (str8 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.Orchid;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str9 in jumpWords)
                {
                    if (str9 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.LimeGreen;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str10 in logicWords)
                {
                    if (str10 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.Red;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        // ToUpper keeps the length of these ASCII words, so the offsets of the
                        // later tokens still hold. A word already upper-case is left alone, as
                        // assigning it again would raise TextChanged without end.
                        if (str3 != str3.ToUpper())
                        {
                            this.ScriptText.SelectedText = str3.ToUpper();
                        }
                        break;
                    }
                }
                foreach (string str11 in controlWords)
                {
                    if (str11 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.IndianRed;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                foreach (string str12 in markers)
                {
                    if (str12 == str3)
                    {
                        this.ScriptText.SelectionColor = Color.Green;
                        this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Bold);
                        break;
                    }
                }
                num += str3.Length;
            }
            this.ScriptText.SelectionStart = selectionStart;
            this.ScriptText.SelectionLength = selectionLength;
            // After the caret comes back, the insertion style is reset so the next typed character
            // is not drawn in the last token's colour or weight.
            this.ScriptText.SelectionColor = SystemColors.WindowText;
            this.ScriptText.SelectionFont = new Font("Courier New", 10f, FontStyle.Regular);
            // Repaint is turned back on only after the caret and style are restored, so the user
            // sees one final redraw.
            this.UnFreezeDraw();
        }

        private void StartCompile_Tick(object sender, EventArgs e)
        {
            // If the file never appears, this keeps polling each tick without any message.
            if (File.Exists(this.ToCompileFile))
            {
                try
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(Application.StartupPath + @"\qb.exe", " -e \"" + this.ToCompileFile + "\"");
                    startInfo.RedirectStandardOutput = true;
                    startInfo.RedirectStandardInput = true;
                    startInfo.UseShellExecute = false;
                    startInfo.CreateNoWindow = true;
                    startInfo.LoadUserProfile = true;
                    Process process = Process.Start(startInfo);
                    // Polling stops before the blocking wait. WaitForExit runs on the UI thread,
                    // so the form does not respond until the compiler exits. The output is read
                    // to the end first, as in RecompileTimer_Tick, so a full pipe can't stall it.
                    this.StartCompile.Enabled = false;
                    // RecompileTimer does the second, output-capturing run about 2000 ms later.
                    // This first run's output is read only to keep the pipe drained and is then
                    // discarded.
                    this.RecompileTimer.Enabled = true;
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    process.Dispose();
                }
                catch (Exception exception)
                {
                    // Polling stops here too, or each tick would report the same start error.
                    this.StartCompile.Enabled = false;
                    MessageBox.Show("Error while compiling: " + exception.Message);
                }
                finally
                {
                    // Runs on success and on error. RecompileTimer_Tick replaces this text when it
                    // finishes.
                    this.LabelInfo.Text = "Compiling...";
                }
            }
        }

        private void SyntaxDebbuger_Tick(object sender, EventArgs e)
        {
            // Matches the "#/ function start" marker that AddFunc_Click inserts. Any other text
            // containing "function start" counts as well.
            this.FuncNumber = !Regex.IsMatch(this.ScriptText.Text, "function start") ? 0 : 1;
            if (this.ScriptDebugCheck.Checked)
            {
                // Five characters or fewer is treated as empty. The label shows Null and the
                // Compile button keeps its previous state.
                if (this.ScriptText.Text.Length > 5)
                {
                    if (this.SyntaxDBG.Text == "Script Debug: Fine")
                    {
                        this.SyntaxDBG.Text = "Script Debug:";
                    }
                    string input = this.ScriptText.Text;
                    // Only counts are compared, not order or nesting, so ":i endif" before ":i if"
                    // still passes. IgnoreCase also counts ":i If". The ":i endif" pattern does
                    // not overlap, since "endif" does not follow ":i " as "if".
                    MatchCollection matchs = new Regex(":i if", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs2 = new Regex(":i endif", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs3 = new Regex(":i while", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs4 = new Regex(":i loop_to", RegexOptions.IgnoreCase).Matches(input);
                    // '$' must come in pairs, because names are written as $name$. The quotes
                    // matched a few lines below follow the same even-count rule.
                    MatchCollection matchs5 = new Regex("\\$").Matches(input);
                    MatchCollection matchs6 = new Regex(@"\(", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs7 = new Regex(@"\)", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs8 = new Regex(":s{", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs9 = new Regex(":s}", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs10 = new Regex(":a{", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs11 = new Regex(":a}", RegexOptions.IgnoreCase).Matches(input);
                    MatchCollection matchs12 = new Regex("\"", RegexOptions.IgnoreCase).Matches(input);
                    // Only the first failing check is reported, in this order: if/endif,
                    // while/loop_to, parentheses, ":s{"/":s}", ":a{"/":a}", '$', quotes. Each
                    // failure disables Compile.
                    if (matchs.Count > matchs2.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough ':i endif' !";
                    }
                    else if (matchs.Count < matchs2.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is too many ':i endif' !";
                    }
                    else if (matchs3.Count > matchs4.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough ':i loop_to' !";
                    }
                    else if (matchs3.Count < matchs4.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is too many ':i loop_to' !";
                    }
                    else if (matchs6.Count < matchs7.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is too many ')' !";
                    }
                    else if (matchs6.Count > matchs7.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough ')' !";
                    }
                    else if (matchs8.Count < matchs9.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is too many ':s}' !";
                    }
                    else if (matchs8.Count > matchs9.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough ':s}' !";
                    }
                    else if (matchs10.Count < matchs11.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is too many ':a}' !";
                    }
                    else if (matchs10.Count > matchs11.Count)
                    {
                        this.ButtonCompile.Enabled = false;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough ':a}' !";
                    }
                    else if ((matchs5.Count > 0) && ((matchs5.Count % 2) != 0))
                    {
                        this.ButtonCompile.Enabled = false;
                        // Reports the next even count. For example 3 '$' gives "There is: 3 ,
                        // Should be: 4".
                        int num = matchs5.Count + 1;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough '$' ! There is: " + matchs5.Count + " , Should be: " + num;
                    }
                    else if ((matchs12.Count > 0) && ((matchs12.Count % 2) != 0))
                    {
                        this.ButtonCompile.Enabled = false;
                        int num2 = matchs12.Count + 1;
                        this.SyntaxDBG.ForeColor = Color.Red;
                        this.SyntaxDBG.Text = "Script Debug: There is not enough ' " + this.TermLabel.Text + " ' There is: " + matchs12.Count + " , Should be: " + num2;
                    }
                    else
                    {
                        // Compile is enabled again only when every check passes.
                        this.ButtonCompile.Enabled = true;
                        this.SyntaxDBG.ForeColor = Color.Black;
                        this.SyntaxDBG.Text = "Script Debug: Fine";
                    }
                }
                else
                {
                    this.SyntaxDBG.ForeColor = Color.Black;
                    this.SyntaxDBG.Text = "Script Debug: Null";
                }
            }
            else
            {
                // With the debugger off, Compile is enabled on every tick whatever the text holds.
                this.ButtonCompile.Enabled = true;
                this.SyntaxDBG.ForeColor = Color.Black;
                this.SyntaxDBG.Text = "Script Debug: OFF";
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Chooses the snippet by the node's display Text from InitializeComponent. Group nodes
            // such as "Messages" match nothing, so clicking them inserts nothing. NodeMouseClick
            // fires for any mouse button. The first assignment replaces any selection, dropping
            // the selected text. Each snippet starts with "\n", so it begins on a new line after
            // the caret.
            if (e.Node.Text == "SendChatMessage")
            {
                this.ScriptText.SelectedText = "\n:i call $SendChatMessage$ arguments";
                // The TermLabel quotes wrap the example string literal.
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $string$ = %s(22," + this.TermLabel.Text + "Example message!" + this.TermLabel.Text + ")";
            }
            if (e.Node.Text == "create_console_message")
            {
                this.ScriptText.SelectedText = "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "Example console message!" + this.TermLabel.Text + ")";
            }
            if (e.Node.Text == "create_net_panel_message")
            {
                this.ScriptText.SelectedText = "\n:i call $create_net_panel_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "Rider42 pwnzzz!" + this.TermLabel.Text + ")$pos$ = %vec2(510.000000,200.000000)";
            }
            if (e.Node.Text == "create_panel_message")
            {
                this.ScriptText.SelectedText = "\n:i call $create_panel_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "Perfect hit!" + this.TermLabel.Text + ")$style$ = $perfect_style$";
            }
            if (e.Node.Text == "Obj_SetPosition")
            {
                this.ScriptText.SelectedText = "\n:i $skater$.call $Obj_SetPosition$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $position$ = %vec3(3554.906,46.563,9578.793)";
            }
            if (e.Node.Text == "Obj_GetPosition")
            {
                this.ScriptText.SelectedText = "\n:i $SomeObject$.$GetPosition$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $skater$.call $Obj_SetPosition$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $position$ = %GLOBAL%$pos$";
            }
            if (e.Node.Text == "Skater_PlayAnim")
            {
                this.ScriptText.SelectedText = "\n:i $skater$.call $Skater_PlayAnim$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $Anim$ = $Ped_M_Punch$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $skater$.$Skater_WaitAnimFinished$";
            }
            if (e.Node.Text == "Obj_PlayAnim")
            {
                this.ScriptText.SelectedText = "\n:i $ObjectId$.call $Obj_PlayAnim$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $Anim$ = $Ped_M_Punch$";
            }
            if (e.Node.Text == "roundbar_menu")
            {
                // The ":s{" opened here is closed by the ":i :s}" line below. This keeps the
                // counts in SyntaxDebbuger_Tick equal after insertion.
                this.ScriptText.SelectedText = "\n:i $make_new_roundbar_menu$:s{";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       :i $title$ = %s(13," + this.TermLabel.Text + "Roundbar Menu" + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       :i $pos$ = %vec2(235.000000,141.000000)";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       :i $menu_id$ = $roundbar_menu$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       :i $pad_back_script$ = $create_pause_menu$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i :s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $add_roundbar_menu_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		$text$ = %s(7," + this.TermLabel.Text + "Button1" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript1$$centered$$no_bg$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		$text$ = %s(7," + this.TermLabel.Text + "Button2" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript2$$centered$$no_bg$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $roundbar_menu_finish$";
            }
            if (e.Node.Text == "themed_menu")
            {
                this.ScriptText.SelectedText = "\n:i call $make_new_themed_sub_menu$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$title$ = %s(11," + this.TermLabel.Text + "Themed Menu" + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $create_helper_text$:s{$helper_text_elements$ = :a{:s{$text$ = %s(16," + this.TermLabel.Text + @"\b7/\b4 = Select" + this.TermLabel.Text + "):s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		:i :s{$text$ = %s(10," + this.TermLabel.Text + @"\m1 = Back" + this.TermLabel.Text + "):s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		:i :s{$text$ = %s(13," + this.TermLabel.Text + @"\m0 = Accept" + this.TermLabel.Text + "):s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		:i :a}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i :s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $SetScreenElementProps$:s{$id$ = $sub_menu$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	:i $event_handlers$ = :a{";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		:i :s{call $pad_back$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n				$generic_menu_pad_back$$params$ = :s{$callback$ = $create_pause_menu$:s}:s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n		:i :a}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i :s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$text$ = %s(7," + this.TermLabel.Text + "Button1" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript1$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$text$ = %s(7," + this.TermLabel.Text + "Button2" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript2$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$text$ = %s(4," + this.TermLabel.Text + "Done" + this.TermLabel.Text + ")$pad_choose_script$ = $create_pause_menu$$last_menu_item$ = %i(1,00000001)";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $finish_themed_sub_menu$";
            }
            if (e.Node.Text == "inNetGame")
            {
                // Inserts one ":i if" and one ":i endif", so the if/endif counts stay equal.
                this.ScriptText.SelectedText = "\n:i if $InNetGame$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "You are online." + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i else";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "You are offline." + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
            }
            if (e.Node.Text == "isHost")
            {
                this.ScriptText.SelectedText = "\n:i if $IsHost$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "You're a host! Nice!" + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i else";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "You're not a host. Get the fuck out." + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
            }
            if (e.Node.Text == "GoalManager_HasActiveGoals")
            {
                this.ScriptText.SelectedText = "\n:i if $GoalManager_HasActiveGoals$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "Game is active." + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i else";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "There is no game right now." + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
            }
            if (e.Node.Text == "LevelIs")
            {
                // ":i if call" is counted as an if by SyntaxDebbuger_Tick, and each of the two
                // blocks closes with its own ":i endif".
                this.ScriptText.SelectedText = "\n:i if call $LevelIs$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n          $load_Z_SM$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "Current level is Santa Monica!" + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i if call $LevelIs$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n          $load_Z_EL$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $create_console_message$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(10," + this.TermLabel.Text + "Current level is East L.A" + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i endif";
            }
            if (e.Node.Text == "scrolling_menu")
            {
                this.ScriptText.SelectedText = "\n:i call $make_new_themed_scrolling_menu$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$title$ = %s(14," + this.TermLabel.Text + "Scrolling Menu" + this.TermLabel.Text + ")";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $SetScreenElementProps$:s{";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	:i $id$ = $sub_menu$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	:i $event_handlers$ = :a{:s{call $pad_back$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n				$generic_menu_pad_back$$params$ = :s{$callback$ = $create_pause_menu$:s}:s}:a}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	:i $replace_handlers$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i :s}";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$text$ = %s(7," + this.TermLabel.Text + "Button1" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript1$$centered$$no_bg$$first_item$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$text$ = %s(7," + this.TermLabel.Text + "Button2" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript2$$centered$$no_bg$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n	$text$ = %s(7," + this.TermLabel.Text + "Button3" + this.TermLabel.Text + ")$pad_choose_script$ = $MyScript3$$centered$$no_bg$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i call $theme_menu_add_item$ arguments";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n       $text$ = %s(4," + this.TermLabel.Text + "Done" + this.TermLabel.Text + ")$pad_choose_script$ = $create_pause_menu$$centered$$no_bg$$last_item$";
                this.ScriptText.SelectedText = this.ScriptText.SelectedText + "\n:i $finish_themed_scrolling_menu$";
            }
        }

        /// <summary>
        /// Option flags for the lParam of EM_SETOPTIONS. Form1_Load passes ECO_AUTOWORDSELECTION.
        /// </summary>
        public enum ECOControlOptions
        {
            /// <summary>
            /// This bit is the lParam Form1_Load sends. With ECOOP_XOR only this option is toggled
            /// and the others are left as they were.
            /// </summary>
            ECO_AUTOWORDSELECTION = 1,
            ECO_AUTOVSCROLL = 0x40,
            ECO_AUTOHSCROLL = 0x80,
            ECO_NOHIDESEL = 0x100,
            ECO_READONLY = 0x800,
            ECO_SAVESEL = 0x8000,
            ECO_SELECTIONBAR = 0x1000000,
            ECO_VERTICAL = 0x400000,
            ECO_WANTRETURN = 0x1000
        }

        /// <summary>
        /// Operation codes for the wParam of EM_SETOPTIONS. Form1_Load passes ECOOP_XOR.
        /// </summary>
        public enum ECOoperations
        {
            ECOOP_AND = 3,
            ECOOP_OR = 2,
            ECOOP_SET = 1,
            /// <summary>
            /// Cast to int and wrapped in an IntPtr at the call, giving wParam 4.
            /// </summary>
            ECOOP_XOR = 4
        }
    }
}
