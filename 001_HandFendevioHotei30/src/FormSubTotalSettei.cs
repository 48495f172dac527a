using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 小計設定ダイアログ（支払毎入力の一覧を印刷するときの小計の取り方）
	/// </summary>
	public class FormSubTotalSettei : FormDialogBaseHotei
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		public FormSubTotalSettei(DataManager dataManager_)
		{
			InitializeComponent();
		}

		/// <summary>
		/// 表示前の設定
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Text = "小計設定";
			// 
			// FormSubTotalSettei
			// 
			this.Name = "FormSubTotalSettei";
			this.Text = "小計設定";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
