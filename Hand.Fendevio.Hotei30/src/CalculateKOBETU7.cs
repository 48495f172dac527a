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
				// Rows are read in VIEWIDX order from three tables and paired by index, so
				// KOBETU7, KOBETU6 and KOBETU2 must hold rows in the same order and at least as
				// many as KOBETU6, or the casts index past the end.
				System.Data.DataRow[] bks = D.T.Tables[ "KOBETU7" ].Select( "", "VIEWIDX" );
				System.Data.DataRow[] kbs = D.T.Tables[ "KOBETU6" ].Select( "", "VIEWIDX" );
				System.Data.DataRow[] bas = D.T.Tables[ "KOBETU2" ].Select( "", "VIEWIDX" );
				DB.KOBETU7Row kbi;
				DB.KOBETU6Row hi;
				DB.KOBETU2Row bai;
				DB.KSYAIN1Row si;
				// The loop count comes from KOBETU6 only; an empty KOBETU6 leaves every field
				// untouched.
				int cnt = kbs.Length;
				// 1 marks a field as needing input and 2 as not, decided once from DKIHON_T_1_1_2
				// for all rows.
				byte editable = D["DKIHON_T_1_1_2"].I == 0 ? (byte)1 : (byte)2;
				for (int i = 0; i < cnt; i++)
				{
					kbi = (DB.KOBETU7Row)bks[i];
					hi = (DB.KOBETU6Row)kbs[i];
					kbi.BeginEdit();
					hi.BeginEdit();
					bai = (DB.KOBETU2Row)bas[i];
					// Takes the first child staff row; a KOBETU6 row with no R_KOBETU6 child
					// throws here.
					si = hi.GetChildRows( "R_KOBETU6" )[0] as DB.KSYAIN1Row;

					// 記入要否
					for( int k = 1203; k <= 1377; k ++ )
					{
						// Listed codes keep their existing entry flag; every other code from 1203
						// to 1377 follows editable.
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
								kbi[ "A_C" + k.ToString() ] = editable;
							break;
						}
					}
					kbi["A_C1414"] = editable;
					kbi["A_C1454"] = editable;
					kbi["A_C1455"] = editable;
					kbi["A_C1456"] = editable;
					kbi["A_C1458"] = editable;

					// 記入不要とする
					kbi["A_C1325"] = (byte)1;
					kbi["A_C1326"] = (byte)1;
					kbi["A_C1415"] = (byte)1;
					kbi["A_C1416"] = (byte)1;
					kbi["A_C1344"] = (byte)1;
					kbi["A_C1348"] = (byte)1;
					kbi["A_C1352"] = (byte)1;
					kbi["A_C1356"] = (byte)1;
					kbi["A_C1360"] = (byte)1;
					kbi["A_C1364"] = (byte)1;
					kbi["A_C1368"] = (byte)1;
					kbi["A_C1372"] = (byte)1;
					kbi["A_C1376"] = (byte)1;
					kbi["A_C1297"] = (byte)1;

					// 元号計算
					kbi.C1201 = HoteiUtility.GetGensenTeiseiKubunText( hi.C1051, true );
					kbi.C1200 = HoteiUtility.GetTeiseikubunName( hi.C1051, 2 );
					kbi.C1248 = Hand.Fendevio.Lambda.Utility.GengoNo( kbi.C1456 );
					kbi.C1281 = Hand.Fendevio.Lambda.Utility.GengoNo( kbi.C1252 );
					kbi.C1329 = Hand.Fendevio.Lambda.Utility.GengoNo( kbi.C1454 );

					// 取得日_建替等
					string kubun = "";
					// Unknown or empty text maps to "", so C1334 is cleared rather than left with
					// a stale code.
					switch( kbi.C1333 )
					{
						case "住": kubun = "01"; break;
						case "認": kubun = "02"; break;
						case "増": kubun = "03"; break;
						case "震": kubun = "04"; break;
						case "住(特)": kubun = "11"; break;
						case "認(特)": kubun = "12"; break;
						case "増(特)": kubun = "13"; break;
					}
					kbi.C1334 = kubun;
					kbi.C1336 = Hand.Fendevio.Lambda.Utility.GengoNo( kbi.C1455 );

					// 取得日_特定道路
					kubun = "";
					switch( kbi.C1340 )
					{
						case "住": kubun = "01"; break;
						case "認": kubun = "02"; break;
						case "増": kubun = "03"; break;
						case "震": kubun = "04"; break;
						case "住(特)": kubun = "11"; break;
						case "認(特)": kubun = "12"; break;
						case "増(特)": kubun = "13"; break;
					}
					kbi.C1341 = kubun;

					// 取得方法、取得日_追加容積率（八用途地域）(1405～1413)
					for( int k = 0; k <= (int)(1413-1405); k ++ )
					{
						// Maps C1345, C1349 … C1377 (step 4) to C1405 … C1413; e.g. k = 2 reads
						// C1353 into C1407, "00" when empty and "01" otherwise.
						kbi[ string.Format( "C{0}", 1405 + k ) ] = ( string )kbi[ string.Format( "C{0}", 1345 + 4 * k ) ] == "" ? "00" : "01";
					}
					kbi.C1457 = Hand.Fendevio.Lambda.Utility.GengoNo( kbi.C1458 );

					// 記入欄2
					kbi.C1311 = kbi.C1258 + Environment.NewLine +
								kbi.C1259 + Environment.NewLine +
								kbi.C1260 + Environment.NewLine +
								kbi.C1261 + Environment.NewLine +
								kbi.C1325 + Environment.NewLine +
								kbi.C1326;

					// 記入欄3
					kbi.C1312 = kbi.C1264 + Environment.NewLine +
								kbi.C1415 + Environment.NewLine +
								kbi.C1416;

					// 途中に空白行ができてしまう場合は、詰める。
					string[] z2arr = kbi.C1312.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
					for( int k = 0; k < z2arr.Length; k ++ )
					{
						if( k == 0 )
						{
							kbi.C1312 = z2arr[ k ];
						}
						else if( z2arr[ k ] != "" )
						{
							// A separator is only added once text exists, so a blank first line
							// does not leave a leading break.
							kbi.C1312 = kbi.C1312 + ( kbi.C1312 == "" ? "" : Environment.NewLine ) + z2arr[ k ];
						}
					}

					// 特認記入欄
					if( bTokunin && kbi.C1217 == string.Empty )
					{
						kbi.C1217 = "0";
						kbi.C1218 = "0";
						kbi.C1219 = "0";
						kbi.C1220 = "0";
						kbi.C1221 = "0";
						kbi.C1222 = "0";
						kbi.C1223 = "0";
						kbi.C1224 = "0";
						kbi.C1225 = "0";
						kbi.C1226 = "0";
					}

					// 担当者
					kbi.C1417 = si.C36;
					kbi.C1418 = si.C37;

					// 根拠条文の置き換え
					if( bai.C1502 != "" && kbi.C1346 == bai.C1502 )
					{
                        kbi.C1346 = bai.C1506;
				        kbi.C1419 = bai.C1507;
					}

					// 八用途地域のチェック
					for( int k = 0; k < 10; k ++ )
					{
						// KOBETU2 holds ten code groups 20 columns apart: code at 1522+20k,
						// replacement at 1525+20k, extra text at 1526+20k.
						string vCode = ( string )bas[ i ][ string.Format( "C{0}", 1522 + 20 * k ) ];
						if( vCode != "" )
						{
							bool bFind = false;
							// 1350～1378
							for( int j = 0; j < 8; j ++ )
							{
								// Checks eight slots C1350, C1354 … C1378, writing the extra text
								// to C1420+j; only the first match is replaced.
								if( ( string )bks[ i ][ string.Format( "C{0}", 1350 + j * 4 ) ] == vCode )
								{
									bks[ i ][ string.Format( "C{0}", 1350 + j * 4 ) ] = bas[ i ][ string.Format( "C{0}", 1525 + 20 * k ) ];
									bks[ i ][ string.Format( "C{0}", 1420 + j ) ] = bas[ i ][ string.Format( "C{0}", 1526 + 20 * k ) ];
									bFind = true;
									break;
								}
							}

							// 1380～1402
							if( !bFind )
							{
								// Falls back to twelve slots C1380, C1382 … C1402 with extra text
								// in C1428+j.
								for( int j = 0; j < 12; j ++ )
								{
									if( ( string )bks[ i ][ string.Format( "C{0}", 1380 + j * 2 ) ] == vCode )
									{
										bks[ i ][ string.Format( "C{0}", 1380 + j * 2 ) ] = bas[ i ][ string.Format( "C{0}", 1525 + 20 * k ) ];
										bks[ i ][ string.Format( "C{0}", 1428 + j ) ] = bas[ i ][ string.Format( "C{0}", 1526 + 20 * k ) ];
										break;
									}
								}
							}
						}
					}

					// 申請建築物の概要_延べ面積（１号建築物以外）
					kbi.C1440 = D[ "KKIHON_T_3_1_3" ].S;

					// 申請建築物の概要_高さ
					kbi.C1441 = D[ "KKIHON_T_3_1_4" ].S;

					// Both rows were opened with BeginEdit, so both must be closed even though
					// only kbi is changed.
					kbi.EndEdit();
					hi.EndEdit();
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
