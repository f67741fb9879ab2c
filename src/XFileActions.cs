using System.Collections.Generic;
using System.IO;

namespace Confessor
{
    /// <summary>
    /// Writes the finished script to disk.
    /// </summary>
    class XFileActions
    {
        /// <summary>
        /// Writes the lines, one to a line and in the order given, to CONFESSOR_&lt;ID&gt;.bat in the
        /// folder the program runs in, replacing a file of that name from an earlier run.
        /// </summary>
        public void WriteConfessorScript(List<string> content, ScanObject scanObject)
        {
            File.WriteAllLines("CONFESSOR_" + scanObject.InvestigationID + ".bat", content);
        }
    } // Class
} // Namespace
