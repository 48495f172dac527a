/*
 * A dialog that lets the user pick which items of a form to print, one checkbox per StringItems
 * entry. On load it copies the RangeItems array into the checks, and OK copies the checks back
 * into the same array by index. Cancel leaves the array unchanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 印刷範囲の選択ダイアログ
	/// StringItems の１行ごとにチェックを付け、OK で RangeItems（同じ添字）に戻す。
	/// </summary>
	public class HandPrintRangeDialog : FormDialogBase
	{
		#region フィールド
		private string _id = string.Empty;
		/// <summary>
		/// Starts empty, so with no array assigned nothing is checked on load and nothing is
		/// written on OK.
		/// </summary>
		private bool[] _rangeItems = new bool[0];

		/// <summary>表題</summary>
		protected UltraLabel labelTitle;
		/// <summary>説明</summary>
		protected UltraLabel labelLetter;
		/// <summary>全選択／選択解除</summary>
		protected UltraButton buttonChecked;
		/// <summary>説明と全選択の欄</summary>
		protected Panel panel2;
		/// <summary>選択肢</summary>
		protected CheckedListBox listBoxNames;
		/// <summary>OK・キャンセルの欄</summary>
		protected UltraGroupBox ultraGroupBox7;
		/// <summary>OK</summary>
		protected UltraButton buttonOK;
		/// <summary>キャンセル</summary>
		protected UltraButton buttonCancel;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HandPrintRangeDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region プロパティ
		/// <summary>帳票 ID</summary>
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>表題</summary>
		public string Title
		{
			set { labelTitle.Text = value; }
		}

		/// <summary>説明</summary>
		public string Letter
		{
			set { labelLetter.Text = value; }
		}

		/// <summary>
		/// 選択（StringItems と同じ順）。OK でこの配列に書き戻す
		/// </summary>
		public bool[] RangeItems
		{
			get { return _rangeItems; }
			// The caller's array itself is kept, so OK's changes show up in the caller's reference
			// without reading it back.
			set { _rangeItems = value; }
		}

		/// <summary>
		/// 選択肢の文字（渡した一覧は写して持つ）
		/// </summary>
		public ArrayList StringItems
		{
			set
			{
				// Replaces all choices. A null item shows as an empty string so that indexes stay
				// aligned with RangeItems.
				listBoxNames.Items.Clear();
				foreach (object o in value)
				{
					listBoxNames.Items.Add(o == null ? string.Empty : o.ToString());
				}
			}
		}
		#endregion

		#region イベント
		private void HandPrintRangeDialog_Load(object sender, EventArgs e)
		{
			bool any = false;
			// Only indexes present in both the list and the array are applied. If any item is
			// checked, the button offers to clear the selection.
			for (int i = 0; i < listBoxNames.Items.Count && i < _rangeItems.Length; i++)
			{
				listBoxNames.SetItemChecked(i, _rangeItems[i]);
				any |= _rangeItems[i];
			}
			if (listBoxNames.Visible)
			{
				buttonChecked.Enabled = listBoxNames.Items.Count >= 1;
				buttonChecked.Text = any ? "選択解除" : "全選択";
			}
		}

		/// <summary>
		/// 全選択／選択解除（ボタンの文字が今の状態を表す）
		/// </summary>
		protected virtual void buttonChecked_Click(object sender, EventArgs e)
		{
			// The button text holds the state: "全選択" checks every item, and any other text
			// unchecks every item.
			bool check = buttonChecked.Text == "全選択";
			for (int i = 0; i < listBoxNames.Items.Count; i++)
			{
				listBoxNames.SetItemChecked(i, check);
			}
			buttonChecked.Text = check ? "選択解除" : "全選択";
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Writes back only up to the shorter of the two lengths, so extra list items are never
			// saved.
			for (int i = 0; i < listBoxNames.Items.Count && i < _rangeItems.Length; i++)
			{
				_rangeItems[i] = listBoxNames.GetItemChecked(i);
			}
		}
		#endregion

		#region デザイナ
		private void InitializeComponent()
		{
			this.labelTitle = new UltraLabel();
			this.labelLetter = new UltraLabel();
			this.buttonChecked = new UltraButton();
			this.panel2 = new Panel();
			this.listBoxNames = new CheckedListBox();
			this.ultraGroupBox7 = new UltraGroupBox();
			this.buttonOK = new UltraButton();
			this.buttonCancel = new UltraButton();
			((ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = DockStyle.Top;
			this.labelTitle.Size = new Size(384, 38);
			this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
			this.labelTitle.BackColor = Color.Navy;
			this.labelTitle.ForeColor = Color.White;
			// 
			// panel2
			// 
			this.labelLetter.Location = new Point(5, 5);
			this.labelLetter.Size = new Size(270, 30);
			this.labelLetter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.buttonChecked.Location = new Point(280, 5);
			this.buttonChecked.Size = new Size(100, 30);
			this.buttonChecked.Text = "全選択";
			this.buttonChecked.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonChecked.Click += new EventHandler(this.buttonChecked_Click);
			this.panel2.Size = new Size(384, 40);
			this.panel2.Controls.Add(this.labelLetter);
			this.panel2.Controls.Add(this.buttonChecked);
			this.panel2.Dock = DockStyle.Top;
			// 
			// listBoxNames
			// 
			this.listBoxNames.CheckOnClick = true;
			this.listBoxNames.Dock = DockStyle.Fill;
			this.listBoxNames.IntegralHeight = false;
			// 
			// ultraGroupBox7
			// 
			this.buttonOK.Text = "&OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonOK.Location = new Point(155, 10);
			this.buttonOK.Size = new Size(105, 30);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonCancel.Location = new Point(270, 10);
			this.buttonCancel.Size = new Size(105, 30);
			this.ultraGroupBox7.Size = new Size(384, 50);
			this.ultraGroupBox7.Controls.Add(this.buttonOK);
			this.ultraGroupBox7.Controls.Add(this.buttonCancel);
			this.ultraGroupBox7.Dock = DockStyle.Bottom;
			// 
			// HandPrintRangeDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 431);
			this.Controls.Add(this.listBoxNames);
			this.Controls.Add(this.ultraGroupBox7);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.labelTitle);
			this.Text = "印刷範囲の選択";
			this.Load += new EventHandler(this.HandPrintRangeDialog_Load);
			((ISupportInitialize)(this.ultraGroupBox7)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
