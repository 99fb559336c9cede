using System.Drawing;
using System.Windows.Forms;

namespace CarManagerV3
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private MenuStrip menuStrip1;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem newToolStripMenuItem;
    private ToolStripMenuItem openToolStripMenuItem;
    private ToolStripMenuItem recentToolStripMenuItem;
    private ToolStripMenuItem clearRecentToolStripMenuItem;
    private ListBox lstCars;
    private FlowLayoutPanel flowLayoutPanel1;
    private Button btnAddCar;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      menuStrip1 = new MenuStrip();
      fileToolStripMenuItem = new ToolStripMenuItem();
      newToolStripMenuItem = new ToolStripMenuItem();
      openToolStripMenuItem = new ToolStripMenuItem();
      recentToolStripMenuItem = new ToolStripMenuItem();
      clearRecentToolStripMenuItem = new ToolStripMenuItem();
      lstCars = new ListBox();
      flowLayoutPanel1 = new FlowLayoutPanel();
      btnAddCar = new Button();
      menuStrip1.SuspendLayout();
      flowLayoutPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // menuStrip1
      // 
      menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem });
      menuStrip1.Location = new Point(0, 0);
      menuStrip1.Name = "menuStrip1";
      menuStrip1.Size = new Size(600, 24);
      menuStrip1.TabIndex = 0;
      // 
      // fileToolStripMenuItem
      // 
      fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newToolStripMenuItem, openToolStripMenuItem, recentToolStripMenuItem, clearRecentToolStripMenuItem });
      fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      fileToolStripMenuItem.Size = new Size(37, 20);
      fileToolStripMenuItem.Text = "&File";
      fileToolStripMenuItem.DropDownOpening += fileToolStripMenuItem_DropDownOpening;
      // 
      // newToolStripMenuItem
      // 
      newToolStripMenuItem.Name = "newToolStripMenuItem";
      newToolStripMenuItem.Size = new Size(180, 22);
      newToolStripMenuItem.Text = "&New...";
      newToolStripMenuItem.Click += newToolStripMenuItem_Click;
      // 
      // openToolStripMenuItem
      // 
      openToolStripMenuItem.Name = "openToolStripMenuItem";
      openToolStripMenuItem.Size = new Size(180, 22);
      openToolStripMenuItem.Text = "&Open...";
      openToolStripMenuItem.Click += openToolStripMenuItem_Click;
      // 
      // recentToolStripMenuItem
      // 
      recentToolStripMenuItem.Name = "recentToolStripMenuItem";
      recentToolStripMenuItem.Size = new Size(180, 22);
      recentToolStripMenuItem.Text = "&Recent files";
      // 
      // clearRecentToolStripMenuItem
      // 
      clearRecentToolStripMenuItem.Name = "clearRecentToolStripMenuItem";
      clearRecentToolStripMenuItem.Size = new Size(180, 22);
      clearRecentToolStripMenuItem.Text = "&Clear recent files";
      clearRecentToolStripMenuItem.Click += clearRecentToolStripMenuItem_Click;
      // 
      // lstCars
      // 
      lstCars.Dock = DockStyle.Fill;
      lstCars.IntegralHeight = false;
      lstCars.Location = new Point(0, 24);
      lstCars.Name = "lstCars";
      lstCars.Size = new Size(600, 341);
      lstCars.TabIndex = 1;
      lstCars.DoubleClick += lstCars_DoubleClick;
      lstCars.KeyDown += lstCars_KeyDown;
      // 
      // flowLayoutPanel1
      // 
      flowLayoutPanel1.Controls.Add(btnAddCar);
      flowLayoutPanel1.Dock = DockStyle.Bottom;
      flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
      flowLayoutPanel1.Location = new Point(0, 365);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Padding = new Padding(5);
      flowLayoutPanel1.Size = new Size(600, 35);
      flowLayoutPanel1.TabIndex = 2;
      // 
      // btnAddCar
      // 
      btnAddCar.Location = new Point(517, 8);
      btnAddCar.Name = "btnAddCar";
      btnAddCar.Size = new Size(75, 23);
      btnAddCar.TabIndex = 0;
      btnAddCar.Text = "Add car";
      btnAddCar.UseVisualStyleBackColor = true;
      btnAddCar.Click += btnAddCar_Click;
      // 
      // MainForm
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(600, 400);
      Controls.Add(lstCars);
      Controls.Add(flowLayoutPanel1);
      Controls.Add(menuStrip1);
      MainMenuStrip = menuStrip1;
      Name = "MainForm";
      Text = "Car Manager 3";
      Load += MainForm_Load;
      menuStrip1.ResumeLayout(false);
      menuStrip1.PerformLayout();
      flowLayoutPanel1.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
