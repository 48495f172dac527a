/*
 * Shows an about box whose single label holds the product title, version numbers and license
 * state. The static version properties read assembly metadata. OnLoad builds the text when the
 * form is shown, so DM and LicenseDataManager must be set before showing it; either may be left
 * null.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// バージョン情報のダイアログ（製品名、バージョン、ライセンスの状態）
	/// </summary>
	public class FormVersionInfo : FormDialogBase
	{
		#region コントロール

		private Label labelInfo;
		private Button buttonOK;

		#endregion

		#region プロパティ

		/// <summary>データマネージャ</summary>
		public DataManager DM { get; set; }
		/// <summary>ライセンス情報</summary>
		public LicenseDataManager LicenseDataManager { get; set; }

		/// <summary>プログラムのバージョン</summary>
		public static string ProgramVersion
		{
			get
			{
				Assembly entry = Assembly.GetEntryAssembly();
				// Returns an empty string when GetEntryAssembly returns null, instead of failing
				// on entry.GetName().
				return entry != null ? entry.GetName().Version.ToString() : "";
			}
		}

		/// <summary>Lambda のバージョン</summary>
		public static string LambdaDLLVersion
		{
			get { return typeof(FormVersionInfo).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>印刷のバージョン（Lambda に含まれる）</summary>
		public static string PrintDLLVersion
		{
			// This property and the two below return the version of the assembly that contains
			// FormVersionInfo, so they always equal LambdaDLLVersion.
			get { return LambdaDLLVersion; }
		}

		/// <summary>電子申告マスターのバージョン（Lambda に含まれる）</summary>
		public static string DenshiMasterDLLVersion
		{
			get { return LambdaDLLVersion; }
		}

		/// <summary>共通ライブラリのバージョン（Lambda に含まれる）</summary>
		public static string MahoujinCommonDLLVersion
		{
			get { return LambdaDLLVersion; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormVersionInfo()
		{
			this.labelInfo = new Label();
			this.buttonOK = new Button();
			this.labelInfo.Location = new Point(16, 16);
			this.labelInfo.Size = new Size(400, 110);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(326, 134);
			this.buttonOK.Size = new Size(90, 26);
			this.buttonOK.Text = "OK";
			this.AcceptButton = this.buttonOK;
			// Because OK is also the CancelButton, Esc closes the box with DialogResult.OK.
			this.CancelButton = this.buttonOK;
			this.ClientSize = new Size(432, 172);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.buttonOK);
			this.Name = "FormVersionInfo";
			this.Text = "バージョン情報";
		}

		#endregion

		#region 表示

		/// <summary>
		/// 表示時：製品、バージョン、ライセンスの状態を表示する
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// 製品名はメインフォームのタイトル（体験版の表示を含む）
			string text = (Application.OpenForms.Count > 0 ? Application.OpenForms[0].Text : Application.ProductName) + Environment.NewLine;
			// The version line appears only when DM is set. It shows DM's version followed by the
			// entry assembly version in full-width parentheses.
			if (this.DM != null)
			{
				text += "バージョン " + this.DM.Version + "（" + ProgramVersion + "）" + Environment.NewLine;
			}
			text += "Lambda " + LambdaDLLVersion + Environment.NewLine + Environment.NewLine;
			// A null LicenseDataManager counts as unlicensed, and its message part is then left
			// empty.
			if (this.LicenseDataManager != null && this.LicenseDataManager.IsLicensed)
			{
				text += "ライセンス：認証済み";
			}
			else
			{
				text += "ライセンス：未認証（体験版）" + Environment.NewLine
					+ (this.LicenseDataManager != null ? this.LicenseDataManager.Message : "");
			}
			this.labelInfo.Text = text;
		}

		#endregion
	}
}
