/*
 * Chooses, builds and shows printable reports and print dialogs. The static Load overloads map a
 * report ID to a PrintClass subclass, sometimes passing it a different ID. The instance Load picks
 * an overload by which data source is set. Preview loads the report, marks the selected row for
 * some IDs, wraps the draw classes in a HandDocument, runs the caution check on FormMain and then
 * opens PrintPreviewDialog. The OCR, blank-form and address methods open a dialog fed with the
 * DataManager, and every public dialog method reports a caught exception through MessageManager as
 * message M64.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 保定帳票の選択
	/// </summary>
	class PrintHotei
	{
		/// <summary>
		/// 一度PrintOCRDialog等を開いたかチェック。
		/// </summary>
		static private bool isActived = false;

		/// <summary>
		/// 一度PrintOCRDialog等を開いたか
		/// </summary>
		public static bool IsActived
		{
			// Backed by a static field, so the flag is shared by every PrintHotei instance rather
			// than kept per object.
			get { return PrintHotei.isActived; }
			set { PrintHotei.isActived = value; }
		}

		/// <summary>
		/// Data for the data-entry screen. It is read by the DataManager Load path, by every dialog
		/// and by the per-preview check in Preview.
		/// </summary>
		DataManager dataManager;
		/// <summary>
		/// DataManagerプロパティ(データ画面印刷)
		/// </summary>
		public DataManager DataManager
		{
			get { return dataManager; }
			set { dataManager = value; }
		}
		/// <summary>
		/// When non-null, this sends the instance Load to the DataSet overloads instead of the
		/// DataManager one.
		/// </summary>
		DataSet datasetManager;
		/// <summary>
		/// DataManagerプロパティ(管理画面印刷)
		/// </summary>
		public DataSet DataSetManager
		{
			get { return datasetManager; }
			set { datasetManager = value; }
		}

		/// <summary>
		/// メッセージマネージャー
		/// </summary>
		MessageManager messageManager;
		/// <summary>
		/// メッセージマネージャー設定
		/// </summary>
		public MessageManager MessageManager
		{
			get { return messageManager; }
			set { messageManager = value; }
		}

		/// <summary>
		/// 個別メッセージマネージャー
		/// </summary>
		MessageManager _messageManagerKobetu;
		/// <summary>
		/// 個別メッセージマネージャー
		/// </summary>
		public MessageManager MessageManagerKobetu
		{
			get { return _messageManagerKobetu; }
			set { _messageManagerKobetu = value; }
		}

		/// <summary>
		/// 引数なしのコンストラクタ
		/// </summary>
		public PrintHotei()
		{
		}

		/// <summary>
		/// datamanager設定のコンストラクタ
		/// </summary>
		/// <param name="dataManager_"></param>
		public PrintHotei(DataManager dataManager_)
		{
			DataManager = dataManager_;
			// Reads the field just set through the property, so a null dataManager_ throws
			// NullReferenceException here.
			messageManager = dataManager.MessageMan;
		}

		/// <summary>
		/// Datasetをdatamanagerに設定するコンストラクター
		/// </summary>
		/// <param name="datasetManager_"></param>
		/// <param name="messageManager_"></param>
		public PrintHotei(DataSet datasetManager_, MessageManager messageManager_)
		{
			// Setting a DataSet makes every later instance Load use the management-screen
			// overloads.
			DataSetManager = datasetManager_;
			messageManager = messageManager_;
		}

		/// <summary>
		/// 小計ボタン
		/// </summary>
		bool _isSyoukeiButton = false;

		/// <summary>
		/// Passed to PrintPreviewDialog as Option1.
		/// </summary>
		public bool IsSyoukeiButton
		{
			get { return _isSyoukeiButton; }
			set { _isSyoukeiButton = value; }
		}

		/// <summary>
		/// 印刷設定ボタン
		/// </summary>
		bool _isInjiSetteiButton = false;

		/// <summary>
		/// Passed to PrintPreviewDialog as Option2.
		/// </summary>
		public bool IsInjiSetteiButton
		{
			get { return _isInjiSetteiButton; }
			set { _isInjiSetteiButton = value; }
		}

		/// <summary>
		/// 印刷確認リスト印刷アイテム
		/// </summary>
		InjiSetteiItemCFMLST _injiItemCFMLST = new InjiSetteiItemCFMLST();
		/// <summary>
		/// 印刷確認リスト印刷アイテム
		/// </summary>
		public InjiSetteiItemCFMLST InjiItemCFMLST
		{
			get { return _injiItemCFMLST; }
			set { _injiItemCFMLST = value; }
		}

		/// <summary>
		/// 帳票を読み込む。
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <param name="PreviewFlg_">プレビューフラグ</param>
		/// <returns></returns>
		private PrintClass Load(string id_, bool PreviewFlg_)
		{
			// The DataSet is checked first, so if both sources are set the DataManager path is
			// never taken. PreviewFlg_ is ignored on the DataSet path.
			if (DataSetManager != null)
			{   // 管理画面

				// 印刷確認リスト用のみ
				if (id_ == "CFMLST")
				{
					// Only CFMLST gets all three inputs; the DataManager may be null here and is
					// passed on as is.
					return Load(id_, DataSetManager, DataManager, InjiItemCFMLST);
				}
				else
				{
					return Load(id_, DataSetManager);
				}
			}

			return Load(id_, DataManager, PreviewFlg_);
		}

		/// <summary>
		/// 帳票を読み込む。
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <param name="dm_">データマネージャ</param>
		/// <param name="PreviewFlg_">プレビューフラグ</param>
		/// <returns></returns>
		public static PrintClass Load(string id_, DataManager dm_, bool PreviewFlg_)
		{
			// The ID passed to a constructor can differ from the requested one. For example,
			// KSITYO builds PrintSTYORN with "STYORN", and both GENHYO_5_C and GENHYO_5 end up as
			// PrintGENHYO("GENHYO_5").
			switch (id_)
			{
				case "KKIHON":
					return new PrintKKIHON(id_, dm_);
				case "KZDAIS":
					return new PrintKZDAIS(id_, dm_);
				case "KSITYO":
					return new PrintSTYORN("STYORN", dm_);
				case "KSYAIN":
					return new PrintKSYAIN(id_, dm_);
				case "KJUKYU":
					return new PrintKJUKYU(id_, dm_);
				case "KFUDOU":      // 異动訂正の不動産印刷の中で
					return new PrintKFUDOU(id_, dm_);
				case "KMESAI":
					return new PrintKMESAI(id_, dm_);
				case "TMESAI":
					return new PrintTMESAI(id_, dm_);
				case "KGENBO":
					return new PrintKGENBO(id_, dm_);
				case "SHOKEN":
					return new PrintSHOKEN(id_, dm_);
				case "SHAIGU":
					return new PrintSHAIGU(id_, dm_);
				case "GENHYO_5_C":
					return new PrintGENHYO("GENHYO_5", dm_);
				case "GENHYO_9_C":
					return new PrintGENHYO("GENHYO_9", dm_);
				case "GENHYO_5":
				case "GENHYO_7":
				case "GENHYO_8":
				case "GENHYO_9":
					return new PrintGENHYO(id_, dm_);
				case "GENHYO_10_M":
				case "GENHYO_10_C":
					return new PrintGENHYO_A5(id_, dm_);
				case "SOKATU_2":				// OCRがあるので　2011/05/25
					// The form layout comes from configuration, not the ID. SokatuPrintStyle 0
					// gives SOKATU_2 and any other value gives SOKATU_3.
					if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SokatuPrintStyle == 0)
						return new PrintSOKATU("SOKATU_2", dm_);
					return new PrintSOKATU("SOKATU_3", dm_);

				case "SOKATU_C":
					// Always builds SOKATU_2, whatever SokatuPrintStyle is set to.
					return new PrintSOKATU("SOKATU_2", dm_);

				case "SOKATU_4_C":
				case "SOKATU_4_M":								// OCRがあるので　2011/05/25
					// Same rule for both requested IDs: style 0 gives SOKATU_4, anything else
					// gives SOKATU_5.
					if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SokatuPrintStyle == 0)
						return new PrintSOKATU("SOKATU_4", dm_);
					return new PrintSOKATU("SOKATU_5", dm_);

				case "SHUYOU_1":															// OCRが無いので
				case "SHUYOU_2":
					// The year value decides the layout, not which of the two IDs was asked for.
					// X_NENBUN 29 gives SHUYOU_1, 31 gives SHUYOU_2, and 30 gives SHUYOU_1 only
					// when the Nenbun option equals 1.
					if (dm_["X_NENBUN"].I >= 30)
					{
						if (dm_["X_NENBUN"].I == 30)
						{
							if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Nenbun == 1)
							{
								return new PrintSHUYOU_1("SHUYOU_1", dm_);
							}
							else
							{
								return new PrintSHUYOU_1("SHUYOU_2", dm_);
							}
						}
						else
						{
							return new PrintSHUYOU_1("SHUYOU_2", dm_);
						}
					}
					return new PrintSHUYOU_1("SHUYOU_1", dm_);

				case "GOTRAN":
					return new PrintGOTRAN(id_, dm_);
				case "HITORI":																// OCRが無いので
					return new PrintGOTRAN1(id_, dm_);
				case "ASSENN":																// OCRあるので
					// Only ASSENN, HIKYJU, YZRIUK, SIYORY, TAISYK_2 to TAISYK_4, HOUSYU and
					// HAITOU_3 pass the preview flag to their constructors.
					return new PrintASSENN(id_, dm_, PreviewFlg_);
				case "HIKYJU":																// OCRあるので
					return new PrintHIKYJU(id_, dm_, PreviewFlg_);
				case "YZRIUK":																// OCRあるので
					return new PrintYZRIUK(id_, dm_, PreviewFlg_);
				case "SIYORY":																// OCRあるので
					return new PrintSIYORY(id_, dm_, PreviewFlg_);
				case "TAISYK_2":															// OCRあるので
				case "TAISYK_3":															// OCRあるので
				case "TAISYK_4":															// OCRあるので
					return new PrintTAISYK(id_, dm_, PreviewFlg_);
				case "HOUSYU":																// OCRあるので
					return new PrintHOUSYU(id_, dm_, PreviewFlg_);
				case "NIPPAN":																// OCRが無いので
					return new PrintNIPPAN(id_, dm_);
				case "NNOTOK":																// OCRが無いので
					return new PrintNNOTOK(id_, dm_);
				case "NHOSYU":																// OCRが無いので
					return new PrintNHOSYU(id_, dm_);
				case "HAITOU_3":															// OCRあるので
					return new PrintHAITOU("HAITOU_3", dm_, PreviewFlg_);
				case "SYAIRN":																// OCRが無いので
					return new PrintSYAIRN(id_, dm_);
				case "STYORN":																// OCRが無いので
					return new PrintSTYORN2(id_, dm_);
				case "STYORN_2":															// OCRが無いので	// 2011/01/06　下記の文と合致して変更しました
					return new PrintSTYORN2(id_, dm_);
				// 処理①始め　2011/01/06　
				case "NKANRI":																// OCRが無いので
					return new PrintNKANRI(id_, dm_);
				case "TUKIRN":																// OCRが無いので
					return new PrintTUKIRN(id_, dm_);
				case "NENNRN":															// OCRが無いので
				case "NENNRN_1":

					// Both NENNRN and NENNRN_1 load the NENNRN_1 layout.
					return new PrintNENNRN("NENNRN_1", dm_);
				case "NENNTU":																// OCRが無いので
					return new PrintNENNTU(id_, dm_);
				case "TAISRN":																// OCRが無いので
					return new PrintTAISRN(id_, dm_);
				case "HOUSRN":																// OCRが無いので
					return new PrintHOUSRN(id_, dm_);
				case "SIYORN":																// OCRが無いので
					return new PrintSIYORN(id_, dm_);
				case "YUZRRN":																// OCRが無いので
					return new PrintYUZRRN(id_, dm_);
				case "ASENRN":																// OCRが無いので
					return new PrintASENRN(id_, dm_);
				case "HKYJRN":																// OCRが無いので
					return new PrintHKYJRN(id_, dm_);
				case "HITORN":																// OCRが無いので
					return new PrintHITORN(id_, dm_);
				// 処理①終り
				case "NKANRI_1":															// OCRが無いので	//処理②始め
				case "NKANRI1":																// OCRが無いので
					// Two spellings of the same ID share one report.
					return new PrintNKANRI_1("NKANRI_1", dm_);
				case "GHKYJU":															// OCRが無いので
				case "GHKYJU_1":
					// GHKYJU and GHKYJU_1 both become GHKYJU, while _2 to _4 keep their own IDs.
					return new PrintGHKYJU("GHKYJU", dm_);
				case "GHKYJU_2":															// OCRが無いので
				case "GHKYJU_3":
				case "GHKYJU_4":
					return new PrintGHKYJU(id_, dm_);
				case "GHAITO_90":					// 源泉徴収簿
				case "GHAITO_91":					// 源泉徴収簿
					// GHAITO_91 reuses the GHAITO_90 layout.
					return new PrintGHAITO("GHAITO_90", dm_);
				case "GHAITO_92":					// ワンライン
					return new PrintGHAITO("GHAITO_92", dm_);
				case "GHAITO_93":					// ゼロ表
					return new PrintGHAITO("GHAITO_93", dm_);
				case "GHAITO_94":					// 年調所得
					return new PrintGHAITO("GHAITO_94", dm_);

				case "GHOTEI":
				case "GHOTEI_C":
				case "GHOTEI_1":
				case "GHOTEI_C1":
					// Each GHOTEI number and its _C counterpart share one layout; the bare ID, _1
					// and their _C forms all use GHOTEI.
					return new PrintGHOTEI("GHOTEI", dm_);
				case "GHOTEI_2":
				case "GHOTEI_C2":
					return new PrintGHOTEI("GHOTEI_2", dm_);
				case "GHOTEI_3":
				case "GHOTEI_C3":
					return new PrintGHOTEI("GHOTEI_3", dm_);
				case "GHOTEI_4":
				case "GHOTEI_C4":
					return new PrintGHOTEI("GHOTEI_4", dm_);

					//処理②終り
				case "ASSENN_1":															// OCRが無いので // 特注// 2011/01/06　下記の文と合致しました
					return new PrintASSENN_TEISEI(id_, dm_);
				case "HIKYJU_1":															// OCRが無いので // 特注// 2011/01/06　下記の文と合致しました
					return new PrintHIKYJU_TEISEI(id_, dm_);
				case "TAISYK_1":															// OCRが無いので // 特注// 2011/01/06　下記の文と合致しました
					return new PrintTAISYK_TEISEI(id_, dm_);
				case "HOUSYU_1":
					return new PrintHOUSYU_TEISEI(id_, dm_);
				case "SIYORY_1":
					return new PrintSIYORY_TEISEI(id_, dm_);
				case "YZRIUK_1":
					return new PrintYZRIUK_TEISEI(id_, dm_);
				case "HAITOU_2":														// OCRがあるので // 2011/01/06　2002-0001 3 割合調整済年税額算出方法一覧　を消しました
					return new PrintHAITOU_TEISEI(id_, dm_);
				case "GENHYO_4":														// OCRがあるので　// 2011/01/06　3-1 給与所得更正修正履歴　を消しました
					return new PrintGNEHYO_TEISEI(id_, dm_);

				default:
					// An unknown ID throws FormatException. When called from Preview, this
					// surfaces as message M64.
					throw new FormatException();
			}
		}

		/// <summary>
		/// 帳票を読み込む
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <param name="ds_">データセット</param>
		/// <returns></returns>
		public static PrintClass Load(string id_, DataSet ds_)
		{
			switch (id_)
			{
				case "DATLST":
					return new PrintDATLST(id_, ds_);
				case "LOGLST":
					return new PrintLOGLST(id_, ds_);
				default:
					// Only DATLST and LOGLST are valid on the management DataSet path; any other
					// ID throws.
					throw new FormatException();
			}
		}

		/// <summary>
		/// 帳票を読み込む(印刷確認リスト用)
		/// </summary>
		/// <param name="id_"></param>
		/// <param name="ds_"></param>
		/// <returns></returns>
		public static PrintClass Load(string id_, DataSet ds_, DataManager dm_, InjiSetteiItemCFMLST item_)
		{
			switch (id_)
			{
				case "CFMLST":
					return new PrintCFMLST(id_, ds_, dm_, item_);
				default:
					// This overload accepts only CFMLST.
					throw new FormatException();
			}
		}

		/// <summary>
		/// OCR印刷ダイアログを開く。
		/// </summary>
		/// <param name="formMain_"></param>
		public void OCR(FormMain formMain_)
		{
			try
			{
				// The dialog is disposed as soon as ShowDialog returns. An exception thrown while
				// it is open is caught below.
				using (PrintOCRDialog od = new PrintOCRDialog())
				{
					od.DataManager = this.dataManager;
					od.FormMainBase = formMain_;
					od.ShowDialog();
				}
			}
			catch (Exception e)
			{
				// The MessageManager from the constructor shows message M64 with the exception
				// details.
				MessageManager.MessageShow("M64", new LambdaException("", e).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// OCR印刷(訂正時：源泉が必要ないOCR印刷ダイアログ)を開く
		/// </summary>
		/// <param name="formMain_"></param>
		public void OCR_TEISEI(FormMain formMain_)
		{
			try
			{
				// Same flow as OCR but with the correction-time dialog class.
				using (PrintOCRDialogTeisei od = new PrintOCRDialogTeisei())
				{
					od.DataManager = this.dataManager;
					od.FormMainBase = formMain_;
					od.ShowDialog();
				}
			}
			catch (Exception e)
			{
				MessageManager.MessageShow("M64", new LambdaException("", e).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// 白紙印刷ダイアログを開く。
		/// </summary>
		/// <param name="formMain_"></param>
		public void Hakushi(FormMain formMain_)
		{
			try
			{
				// A field value of 0 opens PrintHakushiDialog. Any other value, such as 1, opens
				// PrintHakushiDialogTeisei. Both get the same DataManager and main form.
				if (DataManager["KKIHON_T_1_1_7"].I == 0)	// 訂正時以外
				{
					using (PrintHakushiDialog hd = new PrintHakushiDialog())
					{
						hd.DataManager = this.DataManager;
						hd.FormMainBase = formMain_;
						hd.ShowDialog();
					}
				}
				else
				{
					using (PrintHakushiDialogTeisei hd = new PrintHakushiDialogTeisei())
					{
						hd.DataManager = this.DataManager;
						hd.FormMainBase = formMain_;
						hd.ShowDialog();
					}
				}
			}
			catch (Exception e)
			{
				MessageManager.MessageShow("M64", new LambdaException("", e).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// 白紙印刷(A5)ダイアログを開く。
		/// </summary>
		/// <param name="formMain_"></param>
		public void HakushiA5(FormMain formMain_)
		{
			try
			{
				// Unlike Hakushi, the A5 dialog does not check the correction field and always
				// uses one dialog class.
				using (PrintHakushiA5Dialog hd = new PrintHakushiA5Dialog())
				{
					hd.DataManager = this.DataManager;
					hd.FormMainBase = formMain_;
					hd.ShowDialog();
				}
			}
			catch (Exception e)
			{
				MessageManager.MessageShow("M64", new LambdaException("", e).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// 宛名印刷ダイアログを開く。
		/// </summary>
		public void Atena()
		{
			try
			{
				using (PrintAtenaDialog ad = new PrintAtenaDialog())
				{
					// Only the DataManager is passed in; this dialog receives no main form.
					ad.DataManager = this.dataManager;
					ad.ShowDialog();
				}
			}
			catch (Exception e)
			{
				MessageManager.MessageShow("M64", new LambdaException("", e).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// プレビューを表示する。
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <param name="rowIndex_">インデックス番号</param>
		/// <param name="formMain_">メイン画面</param>
		public void Preview(string id_, int rowIndex_, FormMain formMain_)
		{
			try
			{
				// Calls Load with true as the preview flag, so reports whose constructors take the
				// flag are built in preview mode.
				PrintClass pc = this.Load(id_, true);
				// Only these IDs pass rowIndex_ to SetSelectedItems; for other IDs, such as
				// SOKATU_4_C, the row reaches only the caution check and the dialog.
				switch (id_)
				{
					case "KMESAI":
					case "TMESAI":
					case "KGENBO":
					case "SHUYOU_1":
					case "SHUYOU_2":
					case "SHOKEN":
					case "SHAIGU":
					case "GENHYO_5":
					case "HITORI":
					case "ASSENN":
					case "HIKYJU":
					case "HAITOU_3":
					case "YZRIUK":
					case "SIYORY":
					case "TAISYK_2":
					case "HOUSYU":
					case "NIPPAN":
					case "NNOTOK":
					case "NHOSYU":
					case "SOKATU_2":
					case "GENHYO_4":
					case "ASSENN_1":
					case "TAISYK_1":
					case "HIKYJU_1":
					case "HAITOU_2":
					case "YZRIUK_1":
					case "SIYORY_1":
					case "HOUSYU_1":
						pc.SetSelectedItems(rowIndex_);
						break;
				}

				// The document is set to preview mode and takes its name and draw classes from the
				// loaded report.
				HandDocument printDocument = new HandDocument();
				printDocument.PrintMode = Lambda.Print.PrintMode.Preview;
				printDocument.DocumentName = pc.DocumentName;
				printDocument.DrawClassList.AddRange(pc.DrawClasses);

				// 本人にしか見れない帳票チェックをしてOKだったら実行する
				if (dataManager != null && id_ != "CFMLST")
				{
					//プレビュー毎に権限チェックを行わなくてはいけないので
					//一旦クリアします
					dataManager.myHash.Clear();
					// Clears the authority and missing-number lists filled by the previous check,
					// so this check starts empty.
					dataManager.ListAuthorityErr.Clear();
					dataManager.ListNotExistMynumber.Clear();

					// When the check returns false, Preview returns without opening the dialog.
					// With no DataManager, as on the management path, or for CFMLST, the check is
					// skipped.
					if (!formMain_.MessageShowCautionPrintPreview(id_, printDocument.DocumentName, rowIndex_, true, true))
					{
						return;
					}
				}

				// The dialog receives the ID, row, document, managers, main form and both button
				// flags.
				using (PrintPreviewDialog ppd = new PrintPreviewDialog())
				{
					ppd.ID = id_;
					ppd.RowIndex = rowIndex_;
					ppd.Document = printDocument;
					ppd.DataManager = DataManager;
					ppd.MessageMan = MessageManager;
					ppd.FormMainBase = formMain_;
					ppd.Option1 = IsSyoukeiButton;
					ppd.Option2 = IsInjiSetteiButton;
					ppd.ShowDialog();
				}
			}
			catch (Exception e)
			{
				// Any failure in loading, checking or previewing ends here and is shown as M64
				// rather than thrown to the caller.
				MessageManager.MessageShow("M64", new LambdaException("", e).GetExceptionDetailString());
			}
		}
	}
}
