/*
 * Builds a Windows batch script for collecting information from one computer, choosing its steps
 * from the check boxes of a TreeView, and passes the lines to XFileActions.WriteConfessorScript.
 * CreateConfessorScript first adds a fixed header that writes the investigation details, the two
 * script arguments, whoami, net time and ver output into CONFESSOR.log. It then walks top-level
 * tree nodes 0 to 6 in a fixed order and appends commands for every ticked group or child. Each
 * step sends standard output to its own file in the %2 folder, appends errors to a shared
 * error.log, and is preceded by a bracketed marker line in CONFESSOR.log. EscapeBatch escapes the
 * two values taken from scanObject before they are echoed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Confessor
{
    /// <summary>
    /// Static with no fields, so each call builds its script from scratch and calls share no state.
    /// </summary>
    static class BuildConfessorScript
    {
        /// <summary>
        /// A step is emitted when its top-level node is checked or when its own child node is
        /// checked. Children are read by fixed index, so the tree must have the expected shape.
        /// Because || stops at a checked parent, a child is looked up only when its parent is
        /// unchecked, and a missing child then throws ArgumentOutOfRangeException. For example,
        /// with Nodes[1] unchecked, Nodes[1] needs at least 24 children, since indexes run to 23.
        /// </summary>
        public static void CreateConfessorScript(TreeView treeview, ScanObject scanObject)
        {
            // The instance is used only once, at the end, to hand over the finished list.
            XFileActions xfileactions = new XFileActions();

            // Each entry becomes one line of the batch script, and the list order is the order in
            // which cmd will run the commands.
            List<string> content = new List<string>();
            // Only an exactly empty name is skipped. A null name is not equal to String.Empty, so
            // it is passed to EscapeBatch, where Regex.Replace throws ArgumentNullException.
            if (scanObject.InvestigationName != String.Empty)
            {
                // The name is escaped so that characters such as & or > inside it are printed by
                // ECHO instead of being treated as command separators or redirects.
                content.Add("ECHO Investigation Name: " + EscapeBatch(scanObject.InvestigationName));
            }
            // The ID has no emptiness check and is always echoed, even when blank.
            content.Add("ECHO Investigation ID: " + EscapeBatch(scanObject.InvestigationID));

            // A _finished.txt left by an earlier run is removed first, so it can't stand for this one.
            content.Add("DEL %2\\_finished.txt 2> NUL");
            // A single > creates or replaces CONFESSOR.log, so the log starts fresh on each run.
            // Every later write to it uses >> to append.
            content.Add("ECHO Tool Share > %2\\CONFESSOR.log");
            // The script expects two arguments. %1 is logged under "Tool Share" and is used as the
            // folder for the helper executables. %2 is logged under "Results Share" and is the
            // folder where every output file is written.
            content.Add("ECHO %1 >> %2\\CONFESSOR.log");
            content.Add("ECHO Results Share >> %2\\CONFESSOR.log");
            content.Add("ECHO %2 >> %2\\CONFESSOR.log");
            content.Add("ECHO. >> %2\\CONFESSOR.log");

            // Records the account the script runs under, which can affect what the later steps are
            // able to read.
            content.Add("ECHO Whoami results >> %2\\CONFESSOR.log");
            content.Add("whoami >> %2\\CONFESSOR.log");
            content.Add("ECHO. >> %2\\CONFESSOR.log");

            // %COMPUTERNAME% is expanded by cmd when the script runs on the target computer, not
            // when this C# code builds the line.
            content.Add("ECHO Time information from the Network and target computer %COMPUTERNAME%. >> %2\\CONFESSOR.log");
            content.Add("net time >> %2\\CONFESSOR.log");
            content.Add("ECHO. >> %2\\CONFESSOR.log");

            // now.exe runs here with no text, and its output follows the net time output in the
            // log.
            content.Add("%1\\now.exe >> %2\\CONFESSOR.log");
            content.Add("ECHO. >> %2\\CONFESSOR.log");

            content.Add("Echo Operating System Version >> %2\\CONFESSOR.log");
            content.Add("ver >> %2\\CONFESSOR.log");
            content.Add("ECHO. >> %2\\CONFESSOR.log");

            //***************************************************
            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[0].Checked == true)
            {
                // Before each step runs, now.exe is called with a bracketed description appended
                // to CONFESSOR.log. The log therefore shows which steps ran and in what order,
                // even when a step writes nothing useful to its own file.
                content.Add("%1\\now.exe [Running IPconfig /all on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // Standard output replaces the step's own file. 2>> appends standard error, so
                // error.log collects the errors from every step of the run in sequence.
                content.Add("ipconfig /all > %2\\ipconfig.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[1].Checked == true)
            {
                content.Add("%1\\now.exe [Running arp -a on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("arp -a > %2\\arp.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[2].Checked == true)
            {
                content.Add("%1\\now.exe [Running netstat -abno on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("netstat -abno > %2\\netstat.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[3].Checked == true)
            {
                content.Add("%1\\now.exe [Running nbtstat -c on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // The -c step replaces nbtstat.log and the -S step appends, so when both are
                // ticked the cache listing comes before the session listing.
                content.Add("nbtstat -c > %2\\nbtstat.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[4].Checked == true)
            {
                content.Add("%1\\now.exe [Running nbtstat -S on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // Appending with >> also means that when only -S is chosen, its output is added to
                // any nbtstat.log already in %2.
                content.Add("nbtstat -S >> %2\\nbtstat.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[5].Checked == true)
            {
                // Writes the DWORD EulaAccepted=1 under the tool's HKCU key before the tool
                // starts. The /f switch overwrites an existing value without prompting. The same
                // REG ADD-then-run pattern repeats for the other Sysinternals tools below.
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\TCPView /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running tcpvcon -a on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\tcpvcon.exe -a > %2\\tcpvcon.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[0].Checked == true || treeview.Nodes[0].Nodes[6].Checked == true)
            {
                content.Add("%1\\now.exe [Running openports on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\openports.exe > %2\\openports.log 2>> %2\\error.log");
            }


            //***************************************************
            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[0].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\PsInfo /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running PSInfo.exe -d -s on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\psinfo.exe -d -s > %2\\PSInfo.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[1].Checked == true)
            {
                content.Add("%1\\now.exe [Running srvinfo.exe -s on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // srvinfo -s replaces server.log and the -d step below appends to it, so when both
                // are chosen the -s listing comes first.
                content.Add("%1\\srvinfo.exe -s > %2\\server.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[2].Checked == true)
            {
                content.Add("%1\\now.exe [Running srvinfo.exe -d on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // Because this step only appends, choosing it without the -s step adds its output
                // to any server.log already in %2.
                content.Add("%1\\srvinfo.exe -d >> %2\\server.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[3].Checked == true)
            {
                content.Add("%1\\now.exe [Running Systeminfo on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("Systeminfo.exe > %2\\systeminfo.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[4].Checked == true)
            {
                content.Add("%1\\now.exe [Running net use on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net use > %2\\net_use.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[5].Checked == true)
            {
                content.Add("%1\\now.exe [Running net view on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net view %COMPUTERNAME% > %2\\net_view.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[6].Checked == true)
            {
                content.Add("%1\\now.exe [Running net share on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net share > %2\\net_share.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[7].Checked == true)
            {
                content.Add("%1\\now.exe [Running net session on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net session > %2\\net_session.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[8].Checked == true)
            {
                content.Add("%1\\now.exe [Running net file on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net file > %2\\net_file.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[9].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\PsList /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running PSList.exe -mx/-t on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // Both PSList runs belong to one check box. The -mx run replaces pstasklist.log
                // and the -t run is appended after it.
                content.Add("%1\\PSList.exe -mx > %2\\pstasklist.log 2>> %2\\error.log");
                content.Add("%1\\PSList.exe -t >> %2\\pstasklist.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[10].Checked == true)
            {
                content.Add("%1\\now.exe [Running tasklist /svc /fo csv on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("tasklist /svc /fo csv > %2\\tasklist.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[11].Checked == true)
            {
                content.Add("now.exe [Running tlist.exe -t/-c/-s on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // The -t run replaces tlist.log, and the -c and -s runs are appended after it in
                // that order.
                content.Add("tlist.exe -t > %2\\tlist.log 2>> %2\\error.log");
                content.Add("tlist.exe -c >> %2\\tlist.log 2>> %2\\error.log");
                content.Add("tlist.exe -s >> %2\\tlist.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[12].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\ListDLLs /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running listdlls.exe on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\listdlls.exe > %2\\listdlls.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[13].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\Handle /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running handle.exe -au on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // The tool's output goes to handles.log while the marker text names handle.exe;
                // file names and marker text are written independently for each step.
                content.Add("%1\\handle.exe -au > %2\\handles.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[14].Checked == true)
            {
                content.Add("%1\\now.exe [Running openfiles /query on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\openfiles.exe /query /fo csv > %2\\openfiles.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[15].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\PsService /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running PSservice.exe on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\PSservice.exe > %2\\services.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[16].Checked == true)
            {
                content.Add("%1\\now.exe [Running driverquery on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\driverquery.exe /fo csv /si > %2\\driverquery.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[17].Checked == true)
            {
                content.Add("%1\\now.exe [Running sc.exe /query on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // Unlike the Sysinternals steps, built-in Windows commands such as sc.exe need no
                // registry value beforehand.
                content.Add("sc.exe query > %2\\SC_Query.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[18].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\psfile /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running PSFile.exe on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\PSFile.exe > %2\\PSfiles.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[19].Checked == true)
            {
                content.Add("%1\\now.exe [Running at.exe on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("at.exe > %2\\at.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[20].Checked == true)
            {
                content.Add("%1\\now.exe [Running set on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // set lists the environment of the cmd session running the script, which includes
                // the %COMPUTERNAME% value used throughout.
                content.Add("set > %2\\set.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[21].Checked == true)
            {
                content.Add("%1\\now.exe [Running ftype on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("ftype > %2\\ftype.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[22].Checked == true)
            {
                content.Add("%1\\now.exe [Running assoc on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("assoc > %2\\assoc.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[1].Checked == true || treeview.Nodes[1].Nodes[23].Checked == true)
            {
                content.Add("%1\\now.exe [Running showacls on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\showacls.exe > %2\\showacls.log 2>> %2\\error.log");
            }
            //******************************************
            if (treeview.Nodes[2].Checked == true || treeview.Nodes[2].Nodes[0].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\LogonSessions /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running logonsessions.exe -p on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\LogonSessions.exe -p > %2\\logonsessions.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[2].Checked == true || treeview.Nodes[2].Nodes[1].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\psloggedon /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running psloggedon.exe on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\psloggedon.exe > %2\\Psloggedon.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[2].Checked == true || treeview.Nodes[2].Nodes[2].Checked == true)
            {
                content.Add("%1\\now.exe [Running net localgroup administrators on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net localgroup administrators > %2\\admin_accounts.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[2].Checked == true || treeview.Nodes[2].Nodes[3].Checked == true)
            {
                content.Add("%1\\now.exe [Running net user on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("net user > %2\\net_user.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[2].Checked == true || treeview.Nodes[2].Nodes[4].Checked == true)
            {
                content.Add("%1\\now.exe [Running showpriv (for Win2k3) on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // The first privilege query replaces showpriv.log and the next two append, so one
                // file holds all three results in this order.
                content.Add("%1\\showpriv.exe SeLockMemoryPrivilege > %2\\showpriv.log 2>> %2\\error.log");
                content.Add("%1\\showpriv.exe SeSecurityPrivilege >> %2\\showpriv.log 2>> %2\\error.log");
                content.Add("%1\\showpriv.exe SeTakeOwnershipPrivilege >> %2\\showpriv.log 2>> %2\\error.log");
            }
            //**********************************************
            if (treeview.Nodes[3].Checked == true || treeview.Nodes[3].Nodes[0].Checked == true)
            {
                // All three lines start with REM, so choosing this step only adds remarks to the
                // script, and cmd runs nothing for them.
                content.Add("REM   REG ADD HKCU\\Software\\Sysinternals\\SigCheck /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("REM\tnow.exe [Running sigcheck.exe on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("REM\tsigcheck.exe -e -i -s -u C:\\ > %2\\sigcheck.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[3].Checked == true || treeview.Nodes[3].Nodes[1].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\AutoRuns /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running autorunsc.exe -a -v on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // -a and -v are passed to autorunsc exactly as typed here, and its whole output
                // goes to autorunsc.log.
                content.Add("%1\\autorunsc.exe -a -v > %2\\autorunsc.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[3].Checked == true || treeview.Nodes[3].Nodes[2].Checked == true)
            {
                content.Add("%1\\now.exe [Running doskey /history on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // doskey /history is run by the script's own cmd session, so it lists that
                // session's history, not the history of other console windows.
                content.Add("doskey /history > %2\\doskey.log 2>> %2\\error.log");
            }
            //***********************************************
            if (treeview.Nodes[4].Checked == true || treeview.Nodes[4].Nodes[0].Checked == true)
            {
                content.Add("REG ADD HKCU\\Software\\Sysinternals\\PsLoglist /v EulaAccepted /t REG_DWORD /d 1 /f");
                content.Add("%1\\now.exe [Running psloglist for Security events on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // One psloglist run is made per event log, and each run replaces its own file, so
                // the security, application and system results never mix. The \t argument reaches
                // the script as a backslash followed by t.
                content.Add("%1\\psloglist.exe -s -t \\t security > %2\\psloglistSECURITY.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[4].Checked == true || treeview.Nodes[4].Nodes[1].Checked == true)
            {
                content.Add("%1\\now.exe [Running psloglist for Application events on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\psloglist.exe -s -t \\t application > %2\\psloglistAPPLICATION.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[4].Checked == true || treeview.Nodes[4].Nodes[2].Checked == true)
            {
                content.Add("%1\\now.exe [Running psloglist for System events on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\psloglist.exe -s -t \\t system > %2\\psloglistSYSTEM.log 2>> %2\\error.log");
            }
            //**********************************************
            if (treeview.Nodes[5].Checked == true || treeview.Nodes[5].Nodes[0].Checked == true)
            {
                content.Add("%1\\now.exe [Running file MODIFY time check on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                // dir with /s walks all of C:\ and /a includes hidden and system entries. /o:d
                // sorts each folder by date, and the /t switch picks the date shown: w for last
                // written here, a for last access, c for creation. Each of the three steps is a
                // separate full pass over the drive.
                content.Add("dir /t:w /o:d /a /s C:\\ > %2\\MODIFYtime_Mac.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[5].Checked == true || treeview.Nodes[5].Nodes[1].Checked == true)
            {
                content.Add("%1\\now.exe [Running file ACCESS time check on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("dir /t:a /o:d /a /s C:\\ > %2\\ACCESStime_mAc.log 2>> %2\\error.log");
            }

            if (treeview.Nodes[5].Checked == true || treeview.Nodes[5].Nodes[2].Checked == true)
            {
                content.Add("%1\\now.exe [Running file CREATE time check on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("dir /t:c /o:d /a /s C:\\ > %2\\CREATEtime_maC.log 2>> %2\\error.log");
            }
            //*************************************************
            if (treeview.Nodes[6].Checked == true)
            {
                // Top-level node 6 is checked on its own with no child lookup, so any children it
                // may have do not affect this step.
                content.Add("%1\\now.exe [Running seccheck on %COMPUTERNAME%.] >> %2\\CONFESSOR.log");
                content.Add("%1\\seccheck.exe > %2\\seccheck.log 2>> %2\\error.log");
            }
            //*************************************************
            content.Add("%1\\now.exe [Confessor script finished.] >> %2\\CONFESSOR.log");
            // _finished.txt is created only after every chosen step has run, so its presence shows
            // that the script reached the end. One left by an earlier run is deleted at the start.
            content.Add("Echo Finished >> %2\\_finished.txt");
            // Until this call the script exists only as this list. The name, location and encoding
            // of the written file are decided by WriteConfessorScript from the list and
            // scanObject.
            xfileactions.WriteConfessorScript(content, scanObject); 
        }

        /// <summary>
        /// Puts a caret before each character that cmd reads as a command, pipe, redirect or quote,
        /// and doubles '%', so typed text is echoed as it stands.
        /// </summary>
        static string EscapeBatch(string text)
        {
            // $0 is the whole match, so each listed character gets a caret in front of it, a caret
            // itself included. Percent signs are then doubled so that cmd does not read them as
            // variable references. For example, A&B 50% becomes A^&B 50%% after both replacements.
            return Regex.Replace(text, "[\\^&|<>\"]", "^$0").Replace("%", "%%");
        }
    } // Class
} // Namespace
