using Hand.Fendevio.Lambda.Controls;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
	partial class Table_GHOTEI_1
	{
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_GHOTEI_1));
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.tabPage4 = new TabPage();
			this.row1 = new Row();
			this.laComboBox1 = new laComboBox();
			this.laTextBox1 = new laTextBox();
			this.row2 = new Row();
			this.laComboBox2 = new laComboBox();
			this.laTextBox2 = new laTextBox();
			this.row3 = new Row();
			this.laComboBox3 = new laComboBox();
			this.laTextBox3 = new laTextBox();
			this.row4 = new Row();
			this.laComboBox4 = new laComboBox();
			this.laTextBox4 = new laTextBox();
			this.laRadioGroup1 = new laRadioGroup();
			this.laRadioButton1 = new laRadioButton();
			this.laRadioButton2 = new laRadioButton();
			this.laRadioGroup2 = new laRadioGroup();
			this.laRadioButton3 = new laRadioButton();
			this.laRadioButton4 = new laRadioButton();
			this.laRadioGroup3 = new laRadioGroup();
			this.laRadioButton5 = new laRadioButton();
			this.laRadioButton6 = new laRadioButton();
			this.laRadioGroup4 = new laRadioGroup();
			this.laRadioButton7 = new laRadioButton();
			this.laRadioButton8 = new laRadioButton();
			this.laRadioGroup5 = new laRadioGroup();
			this.laRadioButton9 = new laRadioButton();
			this.laRadioButton10 = new laRadioButton();
			this.laRadioGroup6 = new laRadioGroup();
			this.laRadioButton11 = new laRadioButton();
			this.laRadioButton12 = new laRadioButton();
			this.laRadioGroup7 = new laRadioGroup();
			this.laRadioButton13 = new laRadioButton();
			this.laRadioButton14 = new laRadioButton();
			this.laRadioGroup8 = new laRadioGroup();
			this.laRadioButton15 = new laRadioButton();
			this.laRadioButton16 = new laRadioButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.laRadioGroup1.SuspendLayout();
			this.laRadioGroup2.SuspendLayout();
			this.laRadioGroup3.SuspendLayout();
			this.laRadioGroup4.SuspendLayout();
			this.laRadioGroup5.SuspendLayout();
			this.laRadioGroup6.SuspendLayout();
			this.laRadioGroup7.SuspendLayout();
			this.laRadioGroup8.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(800, 561);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.laRadioGroup1);
			this.tabPage1.Controls.Add(this.laRadioGroup5);
			this.tabPage1.Controls.Add(this.laComboBox1);
			this.tabPage1.Controls.Add(this.laTextBox1);
			this.tabPage1.Controls.Add(this.row1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(792, 535);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Text = "追加分";
			// 
			// row1
			// 
			this.row1.Location = new System.Drawing.Point(3, 3);
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells1"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells2"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells3"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells4"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells5"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells6"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells7"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells8"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells9"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells10"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells11"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells12"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells13"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells14"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells15"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells16"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells17"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells18"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells19"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells20"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells21"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells22"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells23"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells24"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells25"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells26"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells27"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells28"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells29"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells30"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells31"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells32"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells33"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells34"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells35"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells36"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells37"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells38"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells39"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells40"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells41"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells42"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells43"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells44"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells45"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells46"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells47"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells48"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells49"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells50"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells51"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells52"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells53"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells54"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells55"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells56"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells57"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells58"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells59"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells60"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells61"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells62"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells63"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells64"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells65"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells66"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells67"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells68"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells69"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells70"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells71"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells72"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells73"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells74"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells75"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells76"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells77"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells78"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells79"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells80"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells81"))));
			this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells82"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells1"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells2"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells3"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells4"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells5"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells6"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells7"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells8"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells9"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells10"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells11"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells12"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells13"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells14"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells15"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells16"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells17"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells18"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells19"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells20"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells21"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells22"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells23"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells24"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells25"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells26"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells27"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells28"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells29"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells30"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells31"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells32"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells33"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells34"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells35"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells36"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells37"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells38"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells39"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells40"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells41"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells42"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells43"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells44"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells45"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells46"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells47"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells48"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells49"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells50"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells51"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells52"))));
			this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells53"))));
			this.row1.Name = "row1";
			this.row1.Size = new System.Drawing.Size(740, 780);
			this.row1.TabIndex = 0;
			// 
			// laTextBox1
			// 
			this.laTextBox1.Cell = null;
			this.laTextBox1.CurrentRecordNum = 0;
			this.laTextBox1.DataItem = null;
			this.laTextBox1.IsInput = false;
			this.laTextBox1.Location = new System.Drawing.Point(3, 410);
			this.laTextBox1.Name = "laTextBox1";
			this.laTextBox1.Size = new System.Drawing.Size(117, 20);
			this.laTextBox1.TabIndex = 1;
			this.laTextBox1.Visible = false;
			// 
			// laComboBox1
			// 
			this.laComboBox1.Cell = null;
			this.laComboBox1.CurrentRecordNum = 0;
			this.laComboBox1.DataItem = null;
			this.laComboBox1.IsInput = false;
			this.laComboBox1.Location = new System.Drawing.Point(3, 410);
			this.laComboBox1.Name = "laComboBox1";
			this.laComboBox1.Size = new System.Drawing.Size(117, 20);
			this.laComboBox1.TabIndex = 2;
			this.laComboBox1.Visible = false;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.laRadioGroup2);
			this.tabPage2.Controls.Add(this.laRadioGroup6);
			this.tabPage2.Controls.Add(this.laComboBox2);
			this.tabPage2.Controls.Add(this.laTextBox2);
			this.tabPage2.Controls.Add(this.row2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(792, 535);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.AutoScroll = true;
			this.tabPage2.Text = "訂正分";
			// 
			// row2
			// 
			this.row2.Location = new System.Drawing.Point(3, 3);
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells1"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells2"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells3"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells4"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells5"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells6"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells7"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells8"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells9"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells10"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells11"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells12"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells13"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells14"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells15"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells16"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells17"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells18"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells19"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells20"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells21"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells22"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells23"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells24"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells25"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells26"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells27"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells28"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells29"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells30"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells31"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells32"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells33"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells34"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells35"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells36"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells37"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells38"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells39"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells40"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells41"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells42"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells43"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells44"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells45"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells46"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells47"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells48"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells49"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells50"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells51"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells52"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells53"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells54"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells55"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells56"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells57"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells58"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells59"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells60"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells61"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells62"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells63"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells64"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells65"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells66"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells67"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells68"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells69"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells70"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells71"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells72"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells73"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells74"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells75"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells76"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells77"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells78"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells79"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells80"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells81"))));
			this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells82"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells1"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells2"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells3"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells4"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells5"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells6"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells7"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells8"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells9"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells10"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells11"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells12"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells13"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells14"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells15"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells16"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells17"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells18"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells19"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells20"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells21"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells22"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells23"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells24"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells25"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells26"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells27"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells28"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells29"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells30"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells31"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells32"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells33"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells34"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells35"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells36"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells37"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells38"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells39"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells40"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells41"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells42"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells43"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells44"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells45"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells46"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells47"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells48"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells49"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells50"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells51"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells52"))));
			this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells53"))));
			this.row2.Name = "row2";
			this.row2.Size = new System.Drawing.Size(740, 780);
			this.row2.TabIndex = 0;
			// 
			// laTextBox2
			// 
			this.laTextBox2.Cell = null;
			this.laTextBox2.CurrentRecordNum = 0;
			this.laTextBox2.DataItem = null;
			this.laTextBox2.IsInput = false;
			this.laTextBox2.Location = new System.Drawing.Point(3, 410);
			this.laTextBox2.Name = "laTextBox2";
			this.laTextBox2.Size = new System.Drawing.Size(117, 20);
			this.laTextBox2.TabIndex = 1;
			this.laTextBox2.Visible = false;
			// 
			// laComboBox2
			// 
			this.laComboBox2.Cell = null;
			this.laComboBox2.CurrentRecordNum = 0;
			this.laComboBox2.DataItem = null;
			this.laComboBox2.IsInput = false;
			this.laComboBox2.Location = new System.Drawing.Point(3, 410);
			this.laComboBox2.Name = "laComboBox2";
			this.laComboBox2.Size = new System.Drawing.Size(117, 20);
			this.laComboBox2.TabIndex = 2;
			this.laComboBox2.Visible = false;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.laRadioGroup3);
			this.tabPage3.Controls.Add(this.laRadioGroup7);
			this.tabPage3.Controls.Add(this.laComboBox3);
			this.tabPage3.Controls.Add(this.laTextBox3);
			this.tabPage3.Controls.Add(this.row3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(792, 535);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.AutoScroll = true;
			this.tabPage3.Text = "無効分";
			// 
			// row3
			// 
			this.row3.Location = new System.Drawing.Point(3, 3);
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells1"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells2"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells3"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells4"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells5"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells6"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells7"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells8"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells9"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells10"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells11"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells12"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells13"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells14"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells15"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells16"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells17"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells18"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells19"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells20"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells21"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells22"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells23"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells24"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells25"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells26"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells27"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells28"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells29"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells30"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells31"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells32"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells33"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells34"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells35"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells36"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells37"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells38"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells39"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells40"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells41"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells42"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells43"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells44"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells45"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells46"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells47"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells48"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells49"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells50"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells51"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells52"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells53"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells54"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells55"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells56"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells57"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells58"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells59"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells60"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells61"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells62"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells63"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells64"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells65"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells66"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells67"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells68"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells69"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells70"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells71"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells72"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells73"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells74"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells75"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells76"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells77"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells78"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells79"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells80"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells81"))));
			this.row3.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells82"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells1"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells2"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells3"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells4"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells5"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells6"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells7"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells8"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells9"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells10"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells11"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells12"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells13"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells14"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells15"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells16"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells17"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells18"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells19"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells20"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells21"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells22"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells23"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells24"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells25"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells26"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells27"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells28"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells29"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells30"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells31"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells32"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells33"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells34"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells35"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells36"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells37"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells38"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells39"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells40"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells41"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells42"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells43"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells44"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells45"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells46"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells47"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells48"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells49"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells50"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells51"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells52"))));
			this.row3.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells53"))));
			this.row3.Name = "row3";
			this.row3.Size = new System.Drawing.Size(740, 780);
			this.row3.TabIndex = 0;
			// 
			// laTextBox3
			// 
			this.laTextBox3.Cell = null;
			this.laTextBox3.CurrentRecordNum = 0;
			this.laTextBox3.DataItem = null;
			this.laTextBox3.IsInput = false;
			this.laTextBox3.Location = new System.Drawing.Point(3, 410);
			this.laTextBox3.Name = "laTextBox3";
			this.laTextBox3.Size = new System.Drawing.Size(117, 20);
			this.laTextBox3.TabIndex = 1;
			this.laTextBox3.Visible = false;
			// 
			// laComboBox3
			// 
			this.laComboBox3.Cell = null;
			this.laComboBox3.CurrentRecordNum = 0;
			this.laComboBox3.DataItem = null;
			this.laComboBox3.IsInput = false;
			this.laComboBox3.Location = new System.Drawing.Point(3, 410);
			this.laComboBox3.Name = "laComboBox3";
			this.laComboBox3.Size = new System.Drawing.Size(117, 20);
			this.laComboBox3.TabIndex = 2;
			this.laComboBox3.Visible = false;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.laRadioGroup4);
			this.tabPage4.Controls.Add(this.laRadioGroup8);
			this.tabPage4.Controls.Add(this.laComboBox4);
			this.tabPage4.Controls.Add(this.laTextBox4);
			this.tabPage4.Controls.Add(this.row4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(792, 535);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.AutoScroll = true;
			this.tabPage4.Text = "合計";
			// 
			// row4
			// 
			this.row4.Location = new System.Drawing.Point(3, 3);
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells1"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells2"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells3"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells4"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells5"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells6"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells7"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells8"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells9"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells10"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells11"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells12"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells13"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells14"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells15"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells16"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells17"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells18"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells19"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells20"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells21"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells22"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells23"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells24"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells25"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells26"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells27"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells28"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells29"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells30"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells31"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells32"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells33"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells34"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells35"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells36"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells37"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells38"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells39"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells40"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells41"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells42"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells43"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells44"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells45"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells46"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells47"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells48"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells49"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells50"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells51"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells52"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells53"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells54"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells55"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells56"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells57"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells58"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells59"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells60"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells61"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells62"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells63"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells64"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells65"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells66"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells67"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells68"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells69"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells70"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells71"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells72"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells73"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells74"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells75"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells76"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells77"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells78"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells79"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells80"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells81"))));
			this.row4.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells82"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells1"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells2"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells3"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells4"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells5"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells6"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells7"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells8"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells9"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells10"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells11"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells12"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells13"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells14"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells15"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells16"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells17"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells18"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells19"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells20"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells21"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells22"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells23"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells24"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells25"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells26"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells27"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells28"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells29"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells30"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells31"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells32"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells33"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells34"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells35"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells36"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells37"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells38"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells39"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells40"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells41"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells42"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells43"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells44"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells45"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells46"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells47"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells48"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells49"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells50"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells51"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells52"))));
			this.row4.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells53"))));
			this.row4.Name = "row4";
			this.row4.Size = new System.Drawing.Size(740, 780);
			this.row4.TabIndex = 0;
			// 
			// laTextBox4
			// 
			this.laTextBox4.Cell = null;
			this.laTextBox4.CurrentRecordNum = 0;
			this.laTextBox4.DataItem = null;
			this.laTextBox4.IsInput = false;
			this.laTextBox4.Location = new System.Drawing.Point(3, 410);
			this.laTextBox4.Name = "laTextBox4";
			this.laTextBox4.Size = new System.Drawing.Size(117, 20);
			this.laTextBox4.TabIndex = 1;
			this.laTextBox4.Visible = false;
			// 
			// laComboBox4
			// 
			this.laComboBox4.Cell = null;
			this.laComboBox4.CurrentRecordNum = 0;
			this.laComboBox4.DataItem = null;
			this.laComboBox4.IsInput = false;
			this.laComboBox4.Location = new System.Drawing.Point(3, 410);
			this.laComboBox4.Name = "laComboBox4";
			this.laComboBox4.Size = new System.Drawing.Size(117, 20);
			this.laComboBox4.TabIndex = 2;
			this.laComboBox4.Visible = false;
			// 
			// laRadioGroup1
			// 
			this.laRadioGroup1.Cell = null;
			this.laRadioGroup1.Controls.Add(this.laRadioButton1);
			this.laRadioGroup1.Controls.Add(this.laRadioButton2);
			this.laRadioGroup1.CurrentRecordNum = 0;
			this.laRadioGroup1.DataItem = null;
			this.laRadioGroup1.IsDBFirstSetting = true;
			this.laRadioGroup1.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup1.Name = "laRadioGroup1";
			this.laRadioGroup1.RadioButton.Add(this.laRadioButton1);
			this.laRadioGroup1.RadioButton.Add(this.laRadioButton2);
			this.laRadioGroup1.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup1.TabIndex = 3;
			this.laRadioGroup1.Visible = false;
			// 
			// laRadioButton1
			// 
			this.laRadioButton1.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton1.Name = "laRadioButton1";
			this.laRadioButton1.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton1.TabIndex = 0;
			this.laRadioButton1.TabStop = true;
			this.laRadioButton1.UseVisualStyleBackColor = true;
			// 
			// laRadioButton2
			// 
			this.laRadioButton2.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton2.Name = "laRadioButton2";
			this.laRadioButton2.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton2.TabIndex = 1;
			this.laRadioButton2.TabStop = true;
			this.laRadioButton2.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup2
			// 
			this.laRadioGroup2.Cell = null;
			this.laRadioGroup2.Controls.Add(this.laRadioButton3);
			this.laRadioGroup2.Controls.Add(this.laRadioButton4);
			this.laRadioGroup2.CurrentRecordNum = 0;
			this.laRadioGroup2.DataItem = null;
			this.laRadioGroup2.IsDBFirstSetting = true;
			this.laRadioGroup2.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup2.Name = "laRadioGroup2";
			this.laRadioGroup2.RadioButton.Add(this.laRadioButton3);
			this.laRadioGroup2.RadioButton.Add(this.laRadioButton4);
			this.laRadioGroup2.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup2.TabIndex = 3;
			this.laRadioGroup2.Visible = false;
			// 
			// laRadioButton3
			// 
			this.laRadioButton3.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton3.Name = "laRadioButton3";
			this.laRadioButton3.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton3.TabIndex = 0;
			this.laRadioButton3.TabStop = true;
			this.laRadioButton3.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4
			// 
			this.laRadioButton4.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton4.Name = "laRadioButton4";
			this.laRadioButton4.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton4.TabIndex = 1;
			this.laRadioButton4.TabStop = true;
			this.laRadioButton4.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup3
			// 
			this.laRadioGroup3.Cell = null;
			this.laRadioGroup3.Controls.Add(this.laRadioButton5);
			this.laRadioGroup3.Controls.Add(this.laRadioButton6);
			this.laRadioGroup3.CurrentRecordNum = 0;
			this.laRadioGroup3.DataItem = null;
			this.laRadioGroup3.IsDBFirstSetting = true;
			this.laRadioGroup3.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup3.Name = "laRadioGroup3";
			this.laRadioGroup3.RadioButton.Add(this.laRadioButton5);
			this.laRadioGroup3.RadioButton.Add(this.laRadioButton6);
			this.laRadioGroup3.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup3.TabIndex = 3;
			this.laRadioGroup3.Visible = false;
			// 
			// laRadioButton5
			// 
			this.laRadioButton5.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton5.Name = "laRadioButton5";
			this.laRadioButton5.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton5.TabIndex = 0;
			this.laRadioButton5.TabStop = true;
			this.laRadioButton5.UseVisualStyleBackColor = true;
			// 
			// laRadioButton6
			// 
			this.laRadioButton6.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton6.Name = "laRadioButton6";
			this.laRadioButton6.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton6.TabIndex = 1;
			this.laRadioButton6.TabStop = true;
			this.laRadioButton6.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup4
			// 
			this.laRadioGroup4.Cell = null;
			this.laRadioGroup4.Controls.Add(this.laRadioButton7);
			this.laRadioGroup4.Controls.Add(this.laRadioButton8);
			this.laRadioGroup4.CurrentRecordNum = 0;
			this.laRadioGroup4.DataItem = null;
			this.laRadioGroup4.IsDBFirstSetting = true;
			this.laRadioGroup4.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup4.Name = "laRadioGroup4";
			this.laRadioGroup4.RadioButton.Add(this.laRadioButton7);
			this.laRadioGroup4.RadioButton.Add(this.laRadioButton8);
			this.laRadioGroup4.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup4.TabIndex = 3;
			this.laRadioGroup4.Visible = false;
			// 
			// laRadioButton7
			// 
			this.laRadioButton7.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton7.Name = "laRadioButton7";
			this.laRadioButton7.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton7.TabIndex = 0;
			this.laRadioButton7.TabStop = true;
			this.laRadioButton7.UseVisualStyleBackColor = true;
			// 
			// laRadioButton8
			// 
			this.laRadioButton8.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton8.Name = "laRadioButton8";
			this.laRadioButton8.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton8.TabIndex = 1;
			this.laRadioButton8.TabStop = true;
			this.laRadioButton8.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup5
			// 
			this.laRadioGroup5.Cell = null;
			this.laRadioGroup5.Controls.Add(this.laRadioButton9);
			this.laRadioGroup5.Controls.Add(this.laRadioButton10);
			this.laRadioGroup5.CurrentRecordNum = 0;
			this.laRadioGroup5.DataItem = null;
			this.laRadioGroup5.IsDBFirstSetting = true;
			this.laRadioGroup5.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup5.Name = "laRadioGroup5";
			this.laRadioGroup5.RadioButton.Add(this.laRadioButton9);
			this.laRadioGroup5.RadioButton.Add(this.laRadioButton10);
			this.laRadioGroup5.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup5.TabIndex = 4;
			this.laRadioGroup5.Visible = false;
			// 
			// laRadioButton9
			// 
			this.laRadioButton9.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton9.Name = "laRadioButton9";
			this.laRadioButton9.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton9.TabIndex = 0;
			this.laRadioButton9.TabStop = true;
			this.laRadioButton9.UseVisualStyleBackColor = true;
			// 
			// laRadioButton10
			// 
			this.laRadioButton10.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton10.Name = "laRadioButton10";
			this.laRadioButton10.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton10.TabIndex = 1;
			this.laRadioButton10.TabStop = true;
			this.laRadioButton10.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup6
			// 
			this.laRadioGroup6.Cell = null;
			this.laRadioGroup6.Controls.Add(this.laRadioButton11);
			this.laRadioGroup6.Controls.Add(this.laRadioButton12);
			this.laRadioGroup6.CurrentRecordNum = 0;
			this.laRadioGroup6.DataItem = null;
			this.laRadioGroup6.IsDBFirstSetting = true;
			this.laRadioGroup6.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup6.Name = "laRadioGroup6";
			this.laRadioGroup6.RadioButton.Add(this.laRadioButton11);
			this.laRadioGroup6.RadioButton.Add(this.laRadioButton12);
			this.laRadioGroup6.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup6.TabIndex = 4;
			this.laRadioGroup6.Visible = false;
			// 
			// laRadioButton11
			// 
			this.laRadioButton11.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton11.Name = "laRadioButton11";
			this.laRadioButton11.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton11.TabIndex = 0;
			this.laRadioButton11.TabStop = true;
			this.laRadioButton11.UseVisualStyleBackColor = true;
			// 
			// laRadioButton12
			// 
			this.laRadioButton12.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton12.Name = "laRadioButton12";
			this.laRadioButton12.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton12.TabIndex = 1;
			this.laRadioButton12.TabStop = true;
			this.laRadioButton12.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup7
			// 
			this.laRadioGroup7.Cell = null;
			this.laRadioGroup7.Controls.Add(this.laRadioButton13);
			this.laRadioGroup7.Controls.Add(this.laRadioButton14);
			this.laRadioGroup7.CurrentRecordNum = 0;
			this.laRadioGroup7.DataItem = null;
			this.laRadioGroup7.IsDBFirstSetting = true;
			this.laRadioGroup7.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup7.Name = "laRadioGroup7";
			this.laRadioGroup7.RadioButton.Add(this.laRadioButton13);
			this.laRadioGroup7.RadioButton.Add(this.laRadioButton14);
			this.laRadioGroup7.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup7.TabIndex = 4;
			this.laRadioGroup7.Visible = false;
			// 
			// laRadioButton13
			// 
			this.laRadioButton13.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton13.Name = "laRadioButton13";
			this.laRadioButton13.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton13.TabIndex = 0;
			this.laRadioButton13.TabStop = true;
			this.laRadioButton13.UseVisualStyleBackColor = true;
			// 
			// laRadioButton14
			// 
			this.laRadioButton14.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton14.Name = "laRadioButton14";
			this.laRadioButton14.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton14.TabIndex = 1;
			this.laRadioButton14.TabStop = true;
			this.laRadioButton14.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup8
			// 
			this.laRadioGroup8.Cell = null;
			this.laRadioGroup8.Controls.Add(this.laRadioButton15);
			this.laRadioGroup8.Controls.Add(this.laRadioButton16);
			this.laRadioGroup8.CurrentRecordNum = 0;
			this.laRadioGroup8.DataItem = null;
			this.laRadioGroup8.IsDBFirstSetting = true;
			this.laRadioGroup8.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup8.Name = "laRadioGroup8";
			this.laRadioGroup8.RadioButton.Add(this.laRadioButton15);
			this.laRadioGroup8.RadioButton.Add(this.laRadioButton16);
			this.laRadioGroup8.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup8.TabIndex = 4;
			this.laRadioGroup8.Visible = false;
			// 
			// laRadioButton15
			// 
			this.laRadioButton15.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton15.Name = "laRadioButton15";
			this.laRadioButton15.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton15.TabIndex = 0;
			this.laRadioButton15.TabStop = true;
			this.laRadioButton15.UseVisualStyleBackColor = true;
			// 
			// laRadioButton16
			// 
			this.laRadioButton16.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton16.Name = "laRadioButton16";
			this.laRadioButton16.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton16.TabIndex = 1;
			this.laRadioButton16.TabStop = true;
			this.laRadioButton16.UseVisualStyleBackColor = true;
			// 
			// Table_GHOTEI_1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(800, 561);
			this.Controls.Add(this.tabControl1);
			this.Name = "Table_GHOTEI_1";
			this.Text = "給与所得の源泉徴収票等の法定調書合計表（訂正分）";
			this.Paint += new PaintEventHandler(this.Table_GHOTEI_1_Paint);
			this.Shown += new System.EventHandler(this.Table_GHOTEI_1_Shown);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.laRadioGroup1.ResumeLayout(false);
			this.laRadioGroup2.ResumeLayout(false);
			this.laRadioGroup3.ResumeLayout(false);
			this.laRadioGroup4.ResumeLayout(false);
			this.laRadioGroup5.ResumeLayout(false);
			this.laRadioGroup6.ResumeLayout(false);
			this.laRadioGroup7.ResumeLayout(false);
			this.laRadioGroup8.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
