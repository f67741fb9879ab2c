/*
 * Drives MainForm end to end. Each test fills the two text boxes, ticks nodes through a callback,
 * clicks the button and reads back the batch file written to the current folder. Controls are
 * found by their Name strings and tree nodes by index. Renaming a designer control or reordering
 * its nodes therefore changes what these tests touch, with no compile error. The expected lines
 * pin the script's whole layout.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Confessor.Tests
{
    public class MainFormTests
    {
        // Fills the form as a responder would, ticks nodes of its own tree, presses the button
        // and returns the lines of the script that was written.
        static string[] CreateScript(string name, string id, Action<TreeNodeCollection> tick)
        {
            using (MainForm form = new MainForm())
            {
                // PerformClick raises Click only on a button that can be selected, and a hidden
                // form's button cannot be, so the form is shown first.
                form.Show();
                // Find also searches nested controls; indexing [0] throws if no control has that
                // name.
                form.Controls.Find("investigationNameTextBox", true)[0].Text = name;
                form.Controls.Find("investigationIDTextBox", true)[0].Text = id;
                tick(((TreeView)form.Controls.Find("evidenceTreeView", true)[0]).Nodes);
                ((Button)form.Controls.Find("createScriptButton", true)[0]).PerformClick();
            }
            // Read after the form is disposed, using the same relative name XFileActions writes,
            // so both resolve against the current directory.
            return File.ReadAllLines("CONFESSOR_" + id + ".bat");
        }

        [Fact]
        public void CreateScriptWritesTheTickedStepsInTheScriptsOrder()
        {
            // A new ID each run, so no script left by an earlier run can pass for this one.
            string id = Guid.NewGuid().ToString("N");
            // nbtstat -c, net user, and the whole event-log category with none of its steps ticked.
            string[] lines = CreateScript("Breach", id, tree =>
            {
                tree[0].Nodes[3].Checked = true;
                tree[2].Nodes[3].Checked = true;
                // Ticking only the category is expected to emit all three psloglist steps,
                // preceded by a single REG ADD that accepts that tool's EULA.
                tree[4].Checked = true;
            });

            // Expected shape: name and ID lines, a fixed header (shares, whoami, time, version),
            // then each ticked step in tree order as a now.exe stamp line plus its redirected
            // command, then the footer; %1 is logged as the tool share, %2 as the results share.
            Assert.Equal(new[]
            {
                "ECHO Investigation Name: Breach",
                "ECHO Investigation ID: " + id,
                @"DEL %2\_finished.txt 2> NUL",
                @"ECHO Tool Share > %2\CONFESSOR.log",
                @"ECHO %1 >> %2\CONFESSOR.log",
                @"ECHO Results Share >> %2\CONFESSOR.log",
                @"ECHO %2 >> %2\CONFESSOR.log",
                @"ECHO. >> %2\CONFESSOR.log",
                @"ECHO Whoami results >> %2\CONFESSOR.log",
                @"whoami >> %2\CONFESSOR.log",
                @"ECHO. >> %2\CONFESSOR.log",
                @"ECHO Time information from the Network and target computer %COMPUTERNAME%. >> %2\CONFESSOR.log",
                @"net time >> %2\CONFESSOR.log",
                @"ECHO. >> %2\CONFESSOR.log",
                @"%1\now.exe >> %2\CONFESSOR.log",
                @"ECHO. >> %2\CONFESSOR.log",
                @"Echo Operating System Version >> %2\CONFESSOR.log",
                @"ver >> %2\CONFESSOR.log",
                @"ECHO. >> %2\CONFESSOR.log",
                @"%1\now.exe [Running nbtstat -c on %COMPUTERNAME%.] >> %2\CONFESSOR.log",
                @"nbtstat -c > %2\nbtstat.log 2>> %2\error.log",
                @"%1\now.exe [Running net user on %COMPUTERNAME%.] >> %2\CONFESSOR.log",
                @"net user > %2\net_user.log 2>> %2\error.log",
                @"REG ADD HKCU\Software\Sysinternals\PsLoglist /v EulaAccepted /t REG_DWORD /d 1 /f",
                @"%1\now.exe [Running psloglist for Security events on %COMPUTERNAME%.] >> %2\CONFESSOR.log",
                @"%1\psloglist.exe -s -t \t security > %2\psloglistSECURITY.log 2>> %2\error.log",
                @"%1\now.exe [Running psloglist for Application events on %COMPUTERNAME%.] >> %2\CONFESSOR.log",
                @"%1\psloglist.exe -s -t \t application > %2\psloglistAPPLICATION.log 2>> %2\error.log",
                @"%1\now.exe [Running psloglist for System events on %COMPUTERNAME%.] >> %2\CONFESSOR.log",
                @"%1\psloglist.exe -s -t \t system > %2\psloglistSYSTEM.log 2>> %2\error.log",
                @"%1\now.exe [Confessor script finished.] >> %2\CONFESSOR.log",
                @"Echo Finished >> %2\_finished.txt",
            }, lines);
        }

        [Fact]
        public void EmptyNameLeavesTheNameLineOutAndReplacesAnEarlierScript()
        {
            string id = Guid.NewGuid().ToString("N");
            // tree[6] is the childless Security check node; ticking it gives the first script
            // content that the final assertion expects to be gone.
            CreateScript("Earlier", id, tree => tree[6].Checked = true);

            string[] lines = CreateScript("", id, tree => { });

            // With an empty name no name line is written, so the ID line comes first.
            Assert.Equal("ECHO Investigation ID: " + id, lines[0]);
            Assert.DoesNotContain(lines, line => line.Contains("seccheck"));
        }
    }
}
