/*
 * Runs the data conversions that follow loading, change registration, carry-over and correction of
 * a data set. Open calls MatchingVersion. When D.OldT holds tables, MatchingVersion caches the old
 * KOBETU4 table in a static field, migrates through Utility.MoveToNewDB, then applies edition- and
 * version-specific defaults, era conversion and a menu rebuild. New_Henkan and Kurikoshi later
 * read that cached table to append KOBETU8 rows, so Open has to run first in the same session.
 * ConvertNewGengo walks many tables and D fields, splitting years that fall after April of Heisei
 * 31 into Reiwa years by subtracting 30. Two static flags, set through write-only properties, keep
 * each one-time message from repeating.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Schema;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// コンバートメイン
    /// </summary>
    /// <remarks>
    /// DBによって異なる追加カスタマイズのデータはここで入力<br />
    /// 各データモジュールから呼ばれるpublicメソッド群
    /// </remarks>
    public static class ConvertMain
    {
		/// <summary>
		/// 世代情報変更の出力用
		/// </summary>
		private static bool _IsShowHenkanMsg;
        /// <summary>
        /// 訂正データ取込時のメッセージ出力制御
        /// </summary>
        private static bool _IsShowTeiseiMsg;

        #region 変数
		/// <summary>
		/// 変更前　個別処理(国税)データテーブル
		/// </summary>
		private static DataTable _oldTable_KOBETU4;
        #endregion

        #region パブリッククラスへ記述されているコード
		/// <summary>
		/// 変更登録時のコンバート
		/// </summary>
		/// <param name="D">データマネージャー</param>
		public static void New_Henkan(DataManager D)
		{
			// Order matters. KOBETU8 rows are built from the cached old KOBETU4 before anything
			// else. Era conversion then runs in its narrow mode (false), which skips KOBETU7 and
			// the second-generation fields and handles only the unsuffixed GHOTEI, GHKYJU and
			// GHAITO keys. ConvertHenkan.Execute works on the data as changed by both steps, and
			// the message check comes last.
			try
			{
				// 個別処理(市区町村)
				ConvertKobetu8(D, true);

				// 年号の変更
				ConvertNewGengo(D, false);

				// Passing true here marks the call as coming from change registration; Kurikoshi
				// passes false for the same method.
				ConvertHenkan.Execute(D, true);

				// 少額な先行き変更 個別処理
				if (!_IsShowHenkanMsg)
				{
					// The flag can be set by KobetuSyoriHenkan itself after showing its message,
					// or from outside through IsShowHenkanMsg. Once it is true this check is
					// skipped until a caller resets the flag.
					KobetuSyoriHenkan(D);
				}
			}
			catch
			{
				// A bare throw rethrows the exception with its original stack, so failures in any
				// step reach the caller unchanged.
				throw;
			}
		}
		/// <summary>
		/// 変更登録時に少額な先行き変更メッセージを出力済みかのプロパティ
		/// </summary>
		/// <value></value>
		public static bool IsShowHenkanMsg
		{
			// The property has only a setter, so the flag can be read only inside this class, by
			// New_Henkan.
			set
			{
				_IsShowHenkanMsg = value;
			}
		}
		/// <summary>
		/// 先行き変更起動（少額な先行き）
		/// </summary>
		/// <param name="D"></param>
		private static void KobetuSyoriHenkan(DataManager D)
		{
			// 変更登録開始時にメッセージを表示
			if (D["KKIHON_T_1_1_4"].I == 0)
			{
				// The KOBETU4 rows are scanned only while the integer value of KKIHON_T_1_1_4 is
				// 0; any other value leaves the flag and the message untouched.
				DataRow spDr;
				DataTable spDt = D.T.Tables["KOBETU4"];
				for (int i_ = 0; i_ < spDt.Rows.Count; i_++)
				{
					spDr = spDt.Rows[i_];
					// The unboxing cast requires C932 to hold a decimal; a DBNull in that column
					// would make it throw instead of being treated as zero.
					if ((decimal)spDr["C932"] != 0)
					{
						// The message manager's detail-display setting is saved, forced on for
						// this one message, then restored, so later messages keep the caller's
						// setting.
						bool bln_ = D.MessageManKobetu.IsDetailMessageDisp; 
						D.MessageManKobetu.IsDetailMessageDisp = true;
                        D.ProgressDialog2.MessageShow(D.MessageManKobetu, "HOTEI067");
						D.MessageManKobetu.IsDetailMessageDisp = bln_; 
						// The flag is set and the method returns on the first row with a non-zero
						// C932, so one call shows at most one message however many rows qualify.
						_IsShowHenkanMsg = true;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Appends one new KOBETU8 row for each row of the KOBETU4 table cached by MatchingVersion,
		/// and does nothing when no old table was cached. VIEWIDX and the C944 text are copied in
		/// every case. The amount columns are copied only when isHenkan_ is true. Existing KOBETU8
		/// rows are neither matched nor replaced, so each call adds a full set of rows.
		/// </summary>
		private static void ConvertKobetu8(DataManager D, bool isHenkan_)
		{
			// 8　個別処理（市区町村）
			// 4　個別処理（国税）
			if( _oldTable_KOBETU4 == null ) return;
			// The braces below only scope the row variables; the target table is looked up once
			// for all rows.
			DataTable spDt = D.T.Tables["KOBETU8"];
			{
				DataRow spDr4, spDr8;
				for (int i_ = 0; i_ < _oldTable_KOBETU4.Rows.Count; i_++)
				{
					spDr4 = _oldTable_KOBETU4.Rows[i_];
					spDr8 = spDt.NewRow();
					spDr8.BeginEdit();
					// A null VIEWIDX becomes 0. A non-null value must be an int, or the unboxing
					// cast throws.
					spDr8["VIEWIDX"] = spDr4["VIEWIDX"] != DBNull.Value ? (int)spDr4["VIEWIDX"] : 0;			// 表示順       
					// C944 is copied as text through ToString, and a null becomes an empty string
					// rather than DBNull.
					spDr8["C1808"] = (spDr4["C944"] != DBNull.Value ? spDr4["C944"].ToString() : string.Empty );

					// 変更登録を行った場合
					if (isHenkan_)
					{
						// C1848 is cleared to 0 on every row built during change registration,
						// whatever the source row holds.
						spDr8["C1848"] = 0;
						// Each amount column C9xx maps to a C18xx column, with DBNull becoming 0m.
						// For example, C941 = 1500 gives C1857 = 1500, and a null C941 gives 0.
						// The A_ companion columns are copied only when present, so a null source
						// leaves the new row's A_ column at its default.
						spDr8["C1857"] = spDr4["C941"] != DBNull.Value ? (decimal)spDr4["C941"] : 0m;
						if (spDr4["A_C941"] != DBNull.Value)
							spDr8["A_C1857"] = (byte)spDr4["A_C941"];
						spDr8["C1861"] = spDr4["C951"] != DBNull.Value ? (decimal)spDr4["C951"] : 0m;
						spDr8["C1862"] = spDr4["C952"] != DBNull.Value ? (decimal)spDr4["C952"] : 0m;
						if (spDr4["A_C952"] != DBNull.Value)
							spDr8["A_C1862"] = (byte)spDr4["A_C952"];
						spDr8["C1863"] = spDr4["C953"] != DBNull.Value ? (decimal)spDr4["C953"] : 0m;
						spDr8["C1864"] = spDr4["C954"] != DBNull.Value ? (decimal)spDr4["C954"] : 0m;
						spDr8["C1865"] = spDr4["C955"] != DBNull.Value ? (decimal)spDr4["C955"] : 0m;
						if (spDr4["A_C955"] != DBNull.Value)
							spDr8["A_C1865"] = (byte)spDr4["A_C955"];
						spDr8["C1866"] = spDr4["C956"] != DBNull.Value ? (decimal)spDr4["C956"] : 0m;
						spDr8["C1867"] = spDr4["C957"] != DBNull.Value ? (decimal)spDr4["C957"] : 0m;
						if (spDr4["A_C957"] != DBNull.Value)
							spDr8["A_C1867"] = (byte)spDr4["A_C957"];
						spDr8["C1868"] = spDr4["C958"] != DBNull.Value ? (decimal)spDr4["C958"] : 0m;
						if (spDr4["A_C958"] != DBNull.Value)
							spDr8["A_C1868"] = (byte)spDr4["A_C958"];
						spDr8["C1869"] = spDr4["C959"] != DBNull.Value ? (decimal)spDr4["C959"] : 0m;
						spDr8["C1870"] = spDr4["C960"] != DBNull.Value ? (decimal)spDr4["C960"] : 0m;
						spDr8["C1871"] = spDr4["C961"] != DBNull.Value ? (decimal)spDr4["C961"] : 0m;
						if (spDr4["A_C961"] != DBNull.Value)
							spDr8["A_C1871"] = (byte)spDr4["A_C961"];
						spDr8["C1872"] = spDr4["C962"] != DBNull.Value ? (decimal)spDr4["C962"] : 0m;
						spDr8["C1873"] = spDr4["C963"] != DBNull.Value ? (decimal)spDr4["C963"] : 0m;
						spDr8["C1874"] = spDr4["C964"] != DBNull.Value ? (decimal)spDr4["C964"] : 0m;
						if (spDr4["A_C964"] != DBNull.Value)
							spDr8["A_C1874"] = (byte)spDr4["A_C964"];
						spDr8["C1875"] = spDr4["C965"] != DBNull.Value ? (decimal)spDr4["C965"] : 0m;
						spDr8["C1876"] = spDr4["C966"] != DBNull.Value ? (decimal)spDr4["C966"] : 0m;
						spDr8["C1877"] = spDr4["C967"] != DBNull.Value ? (decimal)spDr4["C967"] : 0m;
						if (spDr4["A_C967"] != DBNull.Value)
							spDr8["A_C1877"] = (byte)spDr4["A_C967"];
						// C1458 is unboxed as a byte, not a decimal. The conditional widens both
						// branches to int, so a null source yields the int 0.
						spDr8["C1878"] = spDr4["C1458"] != DBNull.Value ? (byte)spDr4["C1458"] : 0;
						spDr8["C1879"] = spDr4["C968"] != DBNull.Value ? (decimal)spDr4["C968"] : 0m;
						// C969 is read as an int, unlike its decimal neighbours, and must hold
						// that type when non-null.
						spDr8["C1880"] = spDr4["C969"] != DBNull.Value ? (int)spDr4["C969"] : 0;
						spDr8["C1881"] = spDr4["C970"] != DBNull.Value ? (decimal)spDr4["C970"] : 0m;
						if (spDr4["A_C970"] != DBNull.Value)
							spDr8["A_C1881"] = (byte)spDr4["A_C970"];
						spDr8["C1882"] = spDr4["C971"] != DBNull.Value ? (decimal)spDr4["C971"] : 0m;
						if (spDr4["A_C971"] != DBNull.Value)
							spDr8["A_C1882"] = (byte)spDr4["A_C971"];
						spDr8["C1883"] = spDr4["C972"] != DBNull.Value ? (decimal)spDr4["C972"] : 0m;
						spDr8["C1884"] = spDr4["C973"] != DBNull.Value ? (decimal)spDr4["C973"] : 0m;
						spDr8["C1885"] = spDr4["C974"] != DBNull.Value ? (decimal)spDr4["C974"] : 0m;
						spDr8["C1886"] = spDr4["C975"] != DBNull.Value ? (decimal)spDr4["C975"] : 0m;
						if (spDr4["A_C975"] != DBNull.Value)
							spDr8["A_C1886"] = (byte)spDr4["A_C975"];
						spDr8["C1887"] = spDr4["C976"] != DBNull.Value ? (decimal)spDr4["C976"] : 0m;
						if (spDr4["A_C976"] != DBNull.Value)
							spDr8["A_C1887"] = (byte)spDr4["A_C976"];
					}
					// EndEdit comes before Rows.Add, so the row joins the table only once every
					// column has been set.
					spDr8.EndEdit();
					spDt.Rows.Add(spDr8);
				}
			}
		}
		/// <summary>
		/// 繰越データコンバート
		/// </summary>
		/// <param name="D">データマネージャー</param>
		public static void Kurikoshi(DataManager D)
		{
			// Only when X_Ban is "29" does carry-over first copy old KOBETU4 rows into KOBETU8 and
			// run ConvertHenkan.Execute with false. ConvertKurikoshi.Execute runs for every
			// version.
			try
			{
				// The version strings are read before any conversion step runs and are passed
				// unchanged to ConvertKurikoshi.Execute.
				string spBan = D["X_Ban"].S;
				string spVer = D["X_Version"].S;
				if( D["X_Ban"].S == "29" )
				{
					// With false only VIEWIDX and C1808 are filled; the amount columns keep their
					// defaults.
					ConvertKobetu8(D, false);
					ConvertHenkan.Execute(D, false);
				}

				ConvertKurikoshi.Execute(D, spBan, spVer);
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// データ訂正
		/// </summary>
		/// <param name="D">データマネージャー</param>
		public static void DenshiTeisei(DataManager D)
		{
            // X_STATUS is set to the name of DataStatusType.NEW before ConvertTeisei.Teisei runs,
            // so that call sees the new status.
            D["X_STATUS"].SS = DataStatusType.NEW.ToString();
			ConvertTeisei.Teisei(D);

			// 少額処理
			KobetuSyoriTeisei(D);
		}
		/// <summary>
		/// 訂正データ取込時のメッセージ出力制御を設定
		/// </summary>
		/// <value></value>
		public static bool IsShowTeiseiMsg
		{
			// Write-only like IsShowHenkanMsg; only KobetuSyoriTeisei reads the flag.
			set
			{
				_IsShowTeiseiMsg = value;
			}
		}
		/// <summary>
		/// 訂正対応で行われる項目の変更を行う
		/// </summary>
		/// <param name="D">データマネージャ</param>
		private static void KobetuSyoriTeisei(DataManager D)
		{
			// The block runs only while DKIHON_T_1_1_4 holds text. Because the field is cleared at
			// the end, a second call in the same session does nothing.
			if (D["DKIHON_T_1_1_4"].S != string.Empty)
			{
				if (!_IsShowTeiseiMsg)
				{
					bool bln_ = D.MessageManKobetu.IsDetailMessageDisp;
					D.MessageManKobetu.IsDetailMessageDisp = true;
					// Same save, force and restore pattern as KobetuSyoriHenkan, here with an
					// explicit null third argument.
					D.ProgressDialog2.MessageShow(D.MessageManKobetu, "HOTEI088", null);
					D.MessageManKobetu.IsDetailMessageDisp = bln_;
					_IsShowTeiseiMsg = true;
				}
				// The field is cleared even when the message was suppressed by the flag, so the
				// field never keeps its text after this call.
				D["DKIHON_T_1_1_4"].SS = string.Empty;
			}
		}
		/// <summary>
		/// データの読込処理後に行われる処理
		/// </summary>
		/// <remarks>
		/// 年度変更・データ移行
		/// </remarks>
		public static void Open(DataManager D)
		{
			// Any exception from MatchingVersion, including a failed database migration, is passed
			// on to the caller.
			try
			{
				// 年度変更処理
				MatchingVersion(D);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// ローディングのプロトタイプ部分で呼ばれるメソッド
		/// 必要に応じてカスタマイズする
		/// </summary>
		/// <param name="dataManager_">データマネージャー</param>
		public static void BeforeLoadProc(DataManager dataManager_)
		{
		}

        #endregion

		#region 共同・不動産共同関係
		/// <summary>
		/// 共同テーブル　新規レコードを作成し、KEYを返す
		/// </summary>
		/// <param name="D_"></param>
		/// <returns></returns>
		private static int KFUDOUCreateNewRow(DataManager D_)
		{
			// Adds a KFUDOU1 row and returns its C1 key. The key comes from
			// HoteiUtility.GetUnUsedNo, given all KFUDOU1 rows sorted by C1 (an empty filter with
			// sort "C1"). VIEWIDX is one past the current maximum, or 1 for an empty table. For
			// example, VIEWIDX values 1, 2 and 5 give 6.
			try
			{
				DataRow spDr =null;
				//使われていないKEYを探す
				int spKey = HoteiUtility.GetUnUsedNo(D_.T.Tables["KFUDOU1"].Select("","C1"),"C1");

				//表示順は MAX ＋１
				int spIdx =D_.T.Tables["KFUDOU1"].Rows.Count == 0 ?  1
								:(int)D_.T.Tables["KFUDOU1"].Compute("Max(VIEWIDX)",null)+1;

				//新規レコード作成
				spDr = D_.T.Tables["KFUDOU1"].NewRow();
				// VIEWIDX and C1 are set inside one edit, and the row is added afterwards, so it
				// never appears in the table half filled.
				spDr.BeginEdit();
				spDr ["VIEWIDX"]  =spIdx;
				spDr ["C1"]  = spKey;
				spDr.EndEdit();
				D_.T.Tables["KFUDOU1"].Rows.Add(spDr);
				return spKey;
			}
			catch(Exception ex)
			{
				// Errors from the key lookup or the table operations are passed on to the caller.
				throw ex;
			}
        }
        /// <summary>
        /// アドレスに該当データのKEYを返す
        /// </summary>
        /// <param name="D_">データマネージャ</param>
        /// <param name="address_">住所</param>
        /// <param name="shimei_">氏名</param>
        /// <returns>-1:該当データなし</returns>
        private static int GetC1_KFUDOU(DataManager D_, string address_, string shimei_)
        {
            // Returns the C1 of the first KFUDOU1 row whose C14 and C16 both match the arguments,
            // or -1 when none does.
            int spRet = -1;
            foreach (DataRow spDr in D_.T.Tables["KFUDOU1"].Rows)
            {
                if (spDr["C14"].ToString().Replace(" ", "").Replace("　", "") == address_.Replace(" ", "").Replace("　", "")
                    && spDr["C16"].ToString().Replace(" ", "").Replace("　", "") == shimei_.Replace(" ", "").Replace("　", ""))
                {
                    // The loop stops at the first match, so with duplicate rows the earliest in
                    // table order wins.
                    spRet= (int)spDr["C1"];
                    break;
                }
            }
            return spRet;
        }
		#endregion

		#region 年度更新処理(年度バージョンチェック)
		/// <summary>
		/// Runs on every Open. When old-generation tables exist it caches KOBETU4 and migrates the
		/// data. It then patches fields by file edition and version, runs the full era conversion
		/// for edition 2018 version 1, and rebuilds the menu for older files.
		/// </summary>
		private static void MatchingVersion(DataManager D)
		{
			try
			{
				
				// The cache is reset on every open, so ConvertKobetu8 can only see the KOBETU4
				// table of the current open. Without old tables it finds null and adds nothing.
				_oldTable_KOBETU4 = null;
				if (D.OldT.Tables.Count > 0)
				{
					// KOBETU4 is taken before MoveToNewDB runs, because that method clears D.T and
					// repopulates it.
					_oldTable_KOBETU4 = D.OldT.Tables["KOBETU4"];
					MoveToNewDB(D);
				}

                if (D.FileEdition == "2017")
                {
                    if (D.FileEdition == "2017" && Convert.ToDouble(D.FileVersion) <= 1)
                    {

                        D.DeleteField("PRINT_T_0_HAIGUSYA");
                        D[HoteiUtility.PRINT25].SS = "1";

                        // X_NENBUNera is forced to "4" here, whereas the 2018 branch sets it only
                        // when the field is empty.
                        D["X_NENBUNera"].SS = "4";

                        D[HoteiUtility.PRINT28].SS = "1";

                    }
                }
                else if (D.FileEdition == "2018" && Convert.ToDouble(D.FileVersion) == 1)
                {
                    // 年分の元号が空白の場合は初期値をセット
                    if (D["X_NENBUNera"].S == string.Empty)
                    {
                        // A value the user already holds is kept; only an empty field is filled.
                        D["X_NENBUNera"].SS = "4";
                    }

                    // PRINT28 is set to "1" for 2018 version 1, as in the 2017 branch.
                    D[HoteiUtility.PRINT28].SS = "1";

                    // This is the only call with true, so only 2018 version 1 files get the full
                    // conversion, including KOBETU7 and the suffixed GHOTEI, GHKYJU and GHAITO
                    // keys.
                    ConvertNewGengo(D, true);
                }

                // The menu is rebuilt for any 2017 file and for 2018 files below version 2.0. For
                // example, "1.5" gives 1.5 < 2.0, so the menu is rebuilt, while "2.0" leaves it
                // alone.
                if (D.FileEdition == 2017.ToString() || (D.FileEdition == 2018.ToString() && Convert.ToDouble(D.FileVersion) < Convert.ToDouble("2.0")))
                {
                    //メニュー作成
                    MenuControl(D);
                }
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// メニューデータをかき出す
        /// </summary>
        /// <param name="D"></param>
        private static void MenuControl(DataManager D)
        {
            // Reads the menu definition from XML embedded in this assembly into a MainMenuDataSet.
            // It then empties D.T's MainMenu table and hands both tables to
            // MenuManager.AddMenuData.
            try
            {
                
                    //新規・更新画面のメニューデータを生成
                    MainMenuDataSet MenuDataSet = new MainMenuDataSet();

                    System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                    MenuDataSet.Clear();
                    // GetManifestResourceStream returns null when no resource has this exact name,
                    // and the StreamReader constructor then throws, so the resource name must
                    // match the embedded file.
                    System.IO.Stream srXml = asm.GetManifestResourceStream("Hand.Fendevio.Hotei30.MenuData.xml");

                    System.IO.StreamReader objReader = new System.IO.StreamReader(srXml, System.Text.Encoding.GetEncoding("UTF-8"));
                    MenuDataSet.ReadXml(objReader);    

				// The target table is cleared first so the loaded menu replaces the existing
				// entries instead of being added to them.
				D.T.Tables["MainMenu"].Clear();
                MenuManager.AddMenuData(MenuDataSet.Tables["MainMenu"], D.T.Tables["MainMenu"]);
            }
            catch
            {
                throw;
            }
        }
        #endregion

		#region DB移行処理-下位互換
		/// <summary>
        /// DB移行処理
		/// </summary>
		/// <param name="D"></param>
		private static void MoveToNewDB(DataManager D)
		{
			// D.T is emptied before migration so Utility.MoveToNewDB fills it from scratch. A
			// false result becomes a LambdaException, so Open and its callers see the failure.
			try
			{
				// 世代Newをクリアする
				D.T.Clear();

				if (!Utility.MoveToNewDB(D, null, true) )
				{
					// DB移行失敗
					throw new LambdaException("MoveToNewDB : DB移行失敗");
				}
			}
			catch
			{
				throw;
			}
		}
		#endregion

				#region 年月日和暦域の年号変更・平成空白表示
		/// <summary>
		/// 年号変更対象のテーブルはすべて走査して変更する
		/// </summary>
		/// <param name="D">データマネージャ</param>
		/// <param name="IsTounen_">登録の有無</param>
		private static void ConvertNewGengo(DataManager D, bool IsTounen_)
		{
			DataTable DT;
			DataRow DR;

            // spNENBUN decides every era choice below. At 30 or less every positive year gets 平.
            // Above 30, years 16 to 30, or 31 with month 4 or earlier, stay 平, and all others
            // become 令. Years after April of 31 also lose 30, so 33 becomes 3. A year of 0 or a
            // null means an empty date and gets no mark.
            int spNENBUN = D["X_NENBUN"].I;

			#region 納税義務者Ⅰ
			DT = D.T.Tables["KSYAIN1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				string spGengo32 = ((DR["C32"] == DBNull.Value) ? string.Empty : (string)DR["C32"]);
				int spNen25 = ((DR["C25"] == DBNull.Value) ? 0 : (int)DR["C25"]);
				int spTuki26 = ((DR["C26"] == DBNull.Value) ? 0 : (int)DR["C26"]);
				string spGengo33 = ((DR["C33"] == DBNull.Value) ? string.Empty : (string)DR["C33"]);
				int spNen28 = ((DR["C28"] == DBNull.Value) ? 0 : (int)DR["C28"]);
				int spTuki29 = ((DR["C29"] == DBNull.Value) ? 0 : (int)DR["C29"]);
				// 変更
				DR.BeginEdit();
				// The old mark, year and month are read into locals first. That lets the year call
				// still see the original 平 after the mark column has been rewritten to 令; reading
				// from the row would skip the year shift.
				DR["C32"] = GengoListAri_Gengo(spNENBUN, spGengo32, spNen25, spTuki26, true);
				DR["C25"] = GengoListAri_Nen(spNENBUN, spGengo32, spNen25, spTuki26, true);
				DR["C33"] = GengoListAri_Gengo(spNENBUN, spGengo33, spNen28, spTuki29, true);
				DR["C28"] = GengoListAri_Nen(spNENBUN, spGengo33, spNen28, spTuki29, true);
				DR.EndEdit();
			}
			#endregion

			#region 遺産分割協議書
			DT = D.T.Tables["KOBETU1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				// The as-cast requires every KOBETU1 row to be a DB.KOBETU1Row. Any other row type
				// gives null, and the next access throws.
				DR = DT.Rows[i_] as DB.KOBETU1Row;
				// 取得
				int spNen323 = ((DR["C323"] == DBNull.Value) ? 0 : (int)DR["C323"]);
				int spTuki324 = ((DR["C324"] == DBNull.Value) ? 0 : (int)DR["C324"]);
				// 変更
				DR.BeginEdit();
				// KOBETU1 stores no mark to start from. C338 receives a mark derived only from
				// year C323 and month C324, and C323 is then shifted.
				DR["C338"] = HeiseiKotei_Gengo(spNENBUN, spNen323, spTuki324);
				DR["C323"] = HeiseiKotei_Nen(spNENBUN, spNen323, spTuki324);
				DR.EndEdit();
			}
			#endregion

			#region 被相続人
			DT = D.T.Tables["KOBETU2"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				string spGengo402 = ((DR["C402"] == DBNull.Value) ? string.Empty : (string)DR["C402"]);
				int spNen403 = ((DR["C403"] == DBNull.Value) ? 0 : (int)DR["C403"]);
				int spTuki404 = ((DR["C404"] == DBNull.Value) ? 0 : (int)DR["C404"]);
				// 変更
				DR.BeginEdit();
				DR["C402"] = GengoListAri_Gengo(spNENBUN, spGengo402, spNen403, spTuki404, true);
				DR["C403"] = GengoListAri_Nen(spNENBUN, spGengo402, spNen403, spTuki404, true);
				// j_ runs from 0 to 10, so spNo runs over 42, 44, … 62, and the columns are built
				// by appending 3, 4 and 5. For j_ = 0 they are C423, C424 and C425; for j_ = 10
				// they are C623, C624 and C625. That makes eleven mark, year and month triples per
				// row.
				for(int j_=0; j_<=10; j_++)
				{
					int spNo = 42 + (2 * j_);
					// 取得
					string spGengo = ((DR["C"+spNo.ToString()+"3"] == DBNull.Value) ? string.Empty : (string)DR["C"+spNo.ToString()+"3"]);
					int spNen = ((DR["C"+spNo.ToString()+"4"] == DBNull.Value) ? 0 : (int)DR["C"+spNo.ToString()+"4"]);
					int spTuki = ((DR["C"+spNo.ToString()+"5"] == DBNull.Value) ? 0 : (int)DR["C"+spNo.ToString()+"5"]);
					// 変更
					DR["C"+spNo.ToString()+"3"] = GengoListAri_Gengo(spNENBUN, spGengo, spNen, spTuki, true);
					DR["C"+spNo.ToString()+"4"] = GengoListAri_Nen(spNENBUN, spGengo, spNen, spTuki, true);
				}
				DR.EndEdit();
			}
			#endregion

			#region 個別処理(国税)
			// Three mark, year and month triples are converted per KOBETU4 row, each with its own
			// stored mark.
			DT = D.T.Tables["KOBETU4"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				string spGengo851 = ((DR["C851"] == DBNull.Value) ? string.Empty : (string)DR["C851"]);
				int spNen852 = ((DR["C852"] == DBNull.Value) ? 0 : (int)DR["C852"]);
				int spTuki853 = ((DR["C853"] == DBNull.Value) ? 0 : (int)DR["C853"]);
				string spGengo855 = ((DR["C855"] == DBNull.Value) ? string.Empty : (string)DR["C855"]);
				int spNen856 = ((DR["C856"] == DBNull.Value) ? 0 : (int)DR["C856"]);
				int spTuki857 = ((DR["C857"] == DBNull.Value) ? 0 : (int)DR["C857"]);
				string spGengo1441 = ((DR["C1441"] == DBNull.Value) ? string.Empty : (string)DR["C1441"]);
				int spNen1442 = ((DR["C1442"] == DBNull.Value) ? 0 : (int)DR["C1442"]);
				int spTuki1443 = ((DR["C1443"] == DBNull.Value) ? 0 : (int)DR["C1443"]);

				// 変更
				DR.BeginEdit();
				DR["C851"] = GengoListAri_Gengo(spNENBUN, spGengo851, spNen852, spTuki853, true);
				DR["C852"] = GengoListAri_Nen(spNENBUN, spGengo851, spNen852, spTuki853, true);
				DR["C855"] = GengoListAri_Gengo(spNENBUN, spGengo855, spNen856, spTuki857, true);
				DR["C856"] = GengoListAri_Nen(spNENBUN, spGengo855, spNen856, spTuki857, true);
				DR["C1441"] = GengoListAri_Gengo(spNENBUN, spGengo1441, spNen1442, spTuki1443, true);
				DR["C1442"] = GengoListAri_Nen(spNENBUN, spGengo1441, spNen1442, spTuki1443, true);
				DR.EndEdit();
			}
			#endregion

			#region 個別処理(相続開始前3年内取得分)
			// KOBETU6 holds no stored marks for these dates, so C1305 and C1306 receive marks
			// derived from year and month, and the year columns are shifted.
			DT = D.T.Tables["KOBETU6"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				int spNen1180 = ((DR["C1180"] == DBNull.Value) ? 0 : (int)DR["C1180"]);
				int spTuki1181 = ((DR["C1181"] == DBNull.Value) ? 0 : (int)DR["C1181"]);
				int spNen1187 = ((DR["C1187"] == DBNull.Value) ? 0 : (int)DR["C1187"]);
				int spTuki1188 = ((DR["C1188"] == DBNull.Value) ? 0 : (int)DR["C1188"]);
				int spNen1131 = ((DR["C1131"] == DBNull.Value) ? 0 : (int)DR["C1131"]);
				int spTuki1132 = ((DR["C1132"] == DBNull.Value) ? 0 : (int)DR["C1132"]);


				// 変更
				DR.BeginEdit();

				// （和暦添字無し）
				DR["C1305"] = GengoNashi_Gengo(spNENBUN, spNen1180, spTuki1181);
				DR["C1180"] = GengoNashi_Nen(spNENBUN, spNen1180, spTuki1181);
				DR["C1306"] = GengoNashi_Gengo(spNENBUN, spNen1187, spTuki1188);
				DR["C1187"] = GengoNashi_Nen(spNENBUN, spNen1187, spTuki1188);
				// Only in the full pass are C1307 and C1109 and the C1113 and C1114 triple
				// converted. The narrow pass leaves them as read.
				if (IsTounen_)
				{
					int spNen_Ridatu = ((DR["C1109"] == DBNull.Value) ? 0 : (int)DR["C1109"]);
					int spTuki_Ridatu = ((DR["C1110"] == DBNull.Value) ? 0 : (int)DR["C1110"]);
					string spGengo1113 = ((DR["C1113"] == DBNull.Value) ? string.Empty : (string)DR["C1113"]);
					int spNen1114 = ((DR["C1114"] == DBNull.Value) ? 0 : (int)DR["C1114"]);
					int spTuki1115 = ((DR["C1115"] == DBNull.Value) ? 0 : (int)DR["C1115"]);

					string spGengo_Ridatu = string.Empty;
					// The mark is worked out inline with the same rule as GengoNashi_Gengo. For
					// example, spNENBUN 31 with year 31 and month 6 gives "令", and C1109 then
					// becomes 1.
					if (spNENBUN <= 30)
					{
						if (spNen_Ridatu > 0) spGengo_Ridatu = "平";
					}
					else
					{
						if (spNen_Ridatu > 0)
							spGengo_Ridatu = ((spNen_Ridatu > 15 && spNen_Ridatu <= 30) || (spNen_Ridatu == 31 && spTuki_Ridatu <= 4)) ? "平" : "令";
					}
					DR["C1307"] = spGengo_Ridatu;
					DR["C1109"] = GengoNashi_Nen(spNENBUN, spNen_Ridatu, spTuki_Ridatu);
					DR["C1113"] = GengoListAri_Gengo(spNENBUN, spGengo1113, spNen1114, spTuki1115, true);
					DR["C1114"] = GengoListAri_Nen(spNENBUN, spGengo1113, spNen1114, spTuki1115, true);
                }
				#region 判定区分 (0:作成 1：比較なし 2：比較あり)
				// C1061 picks the case. At 0 the outcome depends on the A_C1131 selector and the
				// pass. Any other value, which the region title lists as with or without
				// comparison, converts C1309 and C1131 in both passes.
				int hanteikubun = ((DR["C1061"] == DBNull.Value) ? 0 : (byte)DR["C1061"]);
				if (hanteikubun == 0)
				{
					//相続開始年月
					int hanteisentaku = ((DR["A_C1131"] == DBNull.Value) ? 0 : (byte)DR["A_C1131"]);
					// Selector 3 always sets A_C1309 to 3. Unlike the other branches, a year of 0
					// here leaves C1131 as it is.
					if (hanteisentaku == 3)
					{
						if (spNENBUN <= 30)
						{
							DR["A_C1309"] = 3;
							DR["C1309"] = spNen1131 > 0 ? "平" : "";
						}
						else
						{
							DR["A_C1309"] = 3;

							if (spNen1131 > 0)
							{
								DR["C1309"] = (spNen1131 > 15 && spNen1131 <= 30) || (spNen1131 == 31 && spTuki1132 <= 4) ? "平" : "令";
								// Only years past April of 31 are shifted. For example, year 33
								// month 1 gives mark "令" and C1131 = 3. Year 2 also gives "令" but
								// stays 2.
								if (spNen1131 > 30 && !(spNen1131 == 31 && spTuki1132 <= 4))
								{
									DR["C1131"] = spNen1131 - 30;
								}
							}
							else
							{
								DR["C1309"] = "";
							}
						}

					}
					else if (IsTounen_)
					{
						// With C1061 at 0 and another selector, conversion happens only in the
						// full pass. A zero year clears the mark and resets C1131 to 0.
						if (spNENBUN <= 30)
						{
							if (spNen1131 > 0)
							{
								DR["C1309"] = "平";
							}
							else
							{
								DR["C1309"] = "";
								DR["C1131"] = 0;
							}
						}
						else
						{
							if (spNen1131 > 0)
							{
								DR["C1309"] = (spNen1131 > 15 && spNen1131 <= 30) || (spNen1131 == 31 && spTuki1132 <= 4) ? "平" : "令";
								if (spNen1131 > 30 && !(spNen1131 == 31 && spTuki1132 <= 4))
								{
									DR["C1131"] = spNen1131 - 30;
								}
							}
							else
							{
								DR["C1309"] = "";
								DR["C1131"] = 0;
							}
						}
					}
				}
				else
				{
					// A_C1309 becomes 2 only in the full pass, and only when a year is present; a
					// zero year clears both the mark and C1131.
					if (spNENBUN <= 30)
					{
						if (spNen1131 > 0)
						{
							DR["C1309"] = "平";
							if (IsTounen_)
							{
								DR["A_C1309"] = 2;
							}
						}
						else
						{
							DR["C1309"] = "";
							DR["C1131"] = 0;
						}
					}
					else
					{
						if (spNen1131 > 0)
						{
							DR["C1309"] = (spNen1131 > 15 && spNen1131 <= 30) || (spNen1131 == 31 && spTuki1132 <= 4) ? "平" : "令";
							if (IsTounen_)
							{
								DR["A_C1309"] = 2;
							}
							if (spNen1131 > 30 && !(spNen1131 == 31 && spTuki1132 <= 4))
							{
								DR["C1131"] = spNen1131 - 30;
							}
						}
						else
						{
							DR["C1309"] = "";
							DR["C1131"] = 0;
						}
					}
				}
				#endregion

				DR.EndEdit();
			}
			#endregion
			#region 個別処理(相続税計算額の明細書・二次分)
			// KOBETU7 is handled only in the full pass.
			if (IsTounen_)
			{
				DT = D.T.Tables["KOBETU7"];
				for (int i_ = 0; i_ < DT.Rows.Count; i_++)
				{
					DR = DT.Rows[i_];
					// 取得
					int spNen1249 = ((DR["C1249"] == DBNull.Value) ? 0 : (int)DR["C1249"]);
					int spNen1330 = ((DR["C1330"] == DBNull.Value) ? 0 : (int)DR["C1330"]);
					int spNen1337 = ((DR["C1337"] == DBNull.Value) ? 0 : (int)DR["C1337"]);
					int spNen1270 = ((DR["C1270"] == DBNull.Value) ? 0 : (int)DR["C1270"]);
					// 変更
					DR.BeginEdit();
					// These marks use only the year, with no month and no year shift. Above
					// spNENBUN 30, a year of 15 or less gives 令 and anything higher gives 平, so
					// year 14 gives 令 and year 20 gives 平.
					DR["C1456"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen1249);
					DR["C1454"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen1330);
					DR["C1455"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen1337);
					DR["C1458"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen1270);
					DR.EndEdit();
				}
			}
			#endregion

			#region 提出先税務署名
			// C69 and C22 always get the fixed conversion. The C71 mark and year C28 follow C45
			// and the A_C28 selector, like C1309 in KOBETU6.
			DT = D.T.Tables["KSITYO1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				int spNen22 = ((DR["C22"] == DBNull.Value) ? 0 : (int)DR["C22"]);
				int spTuki23 = ((DR["C23"] == DBNull.Value) ? 0 : (int)DR["C23"]);
				int spNen28 = ((DR["C28"] == DBNull.Value) ? 0 : (int)DR["C28"]);
				int spTuki29 = ((DR["C29"] == DBNull.Value) ? 0 : (int)DR["C29"]);
				// 変更
				DR.BeginEdit();
				DR["C69"] = HeiseiKotei_Gengo(spNENBUN, spNen22, spTuki23);
				DR["C22"] = HeiseiKotei_Nen(spNENBUN, spNen22, spTuki23);
				int hanteikubun = ((DR["C45"] == DBNull.Value) ? 0 : (byte)DR["C45"]);
				if (hanteikubun == 0)
				{
					int hanteisentaku = ((DR["A_C28"] == DBNull.Value) ? 0 : (byte)DR["A_C28"]);
					// With C45 at 0 only selector 3 changes anything. Unlike KOBETU6 there is no
					// full-pass fallback, so other selectors leave C71 and C28 as they are.
					if (hanteisentaku == 3)
					{
                        if (spNENBUN <= 30)
                        {
                            DR["A_C71"] = 3;
                            DR["C71"] = spNen28 > 0 ? "平" : "";
                        }
                        else
                        {
                            DR["A_C71"] = 3;

                            if (spNen28 > 0)
                            {
                                DR["C71"] = (spNen28 > 15 && spNen28 <= 30) || (spNen28 == 31 && spTuki29 <= 4) ? "平" : "令";
                                if (spNen28 > 30 && !(spNen28 == 31 && spTuki29 <= 4))
                                {
                                    DR["C28"] = spNen28 - 30;
                                }
                            }
                            else
                            {
                                DR["C71"] = "";
                            }
                        }

					}
				}
				else
				{
					if (spNENBUN <= 30)
					{
						if (spNen28 > 0)
						{
							DR["C71"] = "平";
						}
						else
						{
							DR["C71"] = "";
							DR["C28"] = 0;
						}
					}
					else
					{
						if (spNen28 > 0)
						{
							DR["C71"] = ((spNen28 > 15 && spNen28 <= 30) || (spNen28 == 31 && spTuki29 <= 4)) ? "平" : "令";
							if (spNen28 > 30 && !(spNen28 == 31 && spTuki29 <= 4))
							{
								DR["C28"] = spNen28 - 30;
							}
						}
						else
						{
							DR["C71"] = "";
							DR["C28"] = 0;
						}
					}
				}
				DR.EndEdit();
			}
			#endregion

			#region 第15章・第19章共通
			// Two triples keep their stored marks (C63 and C68). Four year and month pairs get
			// marks written into C106 to C109.
			DT = D.T.Tables["TAISYK1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				string spGengo63 = ((DR["C63"] == DBNull.Value) ? string.Empty : (string)DR["C63"]);
				int spNen64 = ((DR["C64"] == DBNull.Value) ? 0 : (int)DR["C64"]);
				int spTuki65 = ((DR["C65"] == DBNull.Value) ? 0 : (int)DR["C65"]);
				string spGengo68 = ((DR["C68"] == DBNull.Value) ? string.Empty : (string)DR["C68"]);
				int spNen69 = ((DR["C69"] == DBNull.Value) ? 0 : (int)DR["C69"]);
				int spTuki70 = ((DR["C70"] == DBNull.Value) ? 0 : (int)DR["C70"]);
				int spNen84 = ((DR["C84"] == DBNull.Value) ? 0 : (int)DR["C84"]);
				int spTuki85 = ((DR["C85"] == DBNull.Value) ? 0 : (int)DR["C85"]);
				int spNen87 = ((DR["C87"] == DBNull.Value) ? 0 : (int)DR["C87"]);
				int spTuki88 = ((DR["C88"] == DBNull.Value) ? 0 : (int)DR["C88"]);
				int spNen92 = ((DR["C92"] == DBNull.Value) ? 0 : (int)DR["C92"]);
				int spTuki93 = ((DR["C93"] == DBNull.Value) ? 0 : (int)DR["C93"]);
				int spNen95 = ((DR["C95"] == DBNull.Value) ? 0 : (int)DR["C95"]);
				int spTuki96 = ((DR["C96"] == DBNull.Value) ? 0 : (int)DR["C96"]);
				// 変更
				DR.BeginEdit();
				DR["C63"] = GengoListAri_Gengo(spNENBUN, spGengo63, spNen64, spTuki65, true);
				DR["C64"] = GengoListAri_Nen(spNENBUN, spGengo63, spNen64, spTuki65, true);
				DR["C68"] = GengoListAri_Gengo(spNENBUN, spGengo68, spNen69, spTuki70, true);
				DR["C69"] = GengoListAri_Nen(spNENBUN, spGengo68, spNen69, spTuki70, true);
				DR["C106"] = HeiseiKotei_Gengo(spNENBUN, spNen84, spTuki85);
				DR["C84"] = HeiseiKotei_Nen(spNENBUN, spNen84, spTuki85);
				DR["C107"] = HeiseiKotei_Gengo(spNENBUN, spNen87, spTuki88);
				DR["C87"] = HeiseiKotei_Nen(spNENBUN, spNen87, spTuki88);
				DR["C108"] = HeiseiKotei_Gengo(spNENBUN, spNen92, spTuki93);
				DR["C92"] = HeiseiKotei_Nen(spNENBUN, spNen92, spTuki93);
				DR["C109"] = HeiseiKotei_Gengo(spNENBUN, spNen95, spTuki96);
				DR["C95"] = HeiseiKotei_Nen(spNENBUN, spNen95, spTuki96);
				DR.EndEdit();
			}
			#endregion

			#region 施設利用権関係
			// Editing starts before the reads, which makes no difference here because the values
			// are read into locals before any column is written.
			DT = D.T.Tables["SIYORY1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				DR.BeginEdit();
				int spNen84 = ((DR["C84"] == DBNull.Value) ? 0 : (int)DR["C84"]);
				int spTuki85 = ((DR["C85"] == DBNull.Value) ? 0 : (int)DR["C85"]);
				// 変更
				DR["C95"] = GengoNashi_Gengo(spNENBUN, spNen84, spTuki85);
				DR["C84"] = GengoNashi_Nen(spNENBUN, spNen84, spTuki85);

				if (IsTounen_)
				{
					int spNen184 = ((DR["C184"] == DBNull.Value) ? 0 : (int)DR["C184"]);
					DR["C195"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen184);
				}
				DR.EndEdit();

			}
			#endregion
			#region 立木の評価明細書 - 連年収穫逓減法用 -
			// The local names follow the mark columns C31, C51, C71 and C105, not the columns they
			// read. spNen31 holds C27, and spNen32 holds C28, which is passed as the month.
			DT = D.T.Tables["YZRIUK1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				DR.BeginEdit();
				int spNen31 = ((DR["C27"] == DBNull.Value) ? 0 : (int)DR["C27"]);
				int spNen32 = ((DR["C28"] == DBNull.Value) ? 0 : (int)DR["C28"]);
				int spNen51 = ((DR["C47"] == DBNull.Value) ? 0 : (int)DR["C47"]);
				int spNen52 = ((DR["C48"] == DBNull.Value) ? 0 : (int)DR["C48"]);
				int spNen71 = ((DR["C67"] == DBNull.Value) ? 0 : (int)DR["C67"]);
				int spNen72 = ((DR["C68"] == DBNull.Value) ? 0 : (int)DR["C68"]);
				int spNen105 = ((DR["C94"] == DBNull.Value) ? 0 : (int)DR["C94"]);
				int spNen106 = ((DR["C95"] == DBNull.Value) ? 0 : (int)DR["C95"]);
				// 変更
				DR["C31"] = GengoNashi_Gengo(spNENBUN, spNen31, spNen32);
				DR["C27"] = GengoNashi_Nen(spNENBUN, spNen31, spNen32);
				DR["C51"] = GengoNashi_Gengo(spNENBUN, spNen51, spNen52);
				DR["C47"] = GengoNashi_Nen(spNENBUN, spNen51, spNen52);
				DR["C71"] = GengoNashi_Gengo(spNENBUN, spNen71, spNen72);
				DR["C67"] = GengoNashi_Nen(spNENBUN, spNen71, spNen72);
				DR["C105"] = GengoNashi_Gengo(spNENBUN, spNen105, spNen106);
				DR["C94"] = GengoNashi_Nen(spNENBUN, spNen105, spNen106);

				// In the full pass four more marks are derived from single year columns with no
				// month and no shift: C127, C147, C167 and C194 feed C131, C151, C171 and C205.
				if (IsTounen_)
				{
					int spNen127 = ((DR["C127"] == DBNull.Value) ? 0 : (int)DR["C127"]);
					int spNen147 = ((DR["C147"] == DBNull.Value) ? 0 : (int)DR["C147"]);
					int spNen167 = ((DR["C167"] == DBNull.Value) ? 0 : (int)DR["C167"]);
					int spNen194 = ((DR["C194"] == DBNull.Value) ? 0 : (int)DR["C194"]);
					DR["C131"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen127);
					DR["C151"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen147);
					DR["C171"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen167);
					DR["C205"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen194);
				}
				DR.EndEdit();
			}
			#endregion

			#region 財産を取得していない者に係る相次相続控除用明細書
			// As in YZRIUK1, the second value of each pair (C24, C34) is passed as the month, and
			// the marks go into C27 and C37.
			DT = D.T.Tables["ASSENN1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				DR.BeginEdit();
				// 取得
				int spNen23 = ((DR["C23"] == DBNull.Value) ? 0 : (int)DR["C23"]);
				int spNen24 = ((DR["C24"] == DBNull.Value) ? 0 : (int)DR["C24"]);
				int spNen33 = ((DR["C33"] == DBNull.Value) ? 0 : (int)DR["C33"]);
				int spNen34 = ((DR["C34"] == DBNull.Value) ? 0 : (int)DR["C34"]);
				// 変更
				DR["C27"] = GengoNashi_Gengo(spNENBUN, spNen23, spNen24);
				DR["C23"] = GengoNashi_Nen(spNENBUN, spNen23, spNen24);
				DR["C37"] = GengoNashi_Gengo(spNENBUN, spNen33, spNen34);
				DR["C33"] = GengoNashi_Nen(spNENBUN, spNen33, spNen34);
				// 登録時のみのカラムあり
				if (IsTounen_)
				{
					// The locals are named after the mark columns: spNen127 reads C123 and
					// spNen137 reads C133.
					int spNen127 = ((DR["C123"] == DBNull.Value) ? 0 : (int)DR["C123"]);
					int spNen137 = ((DR["C133"] == DBNull.Value) ? 0 : (int)DR["C133"]);
					DR["C127"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen127);
					DR["C137"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen137);
				}
				DR.EndEdit();
			}
			#endregion
			#region 被相続人情報
			// Both triples keep the stored mark unless it is 平 and the date falls after April of
			// 31.
			DT = D.T.Tables["HIKYJU1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				string spGengo74 = ((DR["C74"] == DBNull.Value) ? string.Empty : (string)DR["C74"]);
				int spNen75 = ((DR["C75"] == DBNull.Value) ? 0 : (int)DR["C75"]);
				int spTuki76 = ((DR["C76"] == DBNull.Value) ? 0 : (int)DR["C76"]);
				string spGengo79 = ((DR["C79"] == DBNull.Value) ? string.Empty : (string)DR["C79"]);
				int spNen80 = ((DR["C80"] == DBNull.Value) ? 0 : (int)DR["C80"]);
				int spTuki81 = ((DR["C81"] == DBNull.Value) ? 0 : (int)DR["C81"]);
				// 変更
				DR.BeginEdit();
				DR["C74"] = GengoListAri_Gengo(spNENBUN, spGengo74, spNen75, spTuki76, true);
				DR["C75"] = GengoListAri_Nen(spNENBUN, spGengo74, spNen75, spTuki76, true);
				DR["C79"] = GengoListAri_Gengo(spNENBUN, spGengo79, spNen80, spTuki81, true);
				DR["C80"] = GengoListAri_Nen(spNENBUN, spGengo79, spNen80, spTuki81, true);
				DR.EndEdit();
			}
			#endregion

			#region 法定相続情報
			// 適用年月日(0) 計算書
			for (int i_ = 0; i_ <= 3; i_++)
			{
				// i_ 0 to 3 gives the prefixes "", "1", "2" and "3", so the keys run
				// GHOTEI_T_1_1_1, GHOTEI_T_11_1_1, GHOTEI_T_21_1_1 and GHOTEI_T_31_1_1. The narrow
				// pass stops after the first.
				string spNo = (i_ > 0 ) ? i_.ToString() : string.Empty;
				// 適用年月日
				D["GHOTEI_T_" + spNo + "1_1_18"].SS = GengoNashi_Gengo(spNENBUN, D["GHOTEI_T_" + spNo + "1_1_1"].I, D["GHOTEI_T_" + spNo + "1_1_2"].I);
				D["GHOTEI_T_" + spNo + "1_1_1"].SS = GengoNashi_Nen(spNENBUN, D["GHOTEI_T_" + spNo + "1_1_1"].I, D["GHOTEI_T_" + spNo + "1_1_2"].I).ToString();
				// 決定日
				D["GHOTEI_T_" + spNo + "1_1_20"].SS = HeiseiKotei_Gengo(spNENBUN, D["GHOTEI_T_" + spNo + "1_1_5"].I, D["GHOTEI_T_" + spNo + "1_1_6"].I);
				D["GHOTEI_T_" + spNo + "1_1_5"].SS = HeiseiKotei_Nen(spNENBUN, D["GHOTEI_T_" + spNo + "1_1_5"].I, D["GHOTEI_T_" + spNo + "1_1_6"].I).ToString();
				// In the narrow pass only the unsuffixed keys are converted; the others keep their
				// stored values.
				if (!IsTounen_) break;
			}
			#endregion

			#region 納税管理人に係る被相続人情報
			// 適用年月日(0) 納税管理人に係る被相続人情報
			for (int i_ = 0; i_ <= 3; i_++)
			{
				// Same four-prefix scheme as GHOTEI, with marks written into suffixes 12 and 14.
				string spNo = (i_ > 0 ) ? i_.ToString() : string.Empty;
				// 適用年月日
				D["GHKYJU_T_" + spNo + "1_1_12"].SS = GengoNashi_Gengo(spNENBUN, D["GHKYJU_T_" + spNo + "1_1_1"].I, D["GHKYJU_T_" + spNo + "1_1_2"].I);
				D["GHKYJU_T_" + spNo + "1_1_1"].SS = GengoNashi_Nen(spNENBUN, D["GHKYJU_T_" + spNo + "1_1_1"].I, D["GHKYJU_T_" + spNo + "1_1_2"].I).ToString();
				// 入電日
				D["GHKYJU_T_" + spNo + "1_1_14"].SS = HeiseiKotei_Gengo(spNENBUN, D["GHKYJU_T_" + spNo + "1_1_5"].I, D["GHKYJU_T_" + spNo + "1_1_6"].I);
				D["GHKYJU_T_" + spNo + "1_1_5"].SS = HeiseiKotei_Nen(spNENBUN, D["GHKYJU_T_" + spNo + "1_1_5"].I, D["GHKYJU_T_" + spNo + "1_1_6"].I).ToString();
				if (!IsTounen_) break;
			}
			#endregion

			#region 納税管理人に係る被相続人情報２
			// Three dates, C31, C34 and C37, each with month C32, C35 and C38 and mark C51, C52
			// and C53, follow the selector rule used for KOBETU6: selector 3 converts in both
			// passes, and other selectors convert only in the full pass.
			DT = D.T.Tables["HAITOU1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				DR.BeginEdit();
				int spNen31 = ((DR["C31"] == DBNull.Value) ? 0 : (int)DR["C31"]);
				int spNen32 = ((DR["C32"] == DBNull.Value) ? 0 : (int)DR["C32"]);
				int spNen34 = ((DR["C34"] == DBNull.Value) ? 0 : (int)DR["C34"]);
				int spNen35 = ((DR["C35"] == DBNull.Value) ? 0 : (int)DR["C35"]);
				int spNen37 = ((DR["C37"] == DBNull.Value) ? 0 : (int)DR["C37"]);
				int spNen38 = ((DR["C38"] == DBNull.Value) ? 0 : (int)DR["C38"]);
				// 変更

				int hanteisetaku = ((DR["A_C31"] == DBNull.Value) ? 0 : (byte)DR["A_C31"]);
				if (hanteisetaku == 3)
				{
					if (spNENBUN <= 30)
					{
						DR["A_C51"] = 3;
						DR["C51"] = spNen31 > 0 ? "平" : "";
					}
					else
					{
						DR["A_C51"] = 3;

						if (spNen31 > 0)
						{
							DR["C51"] = (spNen31 > 15 && spNen31 <= 30) || (spNen31 == 31 && spNen32 <= 4) ? "平" : "令";
							if (spNen31 > 30 && !(spNen31 == 31 && spNen32 <= 4))
							{
								DR["C31"] = spNen31 - 30;
							}
						}
						else
						{
							DR["C51"] = "";
						}
					}
				}
				else if (IsTounen_)
				{
					if (spNENBUN <= 30)
					{
						if (spNen31 > 0)
						{
							DR["C51"] = "平";
						}
						else
						{
							DR["C51"] = "";
							DR["C31"] = 0;
						}
					}
					else
					{
						if (spNen31 > 0)
						{
							DR["C51"] = (spNen31 > 15 && spNen31 <= 30) || (spNen31 == 31 && spNen32 <= 4) ? "平" : "令";
							if (spNen31 > 30 && !(spNen31 == 31 && spNen32 <= 4))
							{
								DR["C31"] = spNen31 - 30;
							}
						}
						else
						{
							DR["C51"] = "";
							DR["C31"] = 0;
						}
					}
				}

				// The second date repeats the first date's rules with its own selector A_C34.
				int hanteisetaku1 = ((DR["A_C34"] == DBNull.Value) ? 0 : (byte)DR["A_C34"]);
				if (hanteisetaku1 == 3)
				{
					if (spNENBUN <= 30)
					{
						DR["A_C52"] = 3;
						DR["C52"] = spNen34 > 0 ? "平" : "";
					}
					else
					{
						DR["A_C52"] = 3;

						if (spNen34 > 0)
						{
							DR["C52"] = (spNen34 > 15 && spNen34 <= 30) || (spNen34 == 31 && spNen35 <= 4) ? "平" : "令";
							if (spNen34 > 30 && !(spNen34 == 31 && spNen35 <= 4))
							{
								DR["C34"] = spNen34 - 30;
							}
						}
						else
						{
							DR["C52"] = "";
						}
					}
				}
				else if (IsTounen_)
				{
					if (spNENBUN <= 30)
					{
						if (spNen34 > 0)
						{
							DR["C52"] = "平";
						}
						else
						{
							DR["C52"] = "";
							DR["C34"] = 0;
						}
					}
					else
					{
						if (spNen34 > 0)
						{
							DR["C52"] = (spNen34 > 15 && spNen34 <= 30) || (spNen34 == 31 && spNen35 <= 4) ? "平" : "令";
							if (spNen34 > 30 && !(spNen34 == 31 && spNen35 <= 4))
							{
								DR["C34"] = spNen34 - 30;
							}
						}
						else
						{
							DR["C52"] = "";
							DR["C34"] = 0;
						}
					}
				}

				// The third date repeats the same rules with selector A_C37.
				int hanteisetaku2 = ((DR["A_C37"] == DBNull.Value) ? 0 : (byte)DR["A_C37"]);
				if (hanteisetaku2 == 3)
				{
					if (spNENBUN <= 30)
					{
						DR["A_C53"] = 3;
						DR["C53"] = spNen37 > 0 ? "平" : "";
					}
					else
					{
						DR["A_C53"] = 3;

						if (spNen37 > 0)
						{
							DR["C53"] = (spNen37 > 15 && spNen37 <= 30) || (spNen37 == 31 && spNen38 <= 4) ? "平" : "令";
							if (spNen37 > 30 && !(spNen37 == 31 && spNen38 <= 4))
							{
								DR["C37"] = spNen37 - 30;
							}
						}
						else
						{
							DR["C53"] = "";
						}
					}
				}
				else if (IsTounen_)
				{
					if (spNENBUN <= 30)
					{
						if (spNen37 > 0)
						{
							DR["C53"] = "平";
						}
						else
						{
							DR["C53"] = "";
							DR["C37"] = 0;
						}
					}
					else
					{
						if (spNen37 > 0)
						{
							DR["C53"] = (spNen37 > 15 && spNen37 <= 30) || (spNen37 == 31 && spNen38 <= 4) ? "平" : "令";
							if (spNen37 > 30 && !(spNen37 == 31 && spNen38 <= 4))
							{
								DR["C37"] = spNen37 - 30;
							}
						}
						else
						{
							DR["C53"] = "";
							DR["C37"] = 0;
						}
					}
				}

				// Full pass only: three more year-only marks, from C131, C134 and C137.
				if (IsTounen_)
				{
					int spNen131 = ((DR["C131"] == DBNull.Value) ? 0 : (int)DR["C131"]);
					int spNen134 = ((DR["C134"] == DBNull.Value) ? 0 : (int)DR["C134"]);
					int spNen137 = ((DR["C137"] == DBNull.Value) ? 0 : (int)DR["C137"]);
					DR["C154"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen131);
					DR["C155"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen134);
					DR["C156"] = GengoNashi_Gengo_Zenkai(spNENBUN, spNen137);
				}
				DR.EndEdit();
			}
			#endregion
			

			#region 納税管理人に係る被相続人情報２
			// 適用年月日(0) 納税管理人に係る被相続人情報２
			for (int i_ = 0; i_ <= 3; i_++)
			{
				// Four converted dates and one fixed one per prefix. As in the other loops, the
				// narrow pass handles only the unsuffixed keys.
				string spNo = (i_ > 0 ) ? i_.ToString() : string.Empty;
				// 適用年月日
				D["GHAITO_T_" + spNo + "1_1_21"].SS = GengoNashi_Gengo(spNENBUN, D["GHAITO_T_" + spNo + "1_1_1"].I, D["GHAITO_T_" + spNo + "1_1_2"].I);
				D["GHAITO_T_" + spNo + "1_1_1"].SS = GengoNashi_Nen(spNENBUN, D["GHAITO_T_" + spNo + "1_1_1"].I, D["GHAITO_T_" + spNo + "1_1_2"].I).ToString();
				// 帰化した年月日
				D["GHAITO_T_" + spNo + "1_1_23"].SS = GengoNashi_Gengo(spNENBUN, D["GHAITO_T_" + spNo + "1_1_4"].I, D["GHAITO_T_" + spNo + "1_1_5"].I);
				D["GHAITO_T_" + spNo + "1_1_4"].SS = GengoNashi_Nen(spNENBUN, D["GHAITO_T_" + spNo + "1_1_4"].I, D["GHAITO_T_" + spNo + "1_1_5"].I).ToString();
				D["GHAITO_T_" + spNo + "1_1_25"].SS = GengoNashi_Gengo(spNENBUN, D["GHAITO_T_" + spNo + "1_1_7"].I, D["GHAITO_T_" + spNo + "1_1_8"].I);
				D["GHAITO_T_" + spNo + "1_1_7"].SS = GengoNashi_Nen(spNENBUN, D["GHAITO_T_" + spNo + "1_1_7"].I, D["GHAITO_T_" + spNo + "1_1_8"].I).ToString();
				D["GHAITO_T_" + spNo + "1_1_27"].SS = GengoNashi_Gengo(spNENBUN, D["GHAITO_T_" + spNo + "1_1_10"].I, D["GHAITO_T_" + spNo + "1_1_11"].I);
				D["GHAITO_T_" + spNo + "1_1_10"].SS = GengoNashi_Nen(spNENBUN, D["GHAITO_T_" + spNo + "1_1_10"].I, D["GHAITO_T_" + spNo + "1_1_11"].I).ToString();
				// 入電日
				D["GHAITO_T_" + spNo + "1_1_29"].SS = HeiseiKotei_Gengo(spNENBUN, D["GHAITO_T_" + spNo + "1_1_14"].I, D["GHAITO_T_" + spNo + "1_1_15"].I);
				D["GHAITO_T_" + spNo + "1_1_14"].SS = HeiseiKotei_Nen(spNENBUN, D["GHAITO_T_" + spNo + "1_1_14"].I, D["GHAITO_T_" + spNo + "1_1_15"].I).ToString();
				if (!IsTounen_) break;
			}
			#endregion

			#region 第19表 代襲相続人
			// 代襲相続人
			D["KZDAIR_T_1_1_101"].SS = GengoNashi_Gengo(spNENBUN, D["KZDAIR_T_1_1_2"].I, D["KZDAIR_T_1_1_3"].I);
			// The year is shifted only after the line above has taken its mark from the
			// unconverted value.
			D["KZDAIR_T_1_1_2"].SS = GengoNashi_Nen(spNENBUN, D["KZDAIR_T_1_1_2"].I, D["KZDAIR_T_1_1_3"].I).ToString();
			// 養子の代襲相続人
			D["KZDAIR_T_2_1_102"].SS = GengoNashi_Gengo(spNENBUN, D["KZDAIR_T_2_1_3"].I, D["KZDAIR_T_2_1_4"].I);
			D["KZDAIR_T_2_1_3"].SS = GengoNashi_Nen(spNENBUN, D["KZDAIR_T_2_1_3"].I, D["KZDAIR_T_2_1_4"].I).ToString();
			// 割合証明書
			if (spNENBUN <= 30)
			{
				// At spNENBUN 30 or less a positive year keeps its text and gets 平, and a zero or
				// negative one becomes "0" with an empty mark.
				D["KZDAIR_T_5_1_102"].SS = D["KZDAIR_T_5_1_3"].I > 0 ? "平" : "";
				D["KZDAIR_T_5_1_3"].SS = D["KZDAIR_T_5_1_3"].I > 0 ? D["KZDAIR_T_5_1_3"].S : "0";
			}
			else
			{
				if (D["KZDAIR_T_5_1_3"].I > 0)
				{
					// This split uses no month. Year 31 always stays 平 and is not shifted, while
					// 32 becomes 令 and turns into 2.
					D["KZDAIR_T_5_1_102"].SS = (D["KZDAIR_T_5_1_3"].I > 15 && D["KZDAIR_T_5_1_3"].I <= 31) ? "平" : "令";
				}
				else
				{
					D["KZDAIR_T_5_1_102"].SS = "";
				}
				D["KZDAIR_T_5_1_3"].SS = (D["KZDAIR_T_5_1_3"].I > 31) ? (D["KZDAIR_T_5_1_3"].I - 30).ToString() : D["KZDAIR_T_5_1_3"].S;
			}
			// 被相続人から交付
			D["KZDAIR_T_5_2_102"].SS = HeiseiKotei_Gengo(spNENBUN, D["KZDAIR_T_5_2_3"].I, D["KZDAIR_T_5_2_4"].I);
			// Sections 5_2 to 5_4 hold two dates each, converted with the fixed helpers; each mark
			// is derived before its year is overwritten.
			D["KZDAIR_T_5_2_3"].SS = HeiseiKotei_Nen(spNENBUN, D["KZDAIR_T_5_2_3"].I, D["KZDAIR_T_5_2_4"].I).ToString();
			D["KZDAIR_T_5_2_106"].SS = HeiseiKotei_Gengo(spNENBUN, D["KZDAIR_T_5_2_7"].I, D["KZDAIR_T_5_2_8"].I);
			D["KZDAIR_T_5_2_7"].SS = HeiseiKotei_Nen(spNENBUN, D["KZDAIR_T_5_2_7"].I, D["KZDAIR_T_5_2_8"].I).ToString();
			// 相続人から交付
			D["KZDAIR_T_5_3_102"].SS = HeiseiKotei_Gengo(spNENBUN, D["KZDAIR_T_5_3_3"].I, D["KZDAIR_T_5_3_4"].I);
			D["KZDAIR_T_5_3_3"].SS = HeiseiKotei_Nen(spNENBUN, D["KZDAIR_T_5_3_3"].I, D["KZDAIR_T_5_3_4"].I).ToString();
			D["KZDAIR_T_5_3_106"].SS = HeiseiKotei_Gengo(spNENBUN, D["KZDAIR_T_5_3_7"].I, D["KZDAIR_T_5_3_8"].I);
			D["KZDAIR_T_5_3_7"].SS = HeiseiKotei_Nen(spNENBUN, D["KZDAIR_T_5_3_7"].I, D["KZDAIR_T_5_3_8"].I).ToString();
			// 被相続人から交付
			D["KZDAIR_T_5_4_102"].SS = HeiseiKotei_Gengo(spNENBUN, D["KZDAIR_T_5_4_3"].I, D["KZDAIR_T_5_4_4"].I);
			D["KZDAIR_T_5_4_3"].SS = HeiseiKotei_Nen(spNENBUN, D["KZDAIR_T_5_4_3"].I, D["KZDAIR_T_5_4_4"].I).ToString();
			D["KZDAIR_T_5_4_106"].SS = HeiseiKotei_Gengo(spNENBUN, D["KZDAIR_T_5_4_7"].I, D["KZDAIR_T_5_4_8"].I);
			D["KZDAIR_T_5_4_7"].SS = HeiseiKotei_Nen(spNENBUN, D["KZDAIR_T_5_4_7"].I, D["KZDAIR_T_5_4_8"].I).ToString();
			#endregion

			#region 日本年金機構関連情報
			// Neither table stores a mark here; only years are shifted. C51 is converted only when
			// KKIHON_T_1_1_5 is 1, and C67 is converted in every case.
			DT = D.T.Tables["NIPPAN1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 時効中断の事実のあった年月日
				int spNen51 = ((DR["C51"] == DBNull.Value) ? 0 : (int)DR["C51"]);
				int spTuki52 = ((DR["C52"] == DBNull.Value) ? 0 : (int)DR["C52"]);
				int spNen67 = ((DR["C67"] == DBNull.Value) ? 0 : (int)DR["C67"]);
				int spTuki68 = ((DR["C68"] == DBNull.Value) ? 0 : (int)DR["C68"]);
				DR.BeginEdit();

				if (D["KKIHON_T_1_1_5"].I == 1)
				{
					DR["C51"] = GengoNashi_Nen(spNENBUN, spNen51, spTuki52);
				}

				DR["C67"] = GengoNashi_Nen(spNENBUN, spNen67, spTuki68);

				DR.EndEdit();
			}
			#endregion

			#region 納税通告書
			// Same rules as NIPPAN1: C51 depends on KKIHON_T_1_1_5, and C69 is always converted.
			DT = D.T.Tables["NNOTOK1"];
			for (int i_ = 0; i_ < DT.Rows.Count; i_++)
			{
				DR = DT.Rows[i_];
				// 取得
				int spNen51 = ((DR["C51"] == DBNull.Value) ? 0 : (int)DR["C51"]);
				int spTuki52 = ((DR["C52"] == DBNull.Value) ? 0 : (int)DR["C52"]);
				// 和暦域
				int spNen69 = ((DR["C69"] == DBNull.Value) ? 0 : (int)DR["C69"]);
				int spTuki70 = ((DR["C70"] == DBNull.Value) ? 0 : (int)DR["C70"]);
				DR.BeginEdit();

				if (D["KKIHON_T_1_1_5"].I == 1)
				{
					DR["C51"] = GengoNashi_Nen(spNENBUN, spNen51, spTuki52);
				}

				DR["C69"] = GengoNashi_Nen(spNENBUN, spNen69, spTuki70);

				DR.EndEdit();
			}
			#endregion
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// </summary>
		/// <param name="nenbun_">年分</param>
		/// <param name="nen_">年</param>
		/// <param name="tuki_">月</param>
		/// <param name="IsYomikomi_">読込時ON</param>
		/// <returns></returns>
        public static string GengoNashi_Gengo(int nenbun_, int nen_, int tuki_, bool IsYomikomi_ = true)
		{
			// An empty string means no date. Read mode (the default, and the only one used here)
			// treats spNENBUN 30 or less as all 平. Otherwise only below 30 is. For spNENBUN 31:
			// (10,1) gives 令, (31,4) gives 平, (31,5) gives 令, (40,1) gives 令. Year 31 with month 0
			// counts as April or earlier and stays 平.
			string spStr = string.Empty;
			if (IsYomikomi_)
			{
				if (nenbun_ <= 30)
				{
					if (nen_ > 0) spStr = "平";
				}
				else
				{
					if (nen_ > 0)
						spStr = (nen_ > 15 && nen_ <= 30) || (nen_ == 31 && tuki_ <= 4) ? "平" : "令";
				}
			}
			else
			{
				if (nenbun_ < 30)
				{
					if (nen_ > 0) spStr = "平";
				}
				else
				{
					if (nen_ > 0)
						spStr = (nen_ > 15 && nen_ <= 30) || (nen_ == 31 && tuki_ <= 4) ? "平" : "令";
				}
			}
			return spStr;
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// </summary>
		/// <param name="nenbun_">年分</param>
		/// <param name="nen_">年</param>
		/// <returns></returns>
		public static string GengoNashi_Gengo_Zenkai(int nenbun_, int nen_)
		{
			// Decides from the year alone, with no month check. Above spNENBUN 30, years 1 to 15
			// give 令 and 16 or more give 平, so year 31 gives 平 and year 15 gives 令. A year of 0
			// gives an empty string.
			string spStr = string.Empty;
			if (nenbun_ <= 30)
			{
				if (nen_ > 0) spStr = "平";
			}
			else
			{
				if (nen_ > 0) spStr = nen_ <= 15 ? "令" : "平";
			}
			return spStr;
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// </summary>
		/// <param name="nenbun_">年分</param>
		/// <param name="nen_">年</param>
		/// <param name="tuki_">月</param>
		/// <param name="IsYomikomi_">読込時ON</param>
		/// <returns></returns>
        public static int GengoNashi_Nen(int nenbun_, int nen_, int tuki_, bool IsYomikomi_ = true)
		{
			// Pairs with GengoNashi_Gengo. Years up to 30, and 31 with month 4 or earlier, stay as
			// they are; later years lose 30. So (31,5) gives 1, matching the mark 令, and (45,1)
			// gives 15. In non-read mode below 30 the year is returned as given, even if it is 0
			// or negative.
			int spInt = 0;
			if (IsYomikomi_)
			{
				if (nenbun_ <= 30)
				{
					if (nen_ > 0)
						spInt = nen_;
				}
				else
				{
					if (nen_ > 0)
						spInt = nen_ <= 30 || (nen_ == 31 && tuki_ <= 4) ? nen_ : nen_ - 30;
				}
			}
			else
			{
				if (nenbun_ < 30)
				{
					spInt = nen_;
				}
				else
				{
					if (nen_ > 0)
						spInt = nen_ <= 30 || (nen_ == 31 && tuki_ <= 4) ? nen_ : nen_ - 30;
				}
			}
			return spInt;
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// </summary>
		/// <param name="nenbun_">年分</param>
		/// <param name="nen_">年</param>
		/// <param name="tuki_">月</param>
		/// <returns></returns>
		public static string HeiseiKotei_Gengo(int nenbun_, int nen_, int tuki_)
		{
			// Gives the same result as GengoNashi_Gengo in read mode for every input.
			string spStr = string.Empty;
			if (nenbun_ <= 30)
			{
				if (nen_ > 0) spStr = "平";
			}
			else
			{
				if (nen_ > 0)
					spStr = (nen_ > 15 && nen_ <= 30) || (nen_ == 31 && tuki_ <= 4) ? "平" : "令";
			}
			return spStr;
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// </summary>
		/// <param name="nenbun_">年分</param>
		/// <param name="nen_">年</param>
		/// <param name="tuki_">月</param>
		/// <returns></returns>
		public static int HeiseiKotei_Nen(int nenbun_, int nen_, int tuki_)
		{
			// Gives the same result as GengoNashi_Nen in read mode. A year of 0 or less returns 0.
			int spInt = 0;
			if (nenbun_ <= 30)
			{
				if (nen_ > 0) spInt = nen_;
			}
			else
			{
				if (nen_ > 0)
					spInt = nen_ <= 30 || (nen_ == 31 && tuki_ <= 4) ? nen_ : nen_ - 30;
			}
			return spInt;
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// 元号に平成が選択されていて、令和に当たる年月の場合は令和に変更する
		/// </summary>
		/// <param name="nenbun_"></param>
		/// <param name="gengo_"></param>
		/// <param name="nen_"></param>
		/// <param name="tuki_"></param>
		/// <param name="IsYomikomi_"></param>
		/// <returns></returns>
		public static string GengoListAri_Gengo(int nenbun_, string gengo_, int nen_, int tuki_, bool IsYomikomi_)
		{
			// The stored mark is returned unchanged unless it is 平 and the date falls in Reiwa:
			// year 31 with month 5 or later, or years 32 to 99. Any other mark, an empty one, or a
			// year of 100 or more passes through. Read mode requires spNENBUN above 30, the other
			// mode 30 or above.
			string spStr = gengo_;
			if (IsYomikomi_)
			{
				if ((nenbun_ > 30)
					&& ((gengo_ == "平" && nen_ == 31 && tuki_ >= 5) || (gengo_ == "平" && nen_ >= 32 && nen_ < 100)))
				{
					spStr = "令";
				}
			}
			else
			{
				if ((nenbun_ >= 30)
					&& ((gengo_ == "平" && nen_ == 31 && tuki_ >= 5) || (gengo_ == "平" && nen_ >= 32 && nen_ < 100)))
				{
					spStr = "令";
				}
			}
			return spStr;
		}
		/// <summary>
		/// 平成空白表示の独自処理です。
		/// </summary>
		/// <param name="nenbun_"></param>
		/// <param name="gengo_"></param>
		/// <param name="nen_"></param>
		/// <param name="tuki_"></param>
		/// <param name="IsYomikomi_"></param>
		/// <returns></returns>
		public static int GengoListAri_Nen(int nenbun_, string gengo_, int nen_, int tuki_, bool IsYomikomi_)
		{

			// Uses the same condition as GengoListAri_Gengo and subtracts 30 when it holds, so
			// ("平", 31, 5) gives 1 and ("平", 45, 2) gives 15. It needs the original mark, which is
			// why callers pass values read before the mark column is rewritten.
			int spInt = nen_;

			if (IsYomikomi_)
			{
				if ((nenbun_ > 30) 
					&& ((gengo_ == "平" && nen_ == 31 && tuki_ >= 5) || (gengo_ == "平" && nen_ >= 32 && nen_ < 100)))
				{
					spInt = nen_ - 30;
				}
			}
			else
			{
				if ((nenbun_ >= 30) 
					&& ((gengo_ == "平" && nen_ == 31 && tuki_ >= 5) || (gengo_ == "平" && nen_ >= 32 && nen_ < 100)))
				{
					spInt = nen_ - 30;
				}
			}
			return spInt;
		}
		#endregion
	}
}
