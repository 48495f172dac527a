/*
 * An MDI child form that declares four tab pages, four Row objects with combo and text boxes, and
 * eight radio groups, and takes a DataManager through its second constructor. Selecting a tab
 * moves input focus to a fixed starting field in that tab's row, and the Shown handler does the
 * same for the first row. ColorChange makes the tab pages and the first four radio groups follow
 * the form's background colour. Dispose releases the designer container before the base form.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
	public partial class Table_GHOTEI_1 : FormMDIBase
	{
		/// <summary>
		/// Holds designer-created components, and Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private laComboBox laComboBox1;
		private laTextBox laTextBox1;
		private Row row1;
		private Row row2;
		private laComboBox laComboBox2;
		private laTextBox laTextBox2;
		private laComboBox laComboBox3;
		private laTextBox laTextBox3;
		private Row row3;
		private laComboBox laComboBox4;
		private laTextBox laTextBox4;
		private Row row4;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private laRadioGroup laRadioGroup1;
		private laRadioButton laRadioButton1;
		private laRadioButton laRadioButton2;
		private laRadioGroup laRadioGroup2;
		private laRadioButton laRadioButton3;
		private laRadioButton laRadioButton4;
		private laRadioGroup laRadioGroup3;
		private laRadioButton laRadioButton5;
		private laRadioButton laRadioButton6;
		private laRadioGroup laRadioGroup4;
		private laRadioButton laRadioButton7;
		private laRadioButton laRadioButton8;
		public TabControl tabControl1;
		private laRadioGroup laRadioGroup8;
		private laRadioButton laRadioButton9;
		private laRadioButton laRadioButton10;
		private laRadioGroup laRadioGroup5;
		private laRadioButton laRadioButton11;
		private laRadioButton laRadioButton12;
		private laRadioGroup laRadioGroup6;
		private laRadioButton laRadioButton13;
		private laRadioButton laRadioButton14;
		private laRadioGroup laRadioGroup7;
		private laRadioButton laRadioButton15;
		private laRadioButton laRadioButton16;

		public Table_GHOTEI_1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so every control exists before D is assigned.
		/// </summary>
		public Table_GHOTEI_1(Hand.Fendevio.Lambda.DataManager dataManager_) : this()
		{
			D = dataManager_;
		}

		#region DPISizeChange
		public override void DPISizeChange()
		{
			base.DPISizeChange();
			// Applied after the base DPI adjustment, so the tab control fills the resized form
			// rather than keeping a scaled fixed size.
			tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		}
		#endregion

		#region MDIScrollControl
		protected override void MDIScrollControl()
		{
			base.MDIScrollControl();
			// After the base scroll handling, the dummy scroll control is pinned back to the
			// form's origin.
			DummyScrollControl.Location = new System.Drawing.Point(0, 0);
		}
		#endregion

		#region FormMDIBase_BeforeCalculate
		public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
		{
			base.FormMDIBase_BeforeCalculate(e);
		}
		#endregion

		private void Table_GHOTEI_1_Paint(object sender, PaintEventArgs e)
		{

		}

		#region ColorChange
		protected override void ColorChange(Color color_)
		{
			// Copies the form's own BackColor rather than color_, and each assignment runs only
			// when the colour differs. The empty catch swallows any failure, so a colour change
			// never raises an error.
			try
			{
				foreach (TabPage tabPage in tabControl1.TabPages)
				{
					if (tabPage.BackColor != this.BackColor)
					{
						tabPage.BackColor = this.BackColor;
					}
				}

				if (tabPage1.BackColor != this.BackColor)
				{
					tabPage1.BackColor = this.BackColor;
				}

				if (tabPage2.BackColor != this.BackColor)
				{
					tabPage2.BackColor = this.BackColor;
				}

				if (tabPage3.BackColor != this.BackColor)
				{
					tabPage3.BackColor = this.BackColor;
				}

				if (tabPage4.BackColor != this.BackColor)
				{
					tabPage4.BackColor = this.BackColor;
				}

				// Only radio groups 1 to 4 are recoloured here, and groups 5 to 8 keep their own
				// colour.
				if (laRadioGroup1.BackColor != this.BackColor)
				{
					laRadioGroup1.BackColor = this.BackColor;
				}

				if (laRadioGroup2.BackColor != this.BackColor)
				{
					laRadioGroup2.BackColor = this.BackColor;
				}

				if (laRadioGroup3.BackColor != this.BackColor)
				{
					laRadioGroup3.BackColor = this.BackColor;
				}

				if (laRadioGroup4.BackColor != this.BackColor)
				{
					laRadioGroup4.BackColor = this.BackColor;
				}
			}
			catch
			{
			}
		}
		#endregion

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The tab index picks the row. For example, index 3 focuses row4 at "GHOTEI_T_1_1_18",
			// while -1 (no tab selected) or any other index does nothing.
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					row1.MoveFieldNo("GHOTEI_T_11_1_18");
					break;
				case 1:
					row2.MoveFieldNo("GHOTEI_T_21_1_18");
					break;
				case 2:
					row3.MoveFieldNo("GHOTEI_T_31_1_18");
					break;
				case 3:
					row4.MoveFieldNo("GHOTEI_T_1_1_18");
					break;
				default:
					break;
			}
		}

		// 画面のロード後に自動でフォーカスを移動する
		private void Table_GHOTEI_1_Shown(object sender, EventArgs e)
		{
			// Uses the same field as tab index 0, so initial focus matches selecting the first
			// tab.
			row1.MoveFieldNo("GHOTEI_T_11_1_18");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Runs whether or not disposing is true.
			base.Dispose(disposing);
		}
	}
}
