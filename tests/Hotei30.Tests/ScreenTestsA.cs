using System;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The screens of 基本情報, 月別集計, 総括表, 退職所得, 支払毎入力, 法定調書合計表 and 電子申告:
	/// opened from the main window as the menu tree opens them (MDIFormShow → FormMain.GetForm), with data present.
	/// </summary>
	[Collection("CalculateMain")]
	public class ScreenTestsA
	{
		/// <summary>Starts the main window as the trial version with new data, one employee, payee, retiree and payment.</summary>
		private static FormMain NewMain()
		{
			FormMainTests.ClickWhenShown("体験版で起動(&O)");
			FormMain main = new FormMain();
			main.Show();
			FormMainTests.ClickTool(main, "新規作成");
			DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
			D["X_NENBUN"].I = 30;
			D.CreateInitDBRows("KSYAIN1", 1);
			D.CreateInitDBRows("KSITYO1", 1);
			D.CreateInitDBRows("KJUKYU1", 1);
			D.CreateInitDBRows("TAISYK1", 1);
			D.CreateInitDBRows("GOTRAN1", 1);
			D.ForcedInvokeCalculate();
			return main;
		}

		/// <summary>Opens a screen as a menu-tree item does and returns it.</summary>
		private static FormMDIBase Open(FormMain main, string id_, string kubun_)
		{
			main.MDIFormShow(id_, kubun_, id_);
			Application.DoEvents();
			return (FormMDIBase)main.ActiveMdiChild;
		}

		/// <summary>Closes the main window without the save question.</summary>
		private static void Close(FormMain main)
		{
			((FormMDIBase)main.ActiveMdiChild ?? main.MdiChildren.OfType<FormMDIBase>().First()).D.Modified = false;
			main.Close();
		}

		/// <summary>The cell of a field on the screen (any row or row list on it).</summary>
		private static Cell CellOf(Form form_, string fno_)
		{
			return FormMainTests.All(form_).OfType<Rows>().Select(r => r.GetCell(fno_)).FirstOrDefault(c => c != null);
		}

		[Theory]
		[InlineData("KKIHON", "KIHON", typeof(Table_KKIHON), "KKIHON_T_1_1_7")]
		[InlineData("KZKIHO", "KIHON", typeof(Table_KZKIHO), "X_ZEIRISHINM")]
		[InlineData("KZDAIS", "KIHON", typeof(Table_KZDAIS), "KZDAIR_T_3_1_1")]
		[InlineData("MEMO00", "KIHON", typeof(Table_MEMO), "MEMO00_T_1_1_1")]
		[InlineData("DKIHON", "DENSHI", typeof(Table_DKIHON), "DKIHON_T_1_1_3")]
		public void Open_ShowsTheScreenWithItsFields(string id_, string kubun_, Type type_, string field_)
		{
			using (FormMain main = NewMain())
			{
				FormMDIBase form = Open(main, id_, kubun_);

				Assert.IsType(type_, form);
				Assert.Equal(id_ + "_" + kubun_, form.Name);
				Assert.NotNull(CellOf(form, field_));
				Close(main);
			}
		}
	}
}
