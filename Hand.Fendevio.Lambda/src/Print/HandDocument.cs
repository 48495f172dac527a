/*
 * Prints or previews a list of drawing objects as one continuous document, each drawing pages 1 to
 * its MaxPageNo. OnBeginPrint resets three cursors: which drawing object, the page within it, and
 * the running document page. It writes a trace line for objects with personal numbers when
 * printing to paper, then skips ahead to the start of a page range. For each page,
 * OnQueryPageSettings matches paper and orientation to the current object. OnPrintPage sets up
 * millimetre coordinates, lets the object draw, and advances through NextPage. SkipEmpty passes
 * over objects whose MaxPageNo is below 1, and PrinterManager holds the printer settings and
 * offset that the dialog fills in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 帳票ドキュメント
	/// DrawClassList の描画クラスを順に、それぞれ 1～MaxPageNo 頁印刷する。
	/// </summary>
	public class HandDocument : PrintDocument
	{
		#region フィールド
		private PrintMode _printMode = PrintMode.PrintToPaper;
		private DrawClassCollection _drawClassList = new DrawClassCollection();
		/// <summary>
		/// Within this class only X and Y are read, as a millimetre shift applied while drawing.
		/// </summary>
		private RectangleF _printableRect = RectangleF.Empty;
		private bool _isAbort;
		/// <summary>
		/// _drawIndex indexes DrawClassList, _pageNo is the page within that object starting at 1,
		/// and _docPageNo is the running page across the whole document that FromPage and ToPage
		/// are compared with.
		/// </summary>
		private int _drawIndex;
		private int _pageNo;
		private int _docPageNo;
		#endregion

		#region プロパティ
		/// <summary>印刷モード</summary>
		public PrintMode PrintMode
		{
			get { return _printMode; }
			set { _printMode = value; }
		}

		/// <summary>描画クラスの一覧</summary>
		public DrawClassCollection DrawClassList
		{
			get { return _drawClassList; }
		}

		/// <summary>
		/// 印字範囲（ミリ）。X・Y は印字位置調整のずらし
		/// </summary>
		public RectangleF PrintableRect
		{
			get { return _printableRect; }
			set { _printableRect = value; }
		}

		/// <summary>印刷が中止された、またはエラーになった</summary>
		public bool IsAbort
		{
			get { return _isAbort; }
		}
		#endregion

		#region 印刷
		/// <summary>
		/// 印刷する。プレビューの後でも用紙へ出すように印刷コントローラを戻す。できなかったときは知らせて IsAbort にする
		/// </summary>
		public new void Print()
		{
			_isAbort = false;
			// A preview may have left a preview controller in place; a new StandardPrintController
			// sends this job to the printer.
			this.PrintController = new StandardPrintController();
			try
			{
				base.Print();
			}
			catch (Exception ex)
			{
				// Failures are shown to the user here and not rethrown, so callers learn of them
				// only through IsAbort.
				_isAbort = true;
				Hand.Fendevio.FendevioCommon2.MessageManager.SimpleMessageShow("印刷", "印刷できませんでした。", ex.Message, "");
			}
		}

		/// <summary>
		/// 印刷開始：頁を最初に戻し、各描画クラスに印刷の動作を知らせる
		/// </summary>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			_drawIndex = 0;
			_pageNo = 1;
			_docPageNo = 1;

			bool preview = this.PrintController != null && this.PrintController.IsPreview;
			List<string> logWrittenIDs = new List<string>();
			foreach (DrawClass dc in _drawClassList)
			{
				// While previewing, every object is told PrintToPreview; otherwise it gets the
				// action the print system reports.
				dc.PrintAction = preview ? PrintAction.PrintToPreview : e.PrintAction;
				// 個人番号出力ログ（印刷のときだけ、設計書 ID ごとに１回）
				if (!preview && dc.HasMynumber && dc.CheckWriteMynumberLog(dc.ID, logWrittenIDs))
				{
					// The ID is added after logging, so the list passed to later objects holds
					// every ID already logged in this run.
					logWrittenIDs.Add(dc.ID);
					System.Diagnostics.Trace.WriteLine(string.Format("{0:yyyy/MM/dd HH:mm:ss} 個人番号印刷 {1}", DateTime.Now, dc.DocumentNameForLog));
				}
			}
			// Moves to the first object that has any pages.
			SkipEmpty();
			// 頁指定の印刷は、指定の最初の頁まで進める
			while (_drawIndex < _drawClassList.Count && IsSomePages && _docPageNo < this.PrinterSettings.FromPage)
			{
				// Each NextPage adds one to _docPageNo; e.g. FromPage 3 calls it twice, going from
				// 1 to 3, and crosses into the next object when one runs out.
				NextPage();
			}
			// The job is cancelled when no page remains, e.g. when every object is empty or
			// FromPage lies past the last page.
			e.Cancel = _drawIndex >= _drawClassList.Count;
			if (!e.Cancel)
			{
				// 頁ごとの用紙（OnQueryPageSettings）を見ないプリンタ（Mono の CUPS）には、文書の用紙として先頭の帳票の用紙を渡す
				SetPageSettings(this.DefaultPageSettings, _drawClassList[_drawIndex]);
				if (Type.GetType("Mono.Runtime") != null && !preview)
				{
					// 頁ごとの向きも見ず、横の文書は２頁目から欠けるので、用紙は縦で渡し、横の帳票は OnPrintPage で回して描く
					this.DefaultPageSettings.Landscape = false;
				}
			}
		}

		/// <summary>
		/// 頁ごとの用紙の向き・大きさ
		/// </summary>
		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
		{
			base.OnQueryPageSettings(e);
			// Past the last object there is nothing to match, so the settings are left as they
			// are.
			if (_drawIndex >= _drawClassList.Count)
			{
				return;
			}
			SetPageSettings(e.PageSettings, _drawClassList[_drawIndex]);
		}

		/// <summary>
		/// 用紙の向き・大きさを設計書に合わせる
		/// </summary>
		private static void SetPageSettings(PageSettings settings_, DrawClass dc_)
		{
			settings_.Landscape = dc_.Landscape;
			// Paper is compared with the name of the PaperKind value as text, e.g. "A4"; when no
			// installed size matches, the current paper stays.
			if (settings_.PaperSize.Kind.ToString() != dc_.Paper)
			{
				foreach (PaperSize ps in settings_.PrinterSettings.PaperSizes)
				{
					if (ps.Kind.ToString() == dc_.Paper)
					{
						settings_.PaperSize = ps;
						break;
					}
				}
			}
		}

		/// <summary>
		/// １頁を描く
		/// </summary>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (_drawIndex >= _drawClassList.Count)
			{
				e.HasMorePages = false;
				return;
			}

			Graphics g = e.Graphics;
			// The saved state is restored after drawing, so the unit and transforms set below do
			// not build up from page to page.
			GraphicsState state = g.Save();
			bool preview = this.PrintController != null && this.PrintController.IsPreview;
			if (Type.GetType("Mono.Runtime") != null && !preview)
			{
				// libgdiplus はプリンタ面で文字を 1.39 倍に描くため、ポイント単位×0.72 で 1/100 インチにする
				g.PageUnit = GraphicsUnit.Point;
				g.ScaleTransform(0.72f, 0.72f);
				if (_drawClassList[_drawIndex].Landscape)
				{
					// 縦の用紙に横の帳票を右へ 90 度回して描く
					g.TranslateTransform(this.DefaultPageSettings.PaperSize.Width, 0);
					g.RotateTransform(90);
				}
			}
			else
			{
				// On a printer the Display unit is 1/100 inch, which the scale below converts to
				// millimetres.
				g.PageUnit = GraphicsUnit.Display;
			}
			if (!preview)
			{
				// 原点を用紙の左上にする
				g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
			}
			// 1/100 インチ → ミリ
			g.ScaleTransform(100f / 25.4f, 100f / 25.4f);
			// Each transform is prepended, so this shift is in millimetres; e.g. X 1.5 moves the
			// drawing 1.5 mm, about 5.9 hundredths of an inch.
			g.TranslateTransform(_printableRect.X, _printableRect.Y);
			g.SmoothingMode = SmoothingMode.AntiAlias;

			_drawClassList[_drawIndex].DrawPage(g, _pageNo);
			g.Restore(state);

			// The cursors advance before HasMorePages is set, so the test sees the next page; e.g.
			// with ToPage 2, after page 2 _docPageNo is 3 and printing stops.
			NextPage();
			e.HasMorePages = _drawIndex < _drawClassList.Count && !(IsSomePages && _docPageNo > this.PrinterSettings.ToPage);
		}

		/// <summary>
		/// 頁を指定して印刷する（PrinterSettings.PrintRange が SomePages。頁は文書の通し頁）
		/// </summary>
		private bool IsSomePages
		{
			get { return this.PrinterSettings.PrintRange == PrintRange.SomePages; }
		}

		/// <summary>
		/// 次の頁へ進める
		/// </summary>
		private void NextPage()
		{
			_docPageNo++;
			_pageNo++;
			// After the last page of an object, the next object starts at page 1 and empty objects
			// are skipped, so _drawIndex never rests on an empty object.
			if (_pageNo > _drawClassList[_drawIndex].MaxPageNo)
			{
				_drawIndex++;
				_pageNo = 1;
				SkipEmpty();
			}
		}

		/// <summary>
		/// 頁のない描画クラスを飛ばす
		/// </summary>
		private void SkipEmpty()
		{
			while (_drawIndex < _drawClassList.Count && _drawClassList[_drawIndex].MaxPageNo < 1)
			{
				_drawIndex++;
			}
		}
		#endregion
	}

	/// <summary>
	/// プリンタの設定
	/// </summary>
	public class PrinterManager
	{
		#region フィールド
		private PrinterSettings _printerSettings = new PrinterSettings();
		private RectangleF _printableRect = RectangleF.Empty;
		#endregion

		#region プロパティ
		/// <summary>プリンタ名</summary>
		public string PrinterName
		{
			get { return _printerSettings.PrinterName; }
			set { _printerSettings.PrinterName = value; }
		}

		/// <summary>プリンタの設定</summary>
		public PrinterSettings PrinterSettings
		{
			get { return _printerSettings; }
			set { _printerSettings = value; }
		}

		/// <summary>
		/// 印字範囲（ミリ）。X・Y は印字位置調整のずらし
		/// </summary>
		public RectangleF PrintableRect
		{
			get { return _printableRect; }
			set { _printableRect = value; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// インストールされているプリンタか
		/// </summary>
		/// <param name="printerName_">プリンタ名</param>
		public bool IsValid(string printerName_)
		{
			// The name must equal an installed printer name exactly, as an ordinal string
			// comparison.
			foreach (string name in PrinterSettings.InstalledPrinters)
			{
				if (name == printerName_)
				{
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
