/*
 * Lets the user find recipients in a recipient list grid owned by the calling window, by one
 * chosen field and an optional search text. The rows of table KJUKYU1, sorted by VIEWIDX, are held
 * in Rows, and row i of that array is read as grid row i. Next and previous searches step through
 * visible grid rows and wrap around after a prompt, while the refine search shows only the
 * matching rows. Before each search a R_HOUSYU1 relation links each row to a HOUSYU1 row so the
 * flag fields can be read, and the dialog's position and last query are kept on the main form
 * between openings.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hotei30
{
	public class FormRecipientSerch : FormDialogBaseHotei
	{
		/// <summary>
		/// Window whose grid is searched; its Name decides the layout and it supplies the DataSet
		/// and the grid.
		/// </summary>
		private FormMDIBaseHotei MDI;
		/// <summary>
		/// Rows of KJUKYU1 sorted by VIEWIDX; an index here is used directly as a grid row index.
		/// </summary>
		private DataRow[] Rows;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel3;
		private DialogTextBox dialogTextBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraButton buttonPrev;
		private Infragistics.Win.Misc.UltraButton buttonRefine;
		
		public FormRecipientSerch()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only the KJUKYU_KIHON window gets the refine button; for any other window the button is
		/// hidden, the controls move left and the form is made 111 pixels narrower so no gap is
		/// left.
		/// </summary>
		public FormRecipientSerch(FormMDIBaseHotei MDI_)
		{
			InitializeComponent();
			MDI = MDI_;

			switch(MDI.Name)
			{
				case "KJUKYU_KIHON":
					buttonRefine.Visible = true;
					break;
				default:
					buttonRefine.Visible = false;
					label1.Location = new System.Drawing.Point(label1.Location.X - 18, label1.Location.Y);
					label2.Location = new System.Drawing.Point(label2.Location.X - 43, label2.Location.Y);
					comboBox1.Location = new System.Drawing.Point(comboBox1.Location.X - 43, comboBox1.Location.Y);
					label3.Location = new System.Drawing.Point(label3.Location.X - 43, label3.Location.Y);
					dialogTextBox1.Location = new System.Drawing.Point(dialogTextBox1.Location.X - 43, dialogTextBox1.Location.Y);
					MinimumSize = new System.Drawing.Size(MinimumSize.Width - 111, 275);
					MaximumSize = new System.Drawing.Size(MaximumSize.Width - 111, 275);
					Size = new System.Drawing.Size(Size.Width - 111, 275);
					break;
			}

			// Filled here so the array exists from the start; each button click selects it again,
			// since the table may have changed while the dialog was open.
			Rows = MDI.D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");
		}

		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();

			// Width is 527 with the refine button and 406 without it, and the height is fixed at
			// 275, so the dialog cannot be resized.
			this.FormMinimumSizeChange(new System.Drawing.Size(MDI.Name == "KJUKYU_KIHON" ? 527 : 406, 275));
			this.FormMaximumSizeChange(new System.Drawing.Size(MDI.Name == "KJUKYU_KIHON" ? 527 : 406, 275));
			this.FormSizeChange(new System.Drawing.Size(MDI.Name == "KJUKYU_KIHON" ? 527 : 406, 275));
		}

		/// <summary>
		/// Search-text rules follow the chosen field: number and postal code allow digits only, and
		/// the flag fields clear and disable the text box because Compare ignores the text for
		/// them.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			dialogTextBox1.IsNum = false;

			switch(comboBox1.Text)
			{
				case "受給者No.":
				case "郵便番号":
					dialogTextBox1.IsNum = true;
					dialogTextBox1.Enabled = true;
					break;
				case "支払調書提出する":
				case "受給者区分(個人)":
				case "受給者区分(法人)":
				case "１号該当":
				case "２号該当":
				case "３号該当":
				case "４号該当":
				case "５号該当":
				case "６号該当":
				case "７号該当":
				case "８号該当":
				case "未払報酬あり":
					dialogTextBox1.Text = "";
					dialogTextBox1.Enabled = false;
					break;
				default:
					dialogTextBox1.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Returns whether Rows[_index] meets the chosen field and text. Any exception gives false,
		/// for example when GetParentRow finds no HOUSYU1 row and the indexer is called on null.
		/// </summary>
		private bool Serch(int _index)
		{
			bool result = false;

			try
			{
				switch(comboBox1.Text)
				{
					case "受給者No.":
						result = Compare(Rows[_index]["C11"].ToString());
						break;
					case "郵便番号":
						// The two postal code parts are joined, for example "123" and "4567" give
						// "1234567", before the partial match.
						result = Compare(Rows[_index]["C12"].ToString() + Rows[_index]["C13"].ToString());
						break;
					case "住所":
						result = Compare(Rows[_index]["C14"].ToString());
						break;
					case "フリガナ":
						result = Compare(Rows[_index]["C20"].ToString());
						break;
					case "氏名":
						result = Compare(Rows[_index]["C15"].ToString());
						break;
					case "支払調書提出する":
						result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C103"].ToString());
						break;
					case "受給者区分(個人)":
						result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C104"].ToString());
						break;
					case "受給者区分(法人)":
						result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C104"].ToString());
						break;
					case "１号該当":
					case "２号該当":
					case "３号該当":
					case "４号該当":
					case "５号該当":
					case "６号該当":
					case "７号該当":
					case "８号該当":
						// Six columns are tried in turn, C111 to C161 in steps of 10; the first
						// match stops the chain.
						result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C111"].ToString());
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C121"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C131"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C141"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C151"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C161"].ToString());}
						break;
					case "未払報酬あり":
						result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C114"].ToString());
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C124"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C134"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C144"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C154"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C164"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C116"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C126"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C136"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C146"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C156"].ToString());}
						if(!result){result = Compare(Rows[_index].GetParentRow("R_HOUSYU1")["C166"].ToString());}
						break;
				}
			}
			catch
			{}

			return result;
		}

		/// <summary>
		/// Checks one column value against the current field. Text fields match if the entered text
		/// appears anywhere in the value, ignoring case and full or half width; the flag fields
		/// compare with fixed values.
		/// </summary>
		private bool Compare(string value_)
		{
			CompareInfo collation = CultureInfo.CurrentCulture.CompareInfo;
			bool result = false;

			switch(comboBox1.Text)
			{
				case "受給者No.":
				case "住所":
				case "フリガナ":
				case "氏名":
					if(dialogTextBox1.Text.Trim() != string.Empty)
					{
						if(collation.IndexOf(value_, dialogTextBox1.Text, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) != -1)
						{
							result = true;
						}
					}
					else
					{
						// An empty search text finds rows whose field is unset: "0" for the
						// recipient number, an empty string for the others.
						result = (value_ == (comboBox1.Text == "受給者No." ? "0" : ""));
					}
					break;
				case "郵便番号":
					if(dialogTextBox1.Text.Trim() != string.Empty)
					{
						// IgnoreSymbols drops the hyphen, so the input "123-4567" matches the
						// stored "1234567".
						if(collation.IndexOf(value_, dialogTextBox1.Text, CompareOptions.IgnoreCase | CompareOptions.IgnoreSymbols | CompareOptions.IgnoreWidth) != -1)
						{
							result = true;
						}
					}
					else
					{
						result = (value_ == "");
					}
					break;
				case "支払調書提出する":
					result = (value_ == "0");
					break;
				case "受給者区分(個人)":
					result = (value_ == "0");
					break;
				case "受給者区分(法人)":
					result = (value_ == "1");
					break;
				case "１号該当":
					// The value must equal the whole label text exactly, including its full-width
					// digit and space.
					result = (value_ == "１ 原稿料・作曲料等");
					break;
				case "２号該当":
					result = (value_ == "２ 弁護士・税理士等");
					break;
				case "３号該当":
					result = (value_ == "３ 社会保険診療報酬");
					break;
				case "４号該当":
					result = (value_ == "４ 野球選手・外交員等");
					break;
				case "５号該当":
					result = (value_ == "５ 芸能等の出演等");
					break;
				case "６号該当":
					result = (value_ == "６ ホステス等");
					break;
				case "７号該当":
					result = (value_ == "７ 契約金");
					break;
				case "８号該当":
					result = (value_ == "８ 賞金");
					break;
				case "未払報酬あり":
					// Any of the twelve columns other than exactly "0" or an empty string counts as
					// unpaid.
					if (value_ != "0" && value_ != "")
					{
						result = true;
					}
					break;
			}

			return result;
		}

		private void SetRelations()
		{
			// Clearing first means the add never meets an existing relation named R_HOUSYU1,
			// including one left in place when an earlier search returned early on a match.
			MDI.D.T.Relations.Clear();
			// Parent is HOUSYU1.VIEWIDX and child is KJUKYU1.C1, so GetParentRow gives the HOUSYU1
			// row whose VIEWIDX equals the row's C1. No constraints are created.
			MDI.D.T.Relations.Add("R_HOUSYU1", MDI.D.T.Tables["HOUSYU1"].Columns["VIEWIDX"], MDI.D.T.Tables["KJUKYU1"].Columns["C1"], false);
		}

		/// <summary>
		/// Searches backward from the row above the current one, looking only at visible rows. If
		/// none matches, HOTEI002 asks whether to wrap around, and while the answer is Yes the
		/// whole grid is scanned from the last row up.
		/// </summary>
		private void buttonPrev_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(comboBox1.Text == string.Empty)
				{
					return;
				}

				SetRelations();

				Rows = MDI.D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");

				for(int i = MDI.dataGridView1.CurrentRow.Index - 1;i >= 0;i--)
				{
					if(MDI.dataGridView1.Rows[i].Visible == true && Serch(i) == true)
					{
						// The grid is moved by the matched row's VIEWIDX, not by its index, and
						// focus then returns to this dialog.
						MDI.SelectReDraw((int)Rows[i]["VIEWIDX"]);

						Activate();

						return;
					}
				}

				// If a full pass finds nothing, the prompt appears again, and the loop ends only
				// when the answer is not Yes.
				while(MDI.D.MessageManKobetu.MessageShow("HOTEI002") == "Yes")
				{
					for(int i = MDI.dataGridView1.RowCount - 1;i >= 0;i--)
					{
						if(MDI.dataGridView1.Rows[i].Visible == true && Serch(i) == true)
						{
							MDI.SelectReDraw((int)Rows[i]["VIEWIDX"]);

							Activate();

							return;
						}
					}
				}
			}
			catch(Exception exception)
			{
				HoteiUtility.DebugMessageShow(exception.ToString());
			}

			MDI.D.T.Relations.Clear();
		}

		/// <summary>
		/// Same as buttonPrev_Click but forward: it scans from the row below the current one to the
		/// end, then after HOTEI003 from row 0.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(comboBox1.Text == string.Empty)
				{
					return;
				}

				SetRelations();

				Rows = MDI.D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");

				for(int i = MDI.dataGridView1.CurrentRow.Index + 1;i < Rows.Length;i++)
				{
					if(MDI.dataGridView1.Rows[i].Visible == true && Serch(i) == true)
					{
						MDI.SelectReDraw((int)Rows[i]["VIEWIDX"]);

						Activate();

						return;
					}
				}

				while(MDI.D.MessageManKobetu.MessageShow("HOTEI003") == "Yes")
				{
					for(int i = 0;i < Rows.Length;i++)
					{
						if(MDI.dataGridView1.Rows[i].Visible == true && Serch(i) == true)
						{
							MDI.SelectReDraw((int)Rows[i]["VIEWIDX"]);

							Activate();

							return;
						}
					}
				}
			}
			catch(Exception exception)
			{
				HoteiUtility.DebugMessageShow(exception.ToString());
			}

			MDI.D.T.Relations.Clear();
		}

		/// <summary>
		/// Shows every row that matches and hides every row that does not, and records the first
		/// and last matching indexes on the Table_KJUKYU window.
		/// </summary>
		private void buttonRefine_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(comboBox1.Text == string.Empty)
				{
					return;
				}

				SetRelations();

				Rows = MDI.D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");

				int ReturnIdx = -1;
				// The current cell is saved before the rows are hidden, because hiding the row
				// that holds it can leave CurrentCell null.
				int CurrentRowIdx = MDI.dataGridView1.CurrentCell.RowIndex;
				int CurrentColumnIdx = MDI.dataGridView1.CurrentCell.ColumnIndex;

				for(int i = 0;i < Rows.Length;i++)
				{
					if(Serch(i) == true)
					{
						MDI.dataGridView1.Rows[i].Visible = true;

						if(ReturnIdx == -1)
						{
							ReturnIdx = i;
							(MDI as Table_KJUKYU).FirstIndex = i;
						}

						(MDI as Table_KJUKYU).LastIndex = i;
					}
					else
					{
						MDI.dataGridView1.Rows[i].Visible = false;
					}
				}

				// With at least one match, the refine state is turned on and the first match is
				// selected. With none, the refine state is turned off, the saved row is selected
				// again and HOTEI062 is shown.
				if(ReturnIdx != -1)
				{
					(MDI as Table_KJUKYU).EnabledButtonRefine(true);

					if(MDI.dataGridView1.CurrentCell == null)
					{
						MDI.dataGridView1.CurrentCell = MDI.dataGridView1[CurrentColumnIdx, ReturnIdx];
					}

					MDI.SelectReDraw((int)Rows[ReturnIdx]["VIEWIDX"]);

					Activate();
				}
				else
				{
					(MDI as Table_KJUKYU).EnabledButtonRefine(false);

					if(MDI.dataGridView1.CurrentCell == null)
					{
						MDI.dataGridView1.CurrentCell = MDI.dataGridView1[CurrentColumnIdx, CurrentRowIdx];
					}

					MDI.SelectReDraw((int)Rows[CurrentRowIdx]["VIEWIDX"]);

					MDI.D.MessageManKobetu.MessageShow("HOTEI062");
				}
			}
			catch(Exception exception)
			{
				HoteiUtility.DebugMessageShow(exception.ToString());
			}

			MDI.D.T.Relations.Clear();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Saves the position, selected field and search text on the main form so the next dialog
		/// opens the same way. Any failure, such as a parent that is not a FormMain, is ignored.
		/// </summary>
		private void FormRecipientSerch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				FormMain f1 = MDI.MdiParentForm as FormMain;

				f1.RecipientSerchLocation = new System.Drawing.Point(DesktopLocation.X, this.DesktopLocation.Y);
				f1.RecipientSerchItem		= comboBox1.SelectedIndex;
				f1.RecipientSerchJyoken		= dialogTextBox1.Text;
			}
			catch
			{}
		}

		private void FormRecipientSerch_Load(object sender, System.EventArgs e)
		{
			try
			{
				FormMain f1 = MDI.MdiParentForm as FormMain;

				// On first use the dialog goes to the bottom-right corner of the MDI parent,
				// clamped at 0. For example, a parent at X=100 with width 800 and a dialog width
				// of 527 gives left=373.
				if(f1.IsFirstRecipientSerch == true)
				{
					this.StartPosition = FormStartPosition.Manual;
					Form f2 = MDI.MdiParent;
					int left = f2.DesktopLocation.X + f2.Width - this.Width;
					int top  = f2.DesktopLocation.Y + f2.Height - this.Height;
					this.DesktopLocation = new System.Drawing.Point(left > 0 ? left : 0, top > 0 ? top : 0);
					f1.IsFirstRecipientSerch = false;
				}
				else
				{
					this.DesktopLocation = new System.Drawing.Point(f1.RecipientSerchLocation.X, f1.RecipientSerchLocation.Y);
				}
				(this as Form).FormLocationAdjust();

				// The index is set before the text, so SelectedIndexChanged runs first and the
				// saved text is applied afterward.
				comboBox1.SelectedIndex = f1.RecipientSerchItem;
				dialogTextBox1.Text = f1.RecipientSerchJyoken;
			}
			catch
			{}
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.Default);
			this.dialogTextBox1 = new Hand.Fendevio.Hotei30.DialogTextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonPrev = new Infragistics.Win.Misc.UltraButton();
			this.buttonRefine = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.ultraGroupBox7.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.panel3);
			this.ultraGroupBox1.Controls.Add(this.panel2);
			this.ultraGroupBox1.Controls.Add(this.panel1);
			this.ultraGroupBox1.Size = new System.Drawing.Size(511, 149);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonCancel.Location = new System.Drawing.Point(394, 12);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "閉じる(&C)";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonOK.Location = new System.Drawing.Point(283, 12);
			this.buttonOK.Text = "次へ検索(&Z)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.TabIndex = 4;
			ultraToolTipInfo1.ToolTipText = "ヘルプを表示します";
			ultraToolTipInfo1.ToolTipTitle = "ヘルプ";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo1);
			// 
			// titleLabel
			// 
			this.titleLabel.Size = new System.Drawing.Size(511, 38);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "受給者検索";
			this.titleLabel.Visible = false;
			// 
			// ultraGroupBox7
			// 
			this.ultraGroupBox7.Controls.Add(this.buttonPrev);
			this.ultraGroupBox7.Controls.Add(this.buttonRefine);
			this.ultraGroupBox7.Location = new System.Drawing.Point(0, 187);
			this.ultraGroupBox7.Size = new System.Drawing.Size(511, 50);
			this.ultraGroupBox7.TabIndex = 1;
			this.ultraGroupBox7.Controls.SetChildIndex(this.buttonHelp, 0);
			this.ultraGroupBox7.Controls.SetChildIndex(this.buttonRefine, 0);
			this.ultraGroupBox7.Controls.SetChildIndex(this.buttonPrev, 0);
			this.ultraGroupBox7.Controls.SetChildIndex(this.buttonOK, 0);
			this.ultraGroupBox7.Controls.SetChildIndex(this.buttonCancel, 0);
			// 
			// dialogTextBox1
			// 
			this.dialogTextBox1.InputSize = 28;
			this.dialogTextBox1.IsNum = false;
			this.dialogTextBox1.Location = new System.Drawing.Point(169, 12);
			this.dialogTextBox1.Name = "dialogTextBox1";
			this.dialogTextBox1.Size = new System.Drawing.Size(237, 27);
			this.dialogTextBox1.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.Controls.Add(this.dialogTextBox1);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(1, 126);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(509, 22);
			this.panel3.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(80, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "検索条件";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(30, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(321, 60);
			this.label1.TabIndex = 0;
			this.label1.Text = "受給者を検索します。\r\n検索項目を設定して、検索条件を入力してください。\r\n※検索条件は対象となる検索項目につ" +
				"いてのみ入力可";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(80, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "検索項目";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.comboBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(1, 77);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(509, 49);
			this.panel2.TabIndex = 1;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            "受給者No.",
            "郵便番号",
            "住所",
			"フリガナ",
			"氏名",
			"支払調書提出する",
			"受給者区分(個人)",
			"受給者区分(法人)",
			"１号該当",
			"２号該当",
			"３号該当",
			"４号該当",
			"５号該当",
			"６号該当",
			"７号該当",
			"８号該当",
			"未払報酬あり"});
			this.comboBox1.Location = new System.Drawing.Point(169, 12);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(169, 28);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(1, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(509, 77);
			this.panel1.TabIndex = 0;
			// 
			// buttonPrev
			// 
			this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrev.Location = new System.Drawing.Point(172, 12);
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.Size = new System.Drawing.Size(105, 30);
			this.buttonPrev.TabIndex = 1;
			this.buttonPrev.Text = "前へ検索(&K)";
			this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
			// 
			// buttonRefine
			// 
			this.buttonRefine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRefine.Location = new System.Drawing.Point(61, 12);
			this.buttonRefine.Name = "buttonRefine";
			this.buttonRefine.Size = new System.Drawing.Size(105, 30);
			this.buttonRefine.TabIndex = 2;
			this.buttonRefine.Text = "絞込表示(&R)";
			this.buttonRefine.Click += new System.EventHandler(this.buttonRefine_Click);
			// 
			// FormRecipientSerch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(511, 237);
			this.MaximumSize = new System.Drawing.Size(527, 275);
			this.MinimumSize = new System.Drawing.Size(527, 275);
			this.Name = "FormRecipientSerch";
			this.Text = "受給者(報酬料金等)の検索";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRecipientSerch_FormClosing);
			this.Load += new System.EventHandler(this.FormRecipientSerch_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
			this.ultraGroupBox7.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
