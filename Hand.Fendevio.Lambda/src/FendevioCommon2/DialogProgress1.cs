using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 進捗ダイアログ
	/// 表示されると Worker を画面のスレッドで実行する（文字の描画は複数のスレッドから同時に使えないため）。
	/// Worker は進捗を設定し、DialogResult を設定して閉じる。進捗を設定するたびに画面のイベントを処理する
	/// </summary>
	public class DialogProgress1 : Form
	{
		#region メンバ変数の定義

		/// <summary>
		/// ファイル名
		/// </summary>
		private Label _labelFileName;

		/// <summary>
		/// コピーサイズ
		/// </summary>
		private Label _labelCopySize;

		/// <summary>
		/// 進捗バー
		/// </summary>
		private ProgressBar _progressBar;

		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private Button _buttonCancel;

		/// <summary>
		/// 閉じたか否か（閉じた後の Worker からの操作は無視する）
		/// </summary>
		private volatile bool _isClosed;

		/// <summary>
		/// キャンセルボタンで閉じたか否か（その後の Worker からのメッセージは表示しない）
		/// </summary>
		private volatile bool _isCanceled;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DialogProgress1()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(420, 130);

			this._labelFileName = new Label();
			this._labelFileName.Location = new Point(12, 9);
			this._labelFileName.Size = new Size(396, 36);

			this._labelCopySize = new Label();
			this._labelCopySize.Location = new Point(12, 48);
			this._labelCopySize.Size = new Size(396, 18);

			this._progressBar = new ProgressBar();
			this._progressBar.Location = new Point(12, 70);
			this._progressBar.Size = new Size(396, 18);
			this._progressBar.Minimum = 0;
			this._progressBar.Maximum = 100;

			this._buttonCancel = new Button();
			this._buttonCancel.Text = "キャンセル";
			this._buttonCancel.Location = new Point(320, 96);
			this._buttonCancel.Size = new Size(88, 26);
			this._buttonCancel.Click += (sender, e) =>
			{
				this._isCanceled = true;
				this.DialogResult = DialogResult.Cancel;
			};

			this.Controls.Add(this._labelFileName);
			this.Controls.Add(this._labelCopySize);
			this.Controls.Add(this._progressBar);
			this.Controls.Add(this._buttonCancel);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 表示されたときに実行する処理
		/// </summary>
		public ParameterizedThreadStart Worker { get; set; }

		/// <summary>
		/// ダイアログの結果（Worker から設定すると閉じる）
		/// </summary>
		public new DialogResult DialogResult
		{
			get { return base.DialogResult; }
			set { this.IfOpen(() => base.DialogResult = value); }
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// ファイル名を表示する
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		public void SetFileName(string fileName)
		{
			this.IfOpen(() => this._labelFileName.Text = fileName);
		}

		/// <summary>
		/// コピーサイズを表示する
		/// </summary>
		/// <param name="copySize">コピーサイズ</param>
		public void SetCopySize(string copySize)
		{
			this.IfOpen(() => this._labelCopySize.Text = copySize);
		}

		/// <summary>
		/// キャンセルボタンの表示を切り替える
		/// </summary>
		/// <param name="visible">表示するか否か</param>
		public void SetCancelButtonVisible(bool visible)
		{
			this.IfOpen(() => this._buttonCancel.Visible = visible);
		}

		/// <summary>
		/// 進捗（0～100）を表示し、変わったら画面のイベント（描画、キャンセルボタン）を処理する。
		/// 閉じた後（キャンセルされた後）は OperationCanceledException で Worker を止める
		/// </summary>
		/// <param name="position">進捗</param>
		public void SetPosition(int position)
		{
			this.IfOpen(() =>
			{
				int value = Math.Max(0, Math.Min(100, position));
				if (this._progressBar.Value != value)
				{
					this._progressBar.Value = value;
					Application.DoEvents();
				}
			});
			if (this._isClosed)
			{
				throw new OperationCanceledException();
			}
		}

		/// <summary>
		/// ダイアログを閉じる
		/// </summary>
		public new void Close()
		{
			this.IfOpen(() => base.Close());
		}

		/// <summary>
		/// メッセージを表示する（DialogResult を設定して閉じた後も表示する）
		/// </summary>
		/// <param name="messageManager">メッセージ管理</param>
		/// <param name="id">メッセージID</param>
		/// <param name="args">メッセージの引数</param>
		/// <returns>押されたボタンのID（キャンセルボタンで閉じた後は空文字）</returns>
		public string MessageShow(MessageManager messageManager, string id, params string[] args)
		{
			if (this._isCanceled)
			{
				return "";
			}
			if (this._isClosed && !this.IsDisposed)
			{
				// 閉じても Worker が戻るまで残る画面を、メッセージの後ろに見せない
				this.Hide();
			}
			return messageManager.MessageShow(id, args);
		}

		#endregion

		#region イベント

		/// <summary>
		/// 表示されたら Worker を実行する（モーダルになり、ほかの画面が使えなくなってから）
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (this.Worker != null)
			{
				this.BeginInvoke((MethodInvoker)this.RunWorker);
			}
		}

		/// <summary>
		/// 閉じたら Worker からの操作を無視する
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			this._isClosed = true;
			base.OnFormClosed(e);
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 描画してから Worker を実行する（キャンセルで止まったら何もしない）
		/// </summary>
		private void RunWorker()
		{
			Application.DoEvents();
			try
			{
				this.Worker(null);
			}
			catch (OperationCanceledException)
			{
			}
		}

		/// <summary>
		/// 閉じる前なら実行する（閉じた後は何もしない）
		/// </summary>
		private void IfOpen(Action action)
		{
			if (this._isClosed || this.IsDisposed)
			{
				return;
			}
			action();
		}

		#endregion
	}
}
