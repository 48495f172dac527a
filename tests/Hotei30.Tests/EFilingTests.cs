using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.SchemaCheck;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// E-filing: the eLTax mail rule behind the DKIHON mail status, which reports go into a submission,
	/// the batch check started from the main window with its error list leading to the field, and the
	/// KSITYO eLTax city code turning into its name.
	/// </summary>
	[Collection("CalculateMain")]
	public class EFilingTests
	{
		/// <summary>Closes the program, dropping the changed data without the save question.</summary>
		private static void CloseWithoutSaving(FormMain main)
		{
			Data(main).Modified = false;
			main.Close();
		}

		private static DataManager Data(FormMain main)
		{
			return ((UserControlDataList)FormMainTests.All(main).First(c => c is UserControlDataList)).DataManager;
		}

		[Fact]
		public void MailAddress_FollowsTheELTaxRuleAndSetsTheDKIHONMailStatus()
		{
			Assert.Equal("", SchemaUtility.CheckMailAddress_eLTAX("hotei.tanto-1_a@example.co.jp"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX("tanto@example"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX("tanto@@example.jp"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX("@example.jp"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX("tanto@example..jp"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX("たんとう@example.jp"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX("tan to@example.jp"));
			Assert.NotEqual("", SchemaUtility.CheckMailAddress_eLTAX(new string('a', 54) + "@example.jp"));
			Assert.Equal("", SchemaUtility.CheckMailAddress_eLTAX(new string('a', 53) + "@example.jp"));

			FormMain main = FormMainTests.StartWithNewData();
			try
			{
				DataManager D = Data(main);
				D["DKIHON_T_1_1_3"].S = "tanto@example.jp";
				Assert.Equal(2, D["DKIHON_T_1_1_5"].I);
				D["DKIHON_T_1_1_4"].S = "tanto@example.com";
				Assert.Equal(4, D["DKIHON_T_1_1_5"].I);
				D["DKIHON_T_1_1_4"].S = "tanto@example.jp";
				Assert.Equal(1, D["DKIHON_T_1_1_5"].I);
				D["DKIHON_T_1_1_3"].S = "tanto@example";
				D["DKIHON_T_1_1_4"].S = "tanto@example";
				Assert.Equal(3, D["DKIHON_T_1_1_5"].I);
			}
			finally
			{
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void TyohyoKobetuCheck_IncludesTaxAccountantProxyAndDividendTotalsOnlyWithTheirData()
		{
			FormMain main = FormMainTests.StartWithNewData();
			try
			{
				DataManager D = Data(main);
				MethodInfo check = typeof(FormMain).GetMethod("TyohyoKobetuCheck", BindingFlags.Instance | BindingFlags.NonPublic);
				System.Func<string, bool> included = id => (bool)check.Invoke(main, new object[] { id, "", new STargets() });

				Assert.True(included("KSYAIN"), "KSYAIN");
				Assert.False(included("MEMO00"), "MEMO00");
				Assert.False(included("KZKIHO"), "KZKIHO");
				Assert.False(included("KZDAIS"), "KZDAIS");
				Assert.False(included("GHAITO"), "GHAITO");

				D["KZKIHO_T_1_1_1"].S = "税理士　花子";
				D["KZDAIR_T_3_1_1"].S = "1";
				Assert.True(included("KZKIHO"), "KZKIHO");
				Assert.False(included("KZDAIS"), "KZDAIS");
				D["KZDAIR_T_5_2_1"].S = "1";
				Assert.True(included("KZDAIS"), "KZDAIS");

				// the total amount of the dividend total form, as its calculation leaves it
				D.InvokeEvent = false;
				D["GHAITO_T_2_3_6"].C = 1000;
				Assert.True(included("GHAITO"), "GHAITO");
				D["GHAITO_T_2_3_6"].C = 0;
				D.InvokeEvent = true;
				D["KKIHON_T_1_1_7"].I = 1;
				Assert.True(included("GHAITO"), "GHAITO");
			}
			finally
			{
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void BatchCheck_ListsAPlantedTooLongNameAndPickingItOpensItsField()
		{
			FormMain main = FormMainTests.StartWithNewData();
			try
			{
				DataManager D = Data(main);
				DB db = (DB)D.T;
				DB.KSYAIN1Row syain = db.KSYAIN1.NewKSYAIN1Row();
				syain.VIEWIDX = 1;
				syain.C1 = 1;
				syain.C11 = 7;
				syain.C14 = "寿限無寿限無五劫の擦り切れ海砂利水魚";
				db.KSYAIN1.AddKSYAIN1Row(syain);
				main.CloseMdiChild();

				FormMainTests.ClickTool(main, "スキーマチェック");

				UCSchemaError list = FormMainTests.All(main).OfType<UCSchemaError>().Single();
				Assert.True(list.Visible);
				ListView view = FormMainTests.All(list).OfType<ListView>().Single();
				ListViewItem item = view.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text.Contains("KSYAIN_D_1_C14"));
				Assert.Equal("社員情報", item.SubItems[0].Text);
				Assert.Equal("No.7 寿限無寿限無五劫の擦り切れ海砂利水魚 KSYAIN_D_1_C14", item.SubItems[1].Text);
				Assert.Contains("30", item.SubItems[2].Text);
				Assert.DoesNotContain(view.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text.Contains("KSYAIN_D_1_C12"));

				list.OpenError(item.Index);
				Application.DoEvents();
				FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;
				Assert.Equal("KSYAIN_KIHON", screen.Name);
				Assert.Equal("KSYAIN_D_1_C14", screen.GetActiveFldNo());
			}
			finally
			{
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void BatchCheck_NamesTheEmployeeOfAFailingWithholdingSlipItemAndOpensItThereAfterTheEmployeesAreReordered()
		{
			FormMain main = FormMainTests.StartWithNewData();
			try
			{
				DB db = (DB)Data(main).T;
				HoteiUtility.CreateNewData(Data(main), 2, "KSYAIN1");
				foreach (DB.KSYAIN1Row syain in db.KSYAIN1)
				{
					syain.C11 = syain.C1 + 10;
					syain.C14 = "社員" + syain.C1;
				}
				// the second employee: 甲欄(年調なし) and 住民税 普通徴収 (符号 F), so the 源泉徴収票's 摘要(年調) is
				// calculated as 年調未済　普通徴収：F, over its 17 characters
				((DB.KOBETU2Row)db.KOBETU2.Select("VIEWIDX = 2").Single()).C401 = 1;
				db.KSYAIN1[1].C23 = 1;
				db.KSYAIN1[1].C39 = "F";
				// 社員情報's 上へ移動 on the second employee: the lists built on KSYAIN1 show it first
				db.KSYAIN1[1].VIEWIDX = 3;
				db.KSYAIN1[0].VIEWIDX = 2;
				db.KSYAIN1[1].VIEWIDX = 1;
				main.CloseMdiChild();

				FormMainTests.ClickTool(main, "スキーマチェック");

				UCSchemaError list = FormMainTests.All(main).OfType<UCSchemaError>().Single();
				ListView view = FormMainTests.All(list).OfType<ListView>().Single();
				ListViewItem item = view.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text.Contains("KOBETU_D_6_C1125"));
				Assert.Equal("個別入力", item.SubItems[0].Text);
				Assert.Equal("社員No.12 社員2 KOBETU_D_6_C1125", item.SubItems[1].Text);

				list.OpenError(item.Index);
				Application.DoEvents();
				Table_KOBETU screen = (Table_KOBETU)main.ActiveMdiChild;
				Assert.Equal("社員2", screen.toolBarDataSelect31.comboBoxKobetu.Text);
				Assert.Equal("KOBETU_D_6_C1125", screen.GetActiveFldNo());
			}
			finally
			{
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void MunicipalityScreen_ListsMasterCitiesAndOfficesByNameAndKeepsTheirCodes()
		{
			FormMain main = FormMainTests.StartWithNewData();
			try
			{
				DB db = (DB)Data(main).T;
				DB.KSITYO1Row sityo = db.KSITYO1.NewKSITYO1Row();
				sityo.VIEWIDX = 1;
				sityo.C16 = "13";
				db.KSITYO1.AddKSITYO1Row(sityo);
				main.MDIFormShow("KSITYO", "KIHON", "市町村情報");
				Application.DoEvents();
				FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;

				screen.MoveFieldNo("KSITYO_D_1_C17", 0);
				ComboBox city = (ComboBox)screen.Row.Editor;
				Assert.Contains("千代田区", city.Items.Cast<string>());
				city.Text = "千代田区";
				// left with Enter, on to 提出先 as a user goes (the screen widens the panel and the list there)
				city.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(city, new object[] { new KeyEventArgs(Keys.Return) });
				Assert.Equal("131016", sityo.C17);
				Assert.Equal("千代田区", sityo.C19);

				Assert.Equal("KSITYO_D_1_C18", screen.GetActiveFldNo());
				ComboBox office = (ComboBox)screen.Row.Editor;
				Assert.Equal(new[] { "", "千代田区役所" }, office.Items.Cast<string>().ToArray());
				// the list shows whole within its row and panel, its ▼ (which a click opens) too
				Rectangle shown = office.RectangleToScreen(office.ClientRectangle);
				for (Control c = office.Parent; c != null; c = c is RowList ? null : c.Parent)
				{
					Assert.True(c.RectangleToScreen(c.ClientRectangle).Contains(shown), c.GetType().Name + " cuts the list off");
				}
				office.Text = "千代田区役所";
				// left with Tab, which the screen sends on to the next block (the print counts)
				office.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(office, new object[] { new KeyEventArgs(Keys.Tab) });
				Assert.Equal("KSITYO_D_1_C66", screen.GetActiveFldNo());
				Assert.Equal("13101601", sityo.C18);
				Assert.Equal("千代田区役所", sityo.C20);

				// a code that the master lacks has no name
				sityo.C17 = "999999";
				Assert.Equal("", sityo.C19);
			}
			finally
			{
				CloseWithoutSaving(main);
			}
		}
	}
}
