using System.Drawing;
using System.Windows.Forms;

namespace CarManagerV3
{
  partial class CarDetailsForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private TextBox tbxMake;
    private Label label2;
    private TextBox tbxModel;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private FlowLayoutPanel flowLayoutPanel1;
    private Button btnSave;
    private Button btnDelete;
    private NumericUpDown nudYear;
    private TextBox tbxColor;
    private NumericUpDown nudMileage;
    private NumericUpDown nudPrice;
    private PictureBox pbxCarImage;
    private Label lblID;
    private TableLayoutPanel tableLayoutPanel2;
    private Label lblAge;
    private TextBox tbxAge;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarDetailsForm));
      tableLayoutPanel1 = new TableLayoutPanel();
      pbxCarImage = new PictureBox();
      label1 = new Label();
      tbxMake = new TextBox();
      label2 = new Label();
      tbxModel = new TextBox();
      label3 = new Label();
      label4 = new Label();
      label5 = new Label();
      label6 = new Label();
      flowLayoutPanel1 = new FlowLayoutPanel();
      btnSave = new Button();
      btnDelete = new Button();
      lblID = new Label();
      tbxColor = new TextBox();
      nudMileage = new NumericUpDown();
      nudPrice = new NumericUpDown();
      tableLayoutPanel2 = new TableLayoutPanel();
      nudYear = new NumericUpDown();
      lblAge = new Label();
      tbxAge = new TextBox();
      
      tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbxCarImage).BeginInit();
      flowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)nudMileage).BeginInit();
      ((System.ComponentModel.ISupportInitialize)nudPrice).BeginInit();
      tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)nudYear).BeginInit();
      SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      tableLayoutPanel1.AutoSize = true;
      tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowOnly;
      tableLayoutPanel1.ColumnCount = 2;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.Controls.Add(pbxCarImage, 0, 0);
      tableLayoutPanel1.Controls.Add(label1, 0, 1);
      tableLayoutPanel1.Controls.Add(tbxMake, 1, 1);
      tableLayoutPanel1.Controls.Add(label2, 0, 2);
      tableLayoutPanel1.Controls.Add(tbxModel, 1, 2);
      tableLayoutPanel1.Controls.Add(label3, 0, 3);
      tableLayoutPanel1.Controls.Add(label4, 0, 4);
      tableLayoutPanel1.Controls.Add(label5, 0, 5);
      tableLayoutPanel1.Controls.Add(label6, 0, 6);
      tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 7);
      tableLayoutPanel1.Controls.Add(tbxColor, 1, 4);
      tableLayoutPanel1.Controls.Add(nudMileage, 1, 5);
      tableLayoutPanel1.Controls.Add(nudPrice, 1, 6);
      tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 3);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new Point(0, 0);
      tableLayoutPanel1.Margin = new Padding(3, 4, 30, 4);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 8;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 251F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 51F));
      tableLayoutPanel1.Size = new Size(536, 563);
      tableLayoutPanel1.TabIndex = 0;
      // 
      // pbxCarImage
      // 
      tableLayoutPanel1.SetColumnSpan(pbxCarImage, 2);
      pbxCarImage.Dock = DockStyle.Fill;
      pbxCarImage.Image = (Image)resources.GetObject("pbxCarImage.Image");
      pbxCarImage.Location = new Point(3, 4);
      pbxCarImage.Margin = new Padding(3, 4, 3, 4);
      pbxCarImage.Name = "pbxCarImage";
      pbxCarImage.Size = new Size(530, 243);
      pbxCarImage.SizeMode = PictureBoxSizeMode.Zoom;
      pbxCarImage.TabIndex = 0;
      pbxCarImage.TabStop = false;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Dock = DockStyle.Fill;
      label1.Location = new Point(3, 251);
      label1.Name = "label1";
      label1.Size = new Size(74, 37);
      label1.TabIndex = 1;
      label1.Text = "Make:";
      label1.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // tbxMake
      // 
      tbxMake.Dock = DockStyle.Fill;
      tbxMake.Location = new Point(83, 255);
      tbxMake.Margin = new Padding(3, 4, 3, 4);
      tbxMake.Name = "tbxMake";
      tbxMake.Size = new Size(450, 27);
      tbxMake.TabIndex = 1;
      tbxMake.TextChanged += tbxMake_TextChanged;
      tbxMake.Leave += tbxMake_Leave;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Dock = DockStyle.Fill;
      label2.Location = new Point(3, 288);
      label2.Name = "label2";
      label2.Size = new Size(74, 37);
      label2.TabIndex = 3;
      label2.Text = "Model:";
      label2.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // tbxModel
      // 
      tbxModel.Dock = DockStyle.Fill;
      tbxModel.Location = new Point(83, 292);
      tbxModel.Margin = new Padding(3, 4, 3, 4);
      tbxModel.Name = "tbxModel";
      tbxModel.Size = new Size(450, 27);
      tbxModel.TabIndex = 2;
      tbxModel.TextChanged += tbxModel_TextChanged;
      tbxModel.Leave += tbxModel_Leave;
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Dock = DockStyle.Fill;
      label3.Location = new Point(3, 325);
      label3.Name = "label3";
      label3.Size = new Size(74, 37);
      label3.TabIndex = 5;
      label3.Text = "Year:";
      label3.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Dock = DockStyle.Fill;
      label4.Location = new Point(3, 362);
      label4.Name = "label4";
      label4.Size = new Size(74, 37);
      label4.TabIndex = 6;
      label4.Text = "Color:";
      label4.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Dock = DockStyle.Fill;
      label5.Location = new Point(3, 399);
      label5.Name = "label5";
      label5.Size = new Size(74, 37);
      label5.TabIndex = 7;
      label5.Text = "Mileage:";
      label5.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Dock = DockStyle.Fill;
      label6.Location = new Point(3, 436);
      label6.Name = "label6";
      label6.Size = new Size(74, 37);
      label6.TabIndex = 8;
      label6.Text = "Price:";
      label6.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // flowLayoutPanel1
      // 
      tableLayoutPanel1.SetColumnSpan(flowLayoutPanel1, 2);
      flowLayoutPanel1.Controls.Add(btnSave);
      flowLayoutPanel1.Controls.Add(btnDelete);
      flowLayoutPanel1.Controls.Add(lblID);
      flowLayoutPanel1.Dock = DockStyle.Fill;
      flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
      flowLayoutPanel1.Location = new Point(3, 477);
      flowLayoutPanel1.Margin = new Padding(3, 4, 3, 4);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Padding = new Padding(5);
      flowLayoutPanel1.Size = new Size(530, 82);
      flowLayoutPanel1.TabIndex = 9;
      // 
      // btnSave
      // 
      btnSave.AutoSize = true;
      btnSave.Location = new Point(442, 9);
      btnSave.Margin = new Padding(3, 4, 3, 4);
      btnSave.Name = "btnSave";
      btnSave.Size = new Size(75, 29);
      btnSave.TabIndex = 7;
      btnSave.Text = "Save";
      btnSave.UseVisualStyleBackColor = true;
      btnSave.Click += btnSave_Click;
      // 
      // btnDelete
      // 
      btnDelete.AutoSize = true;
      btnDelete.Location = new Point(361, 9);
      btnDelete.Margin = new Padding(3, 4, 3, 4);
      btnDelete.Name = "btnDelete";
      btnDelete.Size = new Size(75, 29);
      btnDelete.TabIndex = 8;
      btnDelete.Text = "Delete";
      btnDelete.UseVisualStyleBackColor = true;
      btnDelete.Click += btnDelete_Click;
      // 
      // lblID
      // 
      lblID.AutoSize = true;
      lblID.Location = new Point(331, 5);
      lblID.Name = "lblID";
      lblID.Size = new Size(24, 20);
      lblID.TabIndex = 2;
      lblID.Text = "ID";
      // 
      // tbxColor
      // 
      tbxColor.Dock = DockStyle.Fill;
      tbxColor.Location = new Point(83, 366);
      tbxColor.Margin = new Padding(3, 4, 3, 4);
      tbxColor.Name = "tbxColor";
      tbxColor.Size = new Size(450, 27);
      tbxColor.TabIndex = 4;
      tbxColor.TextChanged += tbxColor_TextChanged;
      tbxColor.Leave += tbxColor_Leave;
      // 
      // nudMileage
      // 
      nudMileage.Location = new Point(83, 403);
      nudMileage.Margin = new Padding(3, 4, 3, 4);
      nudMileage.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
      nudMileage.Name = "nudMileage";
      nudMileage.Size = new Size(120, 27);
      nudMileage.TabIndex = 5;
      nudMileage.ThousandsSeparator = true;
      nudMileage.ValueChanged += nudMileage_ValueChanged;
      // 
      // nudPrice
      // 
      nudPrice.DecimalPlaces = 2;
      nudPrice.Location = new Point(83, 440);
      nudPrice.Margin = new Padding(3, 4, 3, 4);
      nudPrice.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
      nudPrice.Name = "nudPrice";
      nudPrice.Size = new Size(120, 27);
      nudPrice.TabIndex = 6;
      nudPrice.ThousandsSeparator = true;
      nudPrice.ValueChanged += nudPrice_ValueChanged;
      // 
      // tableLayoutPanel2
      // 
      tableLayoutPanel2.ColumnCount = 3;
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
      tableLayoutPanel2.Controls.Add(nudYear, 0, 0);
      tableLayoutPanel2.Controls.Add(lblAge, 1, 0);
      tableLayoutPanel2.Controls.Add(tbxAge, 2, 0);
      tableLayoutPanel2.Dock = DockStyle.Fill;
      tableLayoutPanel2.Location = new Point(83, 329);
      tableLayoutPanel2.Margin = new Padding(3, 4, 3, 4);
      tableLayoutPanel2.Name = "tableLayoutPanel2";
      tableLayoutPanel2.RowCount = 1;
      tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel2.Size = new Size(450, 29);
      tableLayoutPanel2.TabIndex = 10;
      // 
      // nudYear
      // 
      nudYear.Location = new Point(3, 4);
      nudYear.Margin = new Padding(3, 4, 3, 4);
      nudYear.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
      nudYear.Name = "nudYear";
      nudYear.Size = new Size(120, 27);
      nudYear.TabIndex = 3;
      nudYear.ValueChanged += nudYear_ValueChanged;
      // 
      // lblAge
      // 
      lblAge.AutoSize = true;
      lblAge.Dock = DockStyle.Fill;
      lblAge.Location = new Point(153, 0);
      lblAge.Name = "lblAge";
      lblAge.RightToLeft = RightToLeft.No;
      lblAge.Size = new Size(144, 29);
      lblAge.TabIndex = 4;
      lblAge.Text = "Age";
      lblAge.TextAlign = ContentAlignment.MiddleRight;
      // 
      // tbxAge
      // 
      tbxAge.Dock = DockStyle.Fill;
      tbxAge.Enabled = false;
      tbxAge.Location = new Point(303, 4);
      tbxAge.Margin = new Padding(3, 4, 3, 4);
      tbxAge.Name = "tbxAge";
      tbxAge.ReadOnly = true;
      tbxAge.Size = new Size(144, 27);
      tbxAge.TabIndex = 5;
      // 
      // CarDetailsForm
      // 
      AutoScaleDimensions = new SizeF(8F, 20F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoSize = true;
      ClientSize = new Size(536, 563);
      Controls.Add(tableLayoutPanel1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Margin = new Padding(3, 4, 3, 4);
      MaximizeBox = false;
      Name = "CarDetailsForm";
      Text = "Details";
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)pbxCarImage).EndInit();
      flowLayoutPanel1.ResumeLayout(false);
      flowLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)nudMileage).EndInit();
      ((System.ComponentModel.ISupportInitialize)nudPrice).EndInit();
      tableLayoutPanel2.ResumeLayout(false);
      tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)nudYear).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
