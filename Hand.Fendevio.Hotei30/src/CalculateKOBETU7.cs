/*
 * Fills each KOBETU7 row from the KOBETU6, KOBETU2 and KSYAIN1 rows paired with it and from single
 * DataManager fields, inside a BeginEdit/EndEdit pair. For each row it first sets the A_C
 * attribute columns to one shared value. It then derives era values, category codes and flag
 * columns, and joins multi-line entry fields. Next it fills default zeros and staff data. Last, it
 * rewrites zone codes using lookup groups held in the matching KOBETU2 row.
 */
using System;

namespace Hand.Fendevio.Hotei30
{
	//***************************************
	//　ブロック名：　KOBETU7
	//　説明　　：　計算ツールで作られたソースプログラム
	//　　　　　　　この中への手書きによる変更は行わないこと
	//　　　　　　　次回更新時に変更が消える可能性がある
	//***************************************
	/// <summary>
	/// 個別指定情報 ブロック(7)
	/// </summary>
	public class CalculateKOBETU7 : Hand.Fendevio.Lambda.ICalculate
	{
		#region ICalculate メンバ

		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName { get { return "KOBETU7"; } }

		/// <summary>
		/// 計算処理
		/// </summary>
		/// <param name="D"></param>
		/// <param name="eventArgs_"></param>
		public void Calculate(
			Hand.Fendevio.Lambda.DataManager D,
			EventArgs eventArgs_
		)
		{
			try
			{
				// 特認記入欄
				bool bTokunin = D[ "KKIHON_T_1_1_7" ].I == 1;
				// Sorting all three tables by VIEWIDX is what lines up row i of KOBETU7, KOBETU6
				// and KOBETU2; the empty filter selects every row.
				System.Data.DataRow[] kobetu7Rows = D.T.Tables[ "KOBETU7" ].Select( "", "VIEWIDX" );
				System.Data.DataRow[] kobetu6Rows = D.T.Tables[ "KOBETU6" ].Select( "", "VIEWIDX" );
				System.Data.DataRow[] kobetu2Rows = D.T.Tables[ "KOBETU2" ].Select( "", "VIEWIDX" );
				DB.KOBETU7Row kobetu7Row;
				DB.KOBETU6Row kobetu6Row;
				DB.KOBETU2Row kobetu2Row;
				DB.KSYAIN1Row ksyain1Row;
				// The loop count comes from KOBETU6 alone, so KOBETU7 and KOBETU2 must each hold
				// at least as many rows or the indexing below throws.
				int cnt = kobetu6Rows.Length;
				byte editable = D["DKIHON_T_1_1_2"].I == 0 ? (byte)1 : (byte)2;
				for (int i = 0; i < cnt; i++)
				{
					kobetu7Row = (DB.KOBETU7Row)kobetu7Rows[i];
					kobetu6Row = (DB.KOBETU6Row)kobetu6Rows[i];
					kobetu7Row.BeginEdit();
					kobetu6Row.BeginEdit();
					kobetu2Row = (DB.KOBETU2Row)kobetu2Rows[i];
					// Takes the first KSYAIN1 child through R_KOBETU6, so each KOBETU6 row needs
					// at least one; its C36 and C37 later fill C1417 and C1418.
					ksyain1Row = kobetu6Row.GetChildRows( "R_KOBETU6" )[0] as DB.KSYAIN1Row;

					// 記入要否
					for( int k = 1203; k <= 1377; k ++ )
					{
						// Every A_C column from 1203 to 1377 not listed below gets the shared
						// value (1 when DKIHON_T_1_1_2 is 0, else 2); listed ones keep theirs.
						// A_C1203 is set, A_C1212 is left alone.
						switch( k )
						{
							// 記入要否
							case  1212:
							case  1214:
							case  1248:
							case  1256:
							case  1262:
							case  1263:
							case  1265:
							case  1266:
							case  1267:
							case  1280:
							case  1281:
							case  1283:
							case  1284:
							case  1285:
							case  1286:
							case  1287:
							case  1288:
							case  1289:
							case  1290:
							case  1291:
							case  1292:
							case  1293:
							case  1297:
							case  1303:
							case  1304:
							case  1309:
							case  1310:
							case  1311:
							case  1312:
							case  1313:
							case  1314:
							case  1315:
							case  1316:
							case  1317:
							case  1318:
							case  1319:
							case  1320:
							case  1321:
							case  1322:
							case  1323:
							case  1324:
							case  1325:
							case  1326:
							case  1329:
							case  1334:
							case  1336:
							case  1341:
							case  1344:
							case  1346:
							case  1348:
							case  1350:
							case  1352:
							case  1354:
							case  1356:
							case  1358:
							case  1360:
							case  1362:
							case  1364:
							case  1366:
							case  1368:
							case  1370:
							case  1372:
							case  1374:
							case  1376:
							break;
							default:
								kobetu7Row[ "A_C" + k.ToString() ] = editable;
							break;
						}
					}
					// These five lie past the loop's 1377 limit. The fixed 1 assignments that
					// follow run last, so A_C1297, A_C1325, A_C1326, A_C1415, A_C1416 and every
					// fourth column from A_C1344 to A_C1376 end as 1 whatever the shared value is.
					kobetu7Row["A_C1414"] = editable;
					kobetu7Row["A_C1454"] = editable;
					kobetu7Row["A_C1455"] = editable;
					kobetu7Row["A_C1456"] = editable;
					kobetu7Row["A_C1458"] = editable;

					// 記入不要とする
					kobetu7Row["A_C1325"] = (byte)1;
					kobetu7Row["A_C1326"] = (byte)1;
					kobetu7Row["A_C1415"] = (byte)1;
					kobetu7Row["A_C1416"] = (byte)1;
					kobetu7Row["A_C1344"] = (byte)1;
					kobetu7Row["A_C1348"] = (byte)1;
					kobetu7Row["A_C1352"] = (byte)1;
					kobetu7Row["A_C1356"] = (byte)1;
					kobetu7Row["A_C1360"] = (byte)1;
					kobetu7Row["A_C1364"] = (byte)1;
					kobetu7Row["A_C1368"] = (byte)1;
					kobetu7Row["A_C1372"] = (byte)1;
					kobetu7Row["A_C1376"] = (byte)1;
					kobetu7Row["A_C1297"] = (byte)1;

					// 元号計算
					kobetu7Row.C1201 = HoteiUtility.GetGensenTeiseiKubunText( kobetu6Row.C1051, true );
					kobetu7Row.C1200 = HoteiUtility.GetTeiseikubunName( kobetu6Row.C1051, 2 );
					// GengoNo turns the date strings in C1456, C1252 and C1454, and below C1455
					// and C1458, into the era values stored beside them.
					kobetu7Row.C1248 = Hand.Fendevio.Lambda.Utility.GengoNo( kobetu7Row.C1456 );
					kobetu7Row.C1281 = Hand.Fendevio.Lambda.Utility.GengoNo( kobetu7Row.C1252 );
					kobetu7Row.C1329 = Hand.Fendevio.Lambda.Utility.GengoNo( kobetu7Row.C1454 );

					// 取得日_建替等
					string kubun = "";
					// Maps the category text to a two-digit code, the (特) variants adding ten: "増"
					// gives "03", "増(特)" gives "13". Any other text, empty included, leaves the
					// code empty.
					switch( kobetu7Row.C1333 )
					{
						case "住": kubun = "01"; break;
						case "認": kubun = "02"; break;
						case "増": kubun = "03"; break;
						case "震": kubun = "04"; break;
						case "住(特)": kubun = "11"; break;
						case "認(特)": kubun = "12"; break;
						case "増(特)": kubun = "13"; break;
					}
					kobetu7Row.C1334 = kubun;
					kobetu7Row.C1336 = Hand.Fendevio.Lambda.Utility.GengoNo( kobetu7Row.C1455 );

					// 取得日_特定道路
					kubun = "";
					switch( kobetu7Row.C1340 )
					{
						case "住": kubun = "01"; break;
						case "認": kubun = "02"; break;
						case "増": kubun = "03"; break;
						case "震": kubun = "04"; break;
						case "住(特)": kubun = "11"; break;
						case "認(特)": kubun = "12"; break;
						case "増(特)": kubun = "13"; break;
					}
					kobetu7Row.C1341 = kubun;

					// 取得方法、取得日_追加容積率（八用途地域）(1405～1413)
					for( int k = 0; k <= (int)(1413-1405); k ++ )
					{
						// Flags C1405 to C1413 mark whether a source column four apart is filled:
						// k=2 reads C1353 and writes C1407, "00" when empty, "01" otherwise.
						kobetu7Row[ string.Format( "C{0}", 1405 + k ) ] = ( string )kobetu7Row[ string.Format( "C{0}", 1345 + 4 * k ) ] == "" ? "00" : "01";
					}
					kobetu7Row.C1457 = Hand.Fendevio.Lambda.Utility.GengoNo( kobetu7Row.C1458 );

					// 記入欄2
					kobetu7Row.C1311 = kobetu7Row.C1258 + Environment.NewLine +
								kobetu7Row.C1259 + Environment.NewLine +
								kobetu7Row.C1260 + Environment.NewLine +
								kobetu7Row.C1261 + Environment.NewLine +
								kobetu7Row.C1325 + Environment.NewLine +
								kobetu7Row.C1326;

					// 記入欄3
					kobetu7Row.C1312 = kobetu7Row.C1264 + Environment.NewLine +
								kobetu7Row.C1415 + Environment.NewLine +
								kobetu7Row.C1416;

					// 途中に空白行ができてしまう場合は、詰める。
					string[] z2arr = kobetu7Row.C1312.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
					// Rebuilds C1312: the first piece stays even if empty, later empty pieces are
					// dropped, and a line break is added only after existing text. Pieces "", "A",
					// "" give "A"; "X", "", "Y" give "X" and "Y" on two lines.
					for( int k = 0; k < z2arr.Length; k ++ )
					{
						if( k == 0 )
						{
							kobetu7Row.C1312 = z2arr[ k ];
						}
						else if( z2arr[ k ] != "" )
						{
							kobetu7Row.C1312 = kobetu7Row.C1312 + ( kobetu7Row.C1312 == "" ? "" : Environment.NewLine ) + z2arr[ k ];
						}
					}

					// 特認記入欄
					if( bTokunin && kobetu7Row.C1217 == string.Empty )
					{
						// Runs only when KKIHON_T_1_1_7 is 1 and C1217 is still empty; a filled
						// C1217 leaves all ten columns C1217 to C1226 as they are.
						kobetu7Row.C1217 = "0";
						kobetu7Row.C1218 = "0";
						kobetu7Row.C1219 = "0";
						kobetu7Row.C1220 = "0";
						kobetu7Row.C1221 = "0";
						kobetu7Row.C1222 = "0";
						kobetu7Row.C1223 = "0";
						kobetu7Row.C1224 = "0";
						kobetu7Row.C1225 = "0";
						kobetu7Row.C1226 = "0";
					}

					// 担当者
					kobetu7Row.C1417 = ksyain1Row.C36;
					kobetu7Row.C1418 = ksyain1Row.C37;

					// 根拠条文の置き換え
					if( kobetu2Row.C1502 != "" && kobetu7Row.C1346 == kobetu2Row.C1502 )
					{
                        // C1506 and C1507 are taken only when KOBETU2.C1502 is non-empty and
                        // equals C1346 exactly.
                        kobetu7Row.C1346 = kobetu2Row.C1506;
				        kobetu7Row.C1419 = kobetu2Row.C1507;
					}

					// 八用途地域のチェック
					for( int k = 0; k < 10; k ++ )
					{
						// Ten KOBETU2 groups, 20 columns apart, each hold a code at C1522+20k, a
						// replacement at C1525+20k and a companion at C1526+20k; k=1 uses C1542,
						// C1545 and C1546. The first of C1350, C1354 … C1378 equal to the code is
						// replaced and C1420+j gets the companion. Empty codes are skipped.
						string vCode = ( string )kobetu2Rows[ i ][ string.Format( "C{0}", 1522 + 20 * k ) ];
						if( vCode != "" )
						{
							bool bFind = false;
							// 1350～1378
							for( int j = 0; j < 8; j ++ )
							{
								if( ( string )kobetu7Rows[ i ][ string.Format( "C{0}", 1350 + j * 4 ) ] == vCode )
								{
									kobetu7Rows[ i ][ string.Format( "C{0}", 1350 + j * 4 ) ] = kobetu2Rows[ i ][ string.Format( "C{0}", 1525 + 20 * k ) ];
									kobetu7Rows[ i ][ string.Format( "C{0}", 1420 + j ) ] = kobetu2Rows[ i ][ string.Format( "C{0}", 1526 + 20 * k ) ];
									bFind = true;
									break;
								}
							}

							// 1380～1402
							if( !bFind )
							{
								// Only if none of those eight matched are C1380, C1382 … C1402
								// searched, the companion going to C1428+j; a code found in
								// neither set changes nothing.
								for( int j = 0; j < 12; j ++ )
								{
									if( ( string )kobetu7Rows[ i ][ string.Format( "C{0}", 1380 + j * 2 ) ] == vCode )
									{
										kobetu7Rows[ i ][ string.Format( "C{0}", 1380 + j * 2 ) ] = kobetu2Rows[ i ][ string.Format( "C{0}", 1525 + 20 * k ) ];
										kobetu7Rows[ i ][ string.Format( "C{0}", 1428 + j ) ] = kobetu2Rows[ i ][ string.Format( "C{0}", 1526 + 20 * k ) ];
										break;
									}
								}
							}
						}
					}

					// 申請建築物の概要_延べ面積（１号建築物以外）
					kobetu7Row.C1440 = D[ "KKIHON_T_3_1_3" ].S;

					// 申請建築物の概要_高さ
					kobetu7Row.C1441 = D[ "KKIHON_T_3_1_4" ].S;

					// Both rows were opened with BeginEdit, so both must be closed even though
					// only kobetu7Row is changed.
					kobetu7Row.EndEdit();
					kobetu6Row.EndEdit();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
