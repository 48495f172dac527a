/*
 * Sets common dialog window options (sizable, no maximize or minimize, not in the taskbar, centred
 * on the parent). Owns a tooltip manager through a component container that is disposed with the
 * form, and calls BeforeLoadFormSetting just before the Load event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolTip;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ダイアログの基底クラス
	/// </summary>
	public class FormDialogBase : Form
	{
		#region コントロール

		private IContainer components;
		/// <summary>ツールチップ</summary>
		protected UltraToolTipManager ultraToolTipManagerBase;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormDialogBase()
		{
			this.components = new Container();
			this.ultraToolTipManagerBase = new UltraToolTipManager(this.components);
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		#endregion

		#region 表示

		/// <summary>
		/// 表示前に大きさなどを設定してから Load を起こす
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// This runs before base.OnLoad, so Load handlers already see the size and layout the
			// derived class sets.
			BeforeLoadFormSetting();
			base.OnLoad(e);
		}

		/// <summary>
		/// 表示前の設定（派生クラスは大きさと配置を設定する）
		/// </summary>
		protected virtual void BeforeLoadFormSetting()
		{
		}

		#endregion

		#region 破棄

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The tooltip manager was created with this container, so disposing the container
				// disposes it as well.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
