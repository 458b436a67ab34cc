using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace JALVIRIO.Controls
{
    public partial class IPAddressControl : UserControl
    {
        public delegate void IPAddressChangedHandler(object sender, EventArgs e);

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - Win Form Designer generated code -

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.mtbO4 = new System.Windows.Forms.MaskedTextBox();
            this.cmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiResolve = new System.Windows.Forms.ToolStripMenuItem();
            this.mtbO2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbO1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbO3 = new System.Windows.Forms.MaskedTextBox();
            this.tlpMain.SuspendLayout();
            this.cmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ContextMenuStrip = this.cmenu;
            this.tlpMain.Controls.Add(this.mtbO4, 3, 0);
            this.tlpMain.Controls.Add(this.mtbO2, 1, 0);
            this.tlpMain.Controls.Add(this.mtbO1, 0, 0);
            this.tlpMain.Controls.Add(this.mtbO3, 2, 0);
            this.tlpMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpMain.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpMain.Location = new System.Drawing.Point(1, 1);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(171, 26);
            this.tlpMain.TabIndex = 0;
            // 
            // cmenu
            // 
            this.cmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiResolve});
            this.cmenu.Name = "cmenu";
            this.cmenu.Size = new System.Drawing.Size(181, 26);
            // 
            // tsmiResolve
            // 
            this.tsmiResolve.Image = global::JALVIRIO.Controls.Properties.Resources.server_unknown;
            this.tsmiResolve.Name = "tsmiResolve";
            this.tsmiResolve.Size = new System.Drawing.Size(180, 22);
            this.tsmiResolve.Text = "Resolve From Name";
            this.tsmiResolve.Click += new System.EventHandler(this.tsmiResolve_Click);
            // 
            // mtbO4
            // 
            this.mtbO4.AsciiOnly = true;
            this.mtbO4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO4.ContextMenuStrip = this.cmenu;
            this.mtbO4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbO4.HidePromptOnLeave = true;
            this.mtbO4.Location = new System.Drawing.Point(130, 4);
            this.mtbO4.Margin = new System.Windows.Forms.Padding(4);
            this.mtbO4.Mask = "000";
            this.mtbO4.Name = "mtbO4";
            this.mtbO4.PromptChar = ' ';
            this.mtbO4.ResetOnPrompt = false;
            this.mtbO4.ResetOnSpace = false;
            this.mtbO4.Size = new System.Drawing.Size(34, 17);
            this.mtbO4.TabIndex = 3;
            this.mtbO4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO4.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO4.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // mtbO2
            // 
            this.mtbO2.AsciiOnly = true;
            this.mtbO2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO2.ContextMenuStrip = this.cmenu;
            this.mtbO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbO2.Location = new System.Drawing.Point(46, 4);
            this.mtbO2.Margin = new System.Windows.Forms.Padding(4);
            this.mtbO2.Mask = "000";
            this.mtbO2.Name = "mtbO2";
            this.mtbO2.PromptChar = ' ';
            this.mtbO2.Size = new System.Drawing.Size(33, 17);
            this.mtbO2.TabIndex = 1;
            this.mtbO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO2.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO2.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // mtbO1
            // 
            this.mtbO1.AsciiOnly = true;
            this.mtbO1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO1.ContextMenuStrip = this.cmenu;
            this.mtbO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbO1.Location = new System.Drawing.Point(4, 4);
            this.mtbO1.Margin = new System.Windows.Forms.Padding(4);
            this.mtbO1.Mask = "000";
            this.mtbO1.Name = "mtbO1";
            this.mtbO1.PromptChar = ' ';
            this.mtbO1.Size = new System.Drawing.Size(33, 17);
            this.mtbO1.TabIndex = 0;
            this.mtbO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO1.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO1.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // mtbO3
            // 
            this.mtbO3.AsciiOnly = true;
            this.mtbO3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO3.ContextMenuStrip = this.cmenu;
            this.mtbO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbO3.Location = new System.Drawing.Point(88, 4);
            this.mtbO3.Margin = new System.Windows.Forms.Padding(4);
            this.mtbO3.Mask = "000";
            this.mtbO3.Name = "mtbO3";
            this.mtbO3.PromptChar = ' ';
            this.mtbO3.Size = new System.Drawing.Size(33, 17);
            this.mtbO3.TabIndex = 2;
            this.mtbO3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO3.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO3.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // IPAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.cmenu;
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IPAddressControl";
            this.Size = new System.Drawing.Size(175, 29);
            this.FontChanged += new System.EventHandler(this.OnMainFontChanged);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.cmenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private TableLayoutPanel tlpMain;
        private MaskedTextBox mtbO3;
        private MaskedTextBox mtbO2;
        private MaskedTextBox mtbO4;
        private MaskedTextBox mtbO1;
        private ContextMenuStrip cmenu;
        private ToolStripMenuItem tsmiResolve;
    }
}
