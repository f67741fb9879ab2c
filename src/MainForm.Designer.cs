namespace Confessor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.investigationNameLabel = new System.Windows.Forms.Label();
            this.investigationNameTextBox = new System.Windows.Forms.TextBox();
            this.investigationIDLabel = new System.Windows.Forms.Label();
            this.investigationIDTextBox = new System.Windows.Forms.TextBox();
            this.evidenceTreeView = new System.Windows.Forms.TreeView();
            this.createScriptButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // investigationNameLabel
            //
            this.investigationNameLabel.AutoSize = true;
            this.investigationNameLabel.Location = new System.Drawing.Point(12, 15);
            this.investigationNameLabel.Name = "investigationNameLabel";
            this.investigationNameLabel.Text = "Investigation name:";
            //
            // investigationNameTextBox
            //
            this.investigationNameTextBox.Location = new System.Drawing.Point(130, 12);
            this.investigationNameTextBox.Name = "investigationNameTextBox";
            this.investigationNameTextBox.Size = new System.Drawing.Size(282, 20);
            this.investigationNameTextBox.TabIndex = 0;
            //
            // investigationIDLabel
            //
            this.investigationIDLabel.AutoSize = true;
            this.investigationIDLabel.Location = new System.Drawing.Point(12, 41);
            this.investigationIDLabel.Name = "investigationIDLabel";
            this.investigationIDLabel.Text = "Investigation ID:";
            //
            // investigationIDTextBox
            //
            this.investigationIDTextBox.Location = new System.Drawing.Point(130, 38);
            this.investigationIDTextBox.Name = "investigationIDTextBox";
            this.investigationIDTextBox.Size = new System.Drawing.Size(282, 20);
            this.investigationIDTextBox.TabIndex = 1;
            //
            // evidenceTreeView
            //
            this.evidenceTreeView.CheckBoxes = true;
            this.evidenceTreeView.Location = new System.Drawing.Point(12, 64);
            this.evidenceTreeView.Name = "evidenceTreeView";
            this.evidenceTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                new System.Windows.Forms.TreeNode("Network configuration and connections", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("IPconfig /all"),
                    new System.Windows.Forms.TreeNode("arp -a"),
                    new System.Windows.Forms.TreeNode("netstat -abno"),
                    new System.Windows.Forms.TreeNode("nbtstat -c"),
                    new System.Windows.Forms.TreeNode("nbtstat -S"),
                    new System.Windows.Forms.TreeNode("tcpvcon -a"),
                    new System.Windows.Forms.TreeNode("openports")}),
                new System.Windows.Forms.TreeNode("System, processes and services", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("PSInfo.exe -d -s"),
                    new System.Windows.Forms.TreeNode("srvinfo.exe -s"),
                    new System.Windows.Forms.TreeNode("srvinfo.exe -d"),
                    new System.Windows.Forms.TreeNode("Systeminfo"),
                    new System.Windows.Forms.TreeNode("net use"),
                    new System.Windows.Forms.TreeNode("net view"),
                    new System.Windows.Forms.TreeNode("net share"),
                    new System.Windows.Forms.TreeNode("net session"),
                    new System.Windows.Forms.TreeNode("net file"),
                    new System.Windows.Forms.TreeNode("PSList.exe -mx/-t"),
                    new System.Windows.Forms.TreeNode("tasklist /svc /fo csv"),
                    new System.Windows.Forms.TreeNode("tlist.exe -t/-c/-s"),
                    new System.Windows.Forms.TreeNode("listdlls.exe"),
                    new System.Windows.Forms.TreeNode("handle.exe -au"),
                    new System.Windows.Forms.TreeNode("openfiles /query"),
                    new System.Windows.Forms.TreeNode("PSservice.exe"),
                    new System.Windows.Forms.TreeNode("driverquery"),
                    new System.Windows.Forms.TreeNode("sc.exe /query"),
                    new System.Windows.Forms.TreeNode("PSFile.exe"),
                    new System.Windows.Forms.TreeNode("at.exe"),
                    new System.Windows.Forms.TreeNode("set"),
                    new System.Windows.Forms.TreeNode("ftype"),
                    new System.Windows.Forms.TreeNode("assoc"),
                    new System.Windows.Forms.TreeNode("showacls")}),
                new System.Windows.Forms.TreeNode("Users and logons", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("logonsessions.exe -p"),
                    new System.Windows.Forms.TreeNode("psloggedon.exe"),
                    new System.Windows.Forms.TreeNode("net localgroup administrators"),
                    new System.Windows.Forms.TreeNode("net user"),
                    new System.Windows.Forms.TreeNode("showpriv (for Win2k3)")}),
                new System.Windows.Forms.TreeNode("Autostarts and command history", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("sigcheck.exe"),
                    new System.Windows.Forms.TreeNode("autorunsc.exe -a -v"),
                    new System.Windows.Forms.TreeNode("doskey /history")}),
                new System.Windows.Forms.TreeNode("Event logs", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("psloglist for Security events"),
                    new System.Windows.Forms.TreeNode("psloglist for Application events"),
                    new System.Windows.Forms.TreeNode("psloglist for System events")}),
                new System.Windows.Forms.TreeNode("File times", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("file MODIFY time check"),
                    new System.Windows.Forms.TreeNode("file ACCESS time check"),
                    new System.Windows.Forms.TreeNode("file CREATE time check")}),
                new System.Windows.Forms.TreeNode("Security check")});
            this.evidenceTreeView.Size = new System.Drawing.Size(400, 380);
            this.evidenceTreeView.TabIndex = 2;
            //
            // createScriptButton
            //
            this.createScriptButton.Location = new System.Drawing.Point(312, 452);
            this.createScriptButton.Name = "createScriptButton";
            this.createScriptButton.Size = new System.Drawing.Size(100, 23);
            this.createScriptButton.TabIndex = 3;
            this.createScriptButton.Text = "Create script";
            this.createScriptButton.Click += new System.EventHandler(this.createScriptButton_Click);
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(424, 487);
            this.Controls.Add(this.investigationNameLabel);
            this.Controls.Add(this.investigationNameTextBox);
            this.Controls.Add(this.investigationIDLabel);
            this.Controls.Add(this.investigationIDTextBox);
            this.Controls.Add(this.evidenceTreeView);
            this.Controls.Add(this.createScriptButton);
            this.Name = "MainForm";
            this.Text = "Confessor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label investigationNameLabel;
        private System.Windows.Forms.TextBox investigationNameTextBox;
        private System.Windows.Forms.Label investigationIDLabel;
        private System.Windows.Forms.TextBox investigationIDTextBox;
        private System.Windows.Forms.TreeView evidenceTreeView;
        private System.Windows.Forms.Button createScriptButton;
    }
}
