/*
 * Shows modal message dialogs built from per-ID settings and returns the ID of the button the user
 * pressed. Every MessageShow overload goes through Show, which finds the MessageSetting by ID,
 * fills <0>, <1>… in its texts, settles which buttons appear, and passes the result to the private
 * MessageForm. SimpleMessageShow skips the lookup and builds a one-button setting directly.
 * MessageForm lays out the icon, text, optional detail, buttons and code, and records the pressed
 * button's ID for ShowMessage to return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// メッセージ管理クラス
	/// メッセージIDごとの設定（MessageSettings）とボタン定義（MessageButtons）からダイアログを表示し、
	/// 押されたボタンのIDを返す
	/// </summary>
	public class MessageManager : Component
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MessageManager()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="container">コンテナ</param>
		public MessageManager(IContainer container)
		{
			// Container.Dispose disposes its components, so this manager is disposed along with
			// the owning container.
			container.Add(this);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// メッセージ設定の一覧
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<MessageSetting> MessageSettings { get; } = new List<MessageSetting>();

		/// <summary>
		/// ボタン定義の一覧
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<MessageButton> MessageButtons { get; } = new List<MessageButton>();

		/// <summary>
		/// 詳細メッセージを表示するか否か
		/// </summary>
		public bool IsDetailMessageDisp { get; set; }

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// メッセージを表示する
		/// </summary>
		/// <param name="id">メッセージID</param>
		/// <returns>押されたボタンのID（閉じられたときは空文字）</returns>
		public string MessageShow(string id)
		{
			// An empty argument array leaves any <n> markers in the texts as they are.
			return this.Show(id, null, new string[0]);
		}

		/// <summary>
		/// メッセージを表示する
		/// </summary>
		/// <param name="id">メッセージID</param>
		/// <param name="args">&lt;0&gt;, &lt;1&gt;… に埋め込む文字列</param>
		/// <returns>押されたボタンのID（閉じられたときは空文字）</returns>
		public string MessageShow(string id, params string[] args)
		{
			return this.Show(id, null, args);
		}

		/// <summary>
		/// オーナーを指定してメッセージを表示する
		/// </summary>
		/// <param name="id">メッセージID</param>
		/// <param name="owner">オーナーウィンドウ</param>
		/// <returns>押されたボタンのID（閉じられたときは空文字）</returns>
		public string MessageShow(string id, IWin32Window owner)
		{
			return this.Show(id, owner, new string[0]);
		}

		/// <summary>
		/// 設定を使わずにメッセージを表示する（ボタンはOKのみ、アイコンはエラー）
		/// </summary>
		/// <param name="title">タイトル</param>
		/// <param name="main">メインメッセージ</param>
		/// <param name="detail">詳細メッセージ</param>
		/// <param name="code">メッセージコード</param>
		/// <returns>押されたボタンのID</returns>
		public static string SimpleMessageShow(string title, string main, string detail, string code)
		{
			return SimpleMessageShow(title, main, detail, code, MessageIconType.Error);
		}

		/// <summary>
		/// 設定を使わずにメッセージを表示する（ボタンはOKのみ）
		/// </summary>
		/// <param name="title">タイトル</param>
		/// <param name="main">メインメッセージ</param>
		/// <param name="detail">詳細メッセージ</param>
		/// <param name="code">メッセージコード</param>
		/// <param name="icon">アイコン</param>
		/// <returns>押されたボタンのID</returns>
		public static string SimpleMessageShow(string title, string main, string detail, string code, MessageIconType icon)
		{
			MessageSetting setting = new MessageSetting();
			setting.Title = title;
			setting.MessageMain = main;
			setting.MessageDetail = detail;
			setting.IconType = icon;
			setting.Button.Add("OK");
			// Accept and Cancel both name the single OK button, so Enter and Esc both return "OK";
			// only closing the window from the title bar returns an empty string.
			setting.AcceptButton = "OK";
			setting.CancelButton = "OK";

			// With an empty button-definition list, the button shows its ID "OK" as its text; the
			// detail area is always allowed here.
			using (MessageForm form = new MessageForm(setting, new List<MessageButton>(), code, true))
			{
				return form.ShowMessage(null);
			}
		}

		/// <summary>
		/// &lt;0&gt;, &lt;1&gt;… を引数で置き換える
		/// </summary>
		/// <param name="text">元の文字列</param>
		/// <param name="args">引数</param>
		/// <returns>置き換えた文字列</returns>
		private static string ReplaceArgs(string text, string[] args)
		{
			// A null text becomes empty; null args leave the text unchanged.
			if (text == null || args == null)
			{
				return text ?? "";
			}
			for (int i = 0; i < args.Length; i++)
			{
				// Markers are replaced in index order, so "<0> of <1>" with {"A","B"} becomes "A
				// of B"; a null argument becomes empty, and an argument that contains a later
				// marker such as "<1>" is replaced again by that later argument.
				text = text.Replace("<" + i.ToString() + ">", args[i] ?? "");
			}
			return text;
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// メッセージIDの設定で、引数を埋め込んでダイアログを表示する
		/// </summary>
		private string Show(string id, IWin32Window owner, string[] args)
		{
			// Only the first setting with a matching ID is used.
			MessageSetting setting = this.MessageSettings.Find(s => s.ID == id);
			if (setting == null)
			{
				// 設定の無いIDは、IDと引数をそのまま表示する
				return SimpleMessageShow(id, string.Join(Environment.NewLine, args ?? new string[0]), "", id, MessageIconType.Information);
			}

			// The filled-in texts go into a new setting, so the stored one keeps its markers for
			// the next call.
			MessageSetting shown = new MessageSetting();
			shown.ID = setting.ID;
			shown.Title = ReplaceArgs(setting.Title, args);
			shown.MessageMain = ReplaceArgs(setting.MessageMain, args);
			shown.MessageDetail = ReplaceArgs(setting.MessageDetail, args);
			shown.IconType = setting.IconType;
			// This shares the stored Button list; the fallback below assigns a new list instead of
			// adding to it, so the stored setting is not changed.
			shown.Button = setting.Button;
			if (shown.Button == null || shown.Button.Count == 0)
			{
				// ボタンの指定が無いときは、Enter と Esc のボタンを表示する
				shown.Button = new List<string>();
				if (!string.IsNullOrEmpty(setting.AcceptButton))
				{
					shown.Button.Add(setting.AcceptButton);
				}
				if (!string.IsNullOrEmpty(setting.CancelButton) && setting.CancelButton != setting.AcceptButton)
				{
					shown.Button.Add(setting.CancelButton);
				}
				// Example: Accept "YES" and Cancel "NO" give two buttons, and equal names give
				// one. With neither set, the dialog gets an "OK" button that answers neither Enter
				// nor Esc, because AcceptButton and CancelButton stay empty.
				if (shown.Button.Count == 0)
				{
					shown.Button.Add("OK");
				}
			}
			shown.AcceptButton = setting.AcceptButton;
			shown.CancelButton = setting.CancelButton;

			// The code shown beside the buttons is the setting's ID.
			using (MessageForm form = new MessageForm(shown, this.MessageButtons, setting.ID, this.IsDetailMessageDisp))
			{
				return form.ShowMessage(owner);
			}
		}

		#endregion

		#region メッセージダイアログ

		/// <summary>
		/// メッセージダイアログ
		/// </summary>
		private class MessageForm : Form
		{
			/// <summary>
			/// 押されたボタンのID
			/// </summary>
			private string _result = "";

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="setting">表示する設定（引数は埋め込み済み）</param>
			/// <param name="buttons">ボタン定義</param>
			/// <param name="code">メッセージコード</param>
			/// <param name="isDetailDisp">詳細メッセージを表示するか否か</param>
			public MessageForm(MessageSetting setting, List<MessageButton> buttons, string code, bool isDetailDisp)
			{
				this.Text = setting.Title;
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.CenterParent;
				// AutoSize with GrowAndShrink fits the dialog to its table, so the dialog's size
				// follows the length of the message.
				this.AutoSize = true;
				this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				this.Padding = new Padding(12);

				TableLayoutPanel table = new TableLayoutPanel();
				table.AutoSize = true;
				// Layout: column 0 holds the icon in row 0 and the code in row 2; column 1 holds
				// the main text in row 0, the optional detail in row 1 and the buttons in row 2.
				table.ColumnCount = 2;
				table.Dock = DockStyle.Fill;

				PictureBox icon = new PictureBox();
				icon.Image = GetIcon(setting.IconType).ToBitmap();
				icon.Size = new Size(32, 32);
				icon.Margin = new Padding(0, 0, 12, 0);
				table.Controls.Add(icon, 0, 0);

				Label main = new Label();
				main.AutoSize = true;
				// A width limit of 480 with height 0 (no height limit) makes the label wrap long
				// text instead of widening the dialog.
				main.MaximumSize = new Size(480, 0);
				main.Text = setting.MessageMain;
				table.Controls.Add(main, 1, 0);

				if (isDetailDisp && !string.IsNullOrEmpty(setting.MessageDetail))
				{
					TextBox detail = new TextBox();
					detail.Multiline = true;
					detail.ReadOnly = true;
					detail.ScrollBars = ScrollBars.Vertical;
					detail.Size = new Size(480, 140);
					// Converting to \n first keeps existing \r\n pairs from doubling: "a\r\nb\nc"
					// becomes "a\nb\nc", and then every break becomes Environment.NewLine.
					detail.Text = setting.MessageDetail.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
					table.Controls.Add(detail, 1, 1);
				}

				FlowLayoutPanel panel = new FlowLayoutPanel();
				panel.AutoSize = true;
				panel.FlowDirection = FlowDirection.LeftToRight;
				panel.Anchor = AnchorStyles.Right;
				panel.Margin = new Padding(0, 12, 0, 0);
				ToolTip toolTip = new ToolTip();
				foreach (string id in setting.Button)
				{
					// A button ID with no definition shows the ID itself as its text and gets no
					// tooltip.
					MessageButton define = buttons.Find(b => b.ID == id);
					Button button = new Button();
					button.AutoSize = true;
					button.MinimumSize = new Size(88, 26);
					button.Name = id;
					button.Text = define != null ? define.Text : id;
					if (define != null && !string.IsNullOrEmpty(define.Tooltip))
					{
						toolTip.SetToolTip(button, define.Tooltip);
					}
					string buttonId = id;
					// Any button click records that button's ID and ends the modal dialog with OK;
					// closing from the title bar leaves _result empty.
					button.Click += (sender, e) =>
					{
						this._result = buttonId;
						this.DialogResult = DialogResult.OK;
					};
					panel.Controls.Add(button);
					// Enter presses the button named by AcceptButton and Esc the one named by
					// CancelButton; if an ID appears twice, the later button takes the role.
					if (id == setting.AcceptButton)
					{
						this.AcceptButton = button;
					}
					if (id == setting.CancelButton)
					{
						this.CancelButton = button;
					}
				}
				table.Controls.Add(panel, 1, 2);

				if (!string.IsNullOrEmpty(code))
				{
					Label codeLabel = new Label();
					codeLabel.AutoSize = true;
					codeLabel.ForeColor = SystemColors.GrayText;
					codeLabel.Text = code;
					codeLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
					table.Controls.Add(codeLabel, 0, 2);
				}

				this.Controls.Add(table);
			}

			/// <summary>
			/// モーダル表示して押されたボタンのIDを返す
			/// </summary>
			/// <param name="owner">オーナーウィンドウ</param>
			/// <returns>押されたボタンのID（閉じられたときは空文字）</returns>
			public string ShowMessage(IWin32Window owner)
			{
				if (owner != null)
				{
					this.ShowDialog(owner);
				}
				else
				{
					this.ShowDialog();
				}
				// This is read after ShowDialog returns, so it holds the last clicked ID or the
				// initial empty string.
				return this._result;
			}

			/// <summary>
			/// アイコンの種類からシステムアイコンを得る
			/// </summary>
			private static Icon GetIcon(MessageIconType type)
			{
				// Information and any value outside the enum fall to the default branch.
				switch (type)
				{
					case MessageIconType.Question:
						return SystemIcons.Question;
					case MessageIconType.Warning:
						return SystemIcons.Warning;
					case MessageIconType.Error:
						return SystemIcons.Error;
					default:
						return SystemIcons.Information;
				}
			}
		}

		#endregion
	}
}
