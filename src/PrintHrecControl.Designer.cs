namespace TTR_01
{
    partial class PrintHrecControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.Button btPrint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.btPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Часовой архив";
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // btPrint
            // 
            this.btPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(800, 30);
            this.btPrint.Text = "Печать";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.Controls.Add(this.btPrint);
            this.printPreviewDialog.Controls.SetChildIndex(this.btPrint, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(800, 600);
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Text = "Просмотр печати";
            // 
            // PrintHrecControl
            // 
            this.Name = "PrintHrecControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
