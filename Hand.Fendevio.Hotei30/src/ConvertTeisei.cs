/*
 * Fills in the correction (訂正) side of the electronic payment data held in the DataManager passed
 * as D. Teisei is the entry point. It walks a fixed series of tables row by row inside
 * BeginEdit/EndEdit pairs, copying originally filed columns into their correction columns, setting
 * A_ flag columns to 1 and zeroing a few fields. KOBETU7 is filled from the KOBETU6, KSYAIN1 and
 * KOBETU1 rows at the same sorted position, with NentyokubunName supplying a category label looked
 * up in KOBETU2. Once every row is done, TeiseiGokei makes four passes over the GHOTEI, GHKYJU and
 * GHAITO form keys: it clears values, copies some page-0 values onto the other pages, and marks
 * fields EDIT, DISPLAY or CALC.
 */
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 電子納付データ変換で使用するクラスです。
	/// 訂正分の項目設定を行います。
	/// </summary>
	public class ConvertTeisei
	{
		/// <summary>
		/// 訂正分項目設定処理をします。
		/// </summary>
		public static void Teisei(DataManager D)
		{
			// The steps run in a fixed order. The KOBETU7 step reads the KSYAIN1 columns C13 to
			// C35, and the earlier KSYAIN1 loop writes none of them, since it writes only C36 to
			// C38. Moving that loop would not change what KOBETU7 receives.
			try
			{
				// DT and DR are reused for each table in turn. Every loop reassigns both before
				// use.
				DataTable DT;
				DataRow DR;
				// J_WK and NR_WK hold the HAITOU1 codes C17 and C18 for one row while C147 and
				// C148 are derived from them.
				byte J_WK = 0;
				byte NR_WK = 0;

				//共通・課税分を設定します。
				#region 共通で課税分を設定します。

                D["KKIHON_T_1_1_7"].SS = "1";

				//提出者住所・屋号
				D["KKIHON_T_3_1_3"].SS = D["KKIHON_T_3_1_1"].S;
				// Together with the line above, KKIHON_T_3_1_1 is copied into two targets, 3_1_3
				// and 3_1_5, while 3_1_2 goes only to 3_1_4. The source fields are only read.
				D["KKIHON_T_3_1_4"].SS = D["KKIHON_T_3_1_2"].S;
				D["KKIHON_T_3_1_5"].SS = D["KKIHON_T_3_1_1"].S;

				//給与所得
				DT = D.T.Tables["KSYAIN1"];
                                         
				// Rows are reached by index in the table's current order. No loop in this method
				// adds or removes rows, so Count stays fixed while it runs, and an empty table
				// skips its block.
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					// BeginEdit and EndEdit group each row's writes, so RowChanged events and
					// constraint checks fire once per row rather than once per column.
					DR.BeginEdit();
					// Each statement row copies its originally filed pair into the correction
					// pair. The first source value is written twice, to C36 and C38. The KJUKYU1
					// and KFUDOU1 loops below follow the same three-column pattern.
					DR["C36"] = DR["C34"];
					DR["C37"] = DR["C35"];
					DR["C38"] = DR["C34"];
					DR.EndEdit();
				}

				DT = D.T.Tables["KJUKYU1"];
                                         
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();
					DR["C23"] = DR["C21"];
					DR["C24"] = DR["C22"];
					DR["C25"] = DR["C21"];
					DR.EndEdit();
				}

				DT = D.T.Tables["KFUDOU1"];
                                         
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();
					DR["C19"] = DR["C17"];
					DR["C20"] = DR["C18"];
					DR["C21"] = DR["C17"];
					DR.EndEdit();
				}


				// KOBETU2 is updated before the KOBETU7 step, which later looks up VIEWIDX and
				// C401 in this table. Neither of those columns is written here.
				DT = D.T.Tables["KOBETU2"];
                                         
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					// The KOBETU2 columns repeat in blocks 20 apart, from 1502 to 1702, eleven
					// blocks in all. From C1522 on, xx25 and xx28 take xx22 and xx26 takes xx24;
					// for example, C1525 and C1528 take C1522. The first (spouse) block pairs its
					// IDs as C1502/C1505 and C1506/C1507, so C1506 and C1508 take C1502 and C1507
					// takes C1505.
					DR.BeginEdit();
					DR["C1506"] = DR["C1502"];
					DR["C1507"] = DR["C1505"];
					DR["C1508"] = DR["C1502"];
					DR["C1525"] = DR["C1522"];
					DR["C1526"] = DR["C1524"];
					DR["C1528"] = DR["C1522"];
					DR["C1545"] = DR["C1542"];
					DR["C1546"] = DR["C1544"];
					DR["C1548"] = DR["C1542"];
					DR["C1565"] = DR["C1562"];
					DR["C1566"] = DR["C1564"];
					DR["C1568"] = DR["C1562"];
					DR["C1585"] = DR["C1582"];
					DR["C1586"] = DR["C1584"];
					DR["C1588"] = DR["C1582"];
					DR["C1605"] = DR["C1602"];
					DR["C1606"] = DR["C1604"];
					DR["C1608"] = DR["C1602"];
					DR["C1625"] = DR["C1622"];
					DR["C1626"] = DR["C1624"];
					DR["C1628"] = DR["C1622"];
					DR["C1645"] = DR["C1642"];
					DR["C1646"] = DR["C1644"];
					DR["C1648"] = DR["C1642"];
					DR["C1665"] = DR["C1662"];
					DR["C1666"] = DR["C1664"];
					DR["C1668"] = DR["C1662"];
					DR["C1685"] = DR["C1682"];
					DR["C1686"] = DR["C1684"];
					DR["C1688"] = DR["C1682"];
					DR["C1705"] = DR["C1702"];
					DR["C1706"] = DR["C1704"];
					DR["C1708"] = DR["C1702"];
					DR.EndEdit();
				}

                // Select with an empty filter returns every row of the table as an array, sorted
                // by the given column: KSYAIN1 by C1 and the KOBETU tables by VIEWIDX. The arrays
                // are taken once, before the loop, so the loop works on that set of rows.
                System.Data.DataRow[] DR_S  = D.T.Tables["KSYAIN1"].Select("", "C1");
                System.Data.DataRow[] DR_KB6 = D.T.Tables["KOBETU6"].Select("", "VIEWIDX");
				DataRow DR_B;
                System.Data.DataRow[] DR_KB7 = D.T.Tables["KOBETU7"].Select("", "VIEWIDX");
                System.Data.DataRow[] DR_KB1 = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");

                // DR_KB7, DR_KB6, DR_S and DR_KB1 are paired by position, so the loop assumes
                // every one of them holds at least as many rows as KOBETU7. If any is shorter, the
                // indexing below throws IndexOutOfRangeException.
                for (int I = 0; I < DR_KB7.Length; I++)
				{
					// DR is the KOBETU7 row being filled. DR_B, DR_S[I] and DR_KB1[I] are only
					// read, apart from the two KOBETU6 resets below.
					DR = DR_KB7[I];
					// DR_B is the KOBETU6 row at the same position. Its amounts become the
					// correction columns of the KOBETU7 row.
					DR_B = DR_KB6[I];

					DR.BeginEdit();
					// These KOBETU6 columns are reset on the source row itself, outside the
					// BeginEdit of DR. They are written immediately, not as part of the KOBETU7
					// edit.
					DR_B["C1051"] = 0;
					DR_B["C1052"] = 0;

					// A_ columns are set to 1 as flags, interleaved with the copies. Each one sits
					// beside the group of fields it belongs to.
					DR["A_C1201"] = 1;
					// This first run maps each KOBETU6 column to the column 140 higher, so C1063
					// gives C1203 and C1107 gives C1247. C1212 and C1214 get nothing here, because
					// C1072 and C1074 are not copied.
					DR["C1203"] = DR_B["C1063"];
					DR["C1204"] = DR_B["C1064"];
					DR["C1205"] = DR_B["C1065"];
					DR["C1206"] = DR_B["C1066"];
					DR["C1207"] = DR_B["C1067"];
					DR["C1208"] = DR_B["C1068"];
					DR["C1209"] = DR_B["C1069"];
					DR["C1210"] = DR_B["C1070"];
					DR["C1211"] = DR_B["C1071"];
					DR["C1213"] = DR_B["C1073"];

					DR["C1215"] = DR_B["C1075"];
					DR["C1216"] = DR_B["C1076"];
					DR["C1217"] = DR_B["C1077"];
					DR["C1218"] = DR_B["C1078"];
					DR["C1219"] = DR_B["C1079"];
					DR["C1220"] = DR_B["C1080"];
					DR["C1221"] = DR_B["C1081"];
					DR["C1222"] = DR_B["C1082"];
					DR["C1223"] = DR_B["C1083"];
					DR["C1224"] = DR_B["C1084"];
					DR["C1225"] = DR_B["C1085"];
					DR["C1226"] = DR_B["C1086"];
					DR["C1227"] = DR_B["C1087"];
					DR["C1228"] = DR_B["C1088"];
					DR["C1229"] = DR_B["C1089"];
					DR["C1230"] = DR_B["C1090"];
					DR["C1231"] = DR_B["C1091"];
					DR["C1232"] = DR_B["C1092"];
					DR["C1233"] = DR_B["C1093"];
					DR["C1234"] = DR_B["C1094"];
					DR["C1235"] = DR_B["C1095"];
					DR["C1236"] = DR_B["C1096"];
					DR["C1237"] = DR_B["C1097"];
					DR["C1238"] = DR_B["C1098"];
					DR["C1239"] = DR_B["C1099"];
					DR["C1240"] = DR_B["C1100"];
					DR["C1241"] = DR_B["C1101"];
					DR["C1242"] = DR_B["C1102"];
					DR["C1243"] = DR_B["C1103"];
					DR["C1244"] = DR_B["C1104"];
					DR["C1245"] = DR_B["C1105"];
					DR["C1246"] = DR_B["C1106"];
					DR["C1247"] = DR_B["C1107"];

					DR["A_C1248"] = 1;
					// C1456 takes C1307 of the KOBETU6 row. The later line that writes C1307
					// targets the KOBETU7 row, so it does not affect this read, whatever order the
					// lines are in.
					DR["C1456"] = DR_B["C1307"];
					DR["C1249"] = DR_B["C1109"];
					DR["C1250"] = DR_B["C1110"];
					DR["C1251"] = DR_B["C1111"];
					// From C1252 the offset drops to 139. C1252 takes C1113, skipping C1112, and
					// C1264 takes C1125. The 139 offset holds through C1277, which takes C1138.
					DR["C1252"] = DR_B["C1113"];
					DR["C1253"] = DR_B["C1114"];
					DR["C1254"] = DR_B["C1115"];
					DR["C1255"] = DR_B["C1116"];
					DR["C1257"] = DR_B["C1118"];
					DR["C1258"] = DR_B["C1119"];
					DR["C1259"] = DR_B["C1120"];
					DR["C1260"] = DR_B["C1121"];
					DR["C1261"] = DR_B["C1122"];
					// C1262, C1263 and C1265 to C1267 are left unwritten. From this stretch only
					// C1264, C1268 and C1269 are copied.
					DR["C1264"] = DR_B["C1125"];

					DR["C1268"] = DR_B["C1129"];
					DR["C1269"] = DR_B["C1130"];

					DR["A_C1457"] = 1;
					// C1458 takes C1309, an offset of 149. C1454, C1455 and C1456 use the same
					// offset with C1305, C1306 and C1307.
					DR["C1458"] = DR_B["C1309"];
					DR["C1270"] = DR_B["C1131"];
					DR["C1271"] = DR_B["C1132"];
					DR["C1272"] = DR_B["C1133"];
					DR["C1273"] = DR_B["C1134"];
					DR["C1274"] = DR_B["C1135"];
					DR["C1275"] = DR_B["C1136"];
					DR["C1276"] = DR_B["C1137"];
					DR["C1277"] = DR_B["C1138"];
					// C1279 and C1278 take C1139 and C1140 in crossed order, unlike the
					// neighbouring one-to-one offsets. Keep the pairing as written when editing.
					DR["C1279"] = DR_B["C1139"];
					DR["C1278"] = DR_B["C1140"];
					// DR_S[I] is the KSYAIN1 row at the same position in C1 order. It supplies
					// C1280, C1294 to C1297, C1303, C1304, C1417 and C1418. C1294 to C1297 take
					// C18, C15, C13 and C14 in that order, not in ascending order.
					DR["C1280"] = DR_S[I]["C19"];
					// C1282 takes C1141, an offset of 141. C1281 gets only the flag on the next
					// line.
					DR["C1282"] = DR_B["C1141"];
					DR["A_C1281"] = 1;
					DR["C1294"] = DR_S[I]["C18"];
					DR["C1295"] = DR_S[I]["C15"];
					DR["C1296"] = DR_S[I]["C13"];
					DR["C1297"] = DR_S[I]["C14"];
					// C1298 takes C1153. C1142 to C1152 are not read anywhere in this loop.
					DR["C1298"] = DR_B["C1153"];
					// KOBETU1 supplies three columns by position. C1300 takes C328 and C1301 takes
					// C327, a crossed pair like C1278 and C1279.
					DR["C1299"] = DR_KB1[I]["C326"];
					DR["C1300"] = DR_KB1[I]["C328"];
					DR["C1301"] = DR_KB1[I]["C327"];
					// The category name is looked up from KOBETU2 by this row's VIEWIDX. An
					// unknown code, or no matching row, gives an empty string.
					DR["C1302"] = NentyokubunName((int)DR["VIEWIDX"], D);	//区分
					DR["C1303"] = DR_S[I]["C24"];
					DR["C1304"] = DR_S[I]["C22"];
					// C1305 to C1308 take C1154 to C1157, an offset of 151. C1309 and C1310 are
					// not written, and C1311 and C1312 get only flags.
					DR["C1305"] = DR_B["C1154"];
					DR["C1306"] = DR_B["C1155"];
					DR["C1307"] = DR_B["C1156"];


					DR["C1308"] = DR_B["C1157"];

					DR["A_C1311"] = 1;
					DR["A_C1312"] = 1;

					// The offset is now 150, so C1325 takes C1175. After C1328, each short run is
					// led by a flag on the column just before it, as A_C1329 precedes C1330 to
					// C1333.
					DR["C1325"] = DR_B["C1175"];
					DR["C1326"] = DR_B["C1176"];
					DR["C1327"] = DR_B["C1177"];
					DR["C1328"] = DR_B["C1178"];
					DR["A_C1329"] = 1;
					// C1454 reads C1305 of the KOBETU6 row. It does not read the C1305 just
					// written on the KOBETU7 row, so that earlier write does not feed into it.
					DR["C1454"] = DR_B["C1305"];
					DR["C1330"] = DR_B["C1180"];
					DR["C1331"] = DR_B["C1181"];
					DR["C1332"] = DR_B["C1182"];
					DR["C1333"] = DR_B["C1183"];
					DR["A_C1334"] = 1;
					DR["C1335"] = DR_B["C1185"];
					DR["A_C1336"] = 1;
					DR["C1455"] = DR_B["C1306"];
					DR["C1337"] = DR_B["C1187"];
					DR["C1338"] = DR_B["C1188"];
					DR["C1339"] = DR_B["C1189"];
					DR["C1340"] = DR_B["C1190"];
					DR["A_C1341"] = 1;
					DR["C1342"] = DR_B["C1192"];
					DR["C1343"] = DR_B["C1193"];
					DR["C1344"] = DR_B["C1194"];
					DR["C1345"] = DR_B["C1195"];
					DR["C1346"] = DR_B["C1196"];
					// The C1419 to C1427 copies, from C1269 to C1277, are slotted between runs of
					// four in the C1346 to C1378 sequence. Both use the 150 offset: C1419 takes
					// C1269 just as C1346 takes C1196. Each target is a separate column, so the
					// interleaving changes no value.
					DR["C1419"] = DR_B["C1269"];
					DR["C1347"] = DR_B["C1197"];
					DR["C1348"] = DR_B["C1198"];
					DR["C1349"] = DR_B["C1199"];
					DR["C1350"] = DR_B["C1200"];
					DR["C1420"] = DR_B["C1270"];
					DR["C1351"] = DR_B["C1201"];
					DR["C1352"] = DR_B["C1202"];
					DR["C1353"] = DR_B["C1203"];
					DR["C1354"] = DR_B["C1204"];
					DR["C1421"] = DR_B["C1271"];
					DR["C1355"] = DR_B["C1205"];
					DR["C1356"] = DR_B["C1206"];
					DR["C1357"] = DR_B["C1207"];
					DR["C1358"] = DR_B["C1208"];
					DR["C1422"] = DR_B["C1272"];
					DR["C1359"] = DR_B["C1209"];
					DR["C1360"] = DR_B["C1210"];
					DR["C1361"] = DR_B["C1211"];
					DR["C1362"] = DR_B["C1212"];
					DR["C1423"] = DR_B["C1273"];
					DR["C1363"] = DR_B["C1213"];
					DR["C1364"] = DR_B["C1214"];
					DR["C1365"] = DR_B["C1215"];
					DR["C1366"] = DR_B["C1216"];
					DR["C1424"] = DR_B["C1274"];
					DR["C1367"] = DR_B["C1217"];
					DR["C1368"] = DR_B["C1218"];
					DR["C1369"] = DR_B["C1219"];
					DR["C1370"] = DR_B["C1220"];
					DR["C1425"] = DR_B["C1275"];
					DR["C1371"] = DR_B["C1221"];
					DR["C1372"] = DR_B["C1222"];
					DR["C1373"] = DR_B["C1223"];
					DR["C1374"] = DR_B["C1224"];
					DR["C1426"] = DR_B["C1276"];
					DR["C1375"] = DR_B["C1225"];
					DR["C1376"] = DR_B["C1226"];
					DR["C1377"] = DR_B["C1227"];
					DR["C1378"] = DR_B["C1228"];
					DR["C1427"] = DR_B["C1277"];
					DR["C1379"] = DR_B["C1229"];
					// Three runs alternate from here. C1379 to C1402 come from C1229 to C1252, and
					// C1428 to C1439 come from C1278 to C1289, both at offset 150. C1442 to C1453
					// come from C1291 to C1302 at offset 151. Each target is written once, so the
					// order of these lines does not matter.
					DR["C1442"] = DR_B["C1291"];
					DR["C1380"] = DR_B["C1230"];
					DR["C1428"] = DR_B["C1278"];
					DR["C1381"] = DR_B["C1231"];
					DR["C1443"] = DR_B["C1292"];
					DR["C1382"] = DR_B["C1232"];
					DR["C1429"] = DR_B["C1279"];
					DR["C1383"] = DR_B["C1233"];
					DR["C1444"] = DR_B["C1293"];
					DR["C1384"] = DR_B["C1234"];
					DR["C1430"] = DR_B["C1280"];
					DR["C1385"] = DR_B["C1235"];
					DR["C1445"] = DR_B["C1294"];
					DR["C1386"] = DR_B["C1236"];
					DR["C1431"] = DR_B["C1281"];
					DR["C1387"] = DR_B["C1237"];
					DR["C1446"] = DR_B["C1295"];
					DR["C1388"] = DR_B["C1238"];
					DR["C1432"] = DR_B["C1282"];
					DR["C1389"] = DR_B["C1239"];
					DR["C1447"] = DR_B["C1296"];
					DR["C1390"] = DR_B["C1240"];
					DR["C1433"] = DR_B["C1283"];
					DR["C1391"] = DR_B["C1241"];
					DR["C1448"] = DR_B["C1297"];
					DR["C1392"] = DR_B["C1242"];
					DR["C1434"] = DR_B["C1284"];
					DR["C1393"] = DR_B["C1243"];
					DR["C1449"] = DR_B["C1298"];
					DR["C1394"] = DR_B["C1244"];
					DR["C1435"] = DR_B["C1285"];
					DR["C1395"] = DR_B["C1245"];
					DR["C1450"] = DR_B["C1299"];
					DR["C1396"] = DR_B["C1246"];
					DR["C1436"] = DR_B["C1286"];
					DR["C1397"] = DR_B["C1247"];
					DR["C1451"] = DR_B["C1300"];
					DR["C1398"] = DR_B["C1248"];
					DR["C1437"] = DR_B["C1287"];
					DR["C1399"] = DR_B["C1249"];
					DR["C1452"] = DR_B["C1301"];
					DR["C1400"] = DR_B["C1250"];
					DR["C1438"] = DR_B["C1288"];
					DR["C1401"] = DR_B["C1251"];
					DR["C1453"] = DR_B["C1302"];
					DR["C1402"] = DR_B["C1252"];
					DR["C1439"] = DR_B["C1289"];
					// C1417 and C1418 take KSYAIN1's originally filed pair, C34 and C35. This is
					// the same pair that the KSYAIN1 loop copies into C36 to C38.
					DR["C1417"] = DR_S[I]["C34"];
					DR["C1418"] = DR_S[I]["C35"];
					// Nine flags, A_C1405 to A_C1413, are set. Their columns receive no copied
					// values.
					DR["A_C1405"] = 1;
					DR["A_C1406"] = 1;
					DR["A_C1407"] = 1;
					DR["A_C1408"] = 1;
					DR["A_C1409"] = 1;
					DR["A_C1410"] = 1;
					DR["A_C1411"] = 1;
					DR["A_C1412"] = 1;
					DR["A_C1413"] = 1;
					// C1414 to C1416 take C1264 to C1266 at offset 150. They are written last, and
					// no other line in this loop touches them.
					DR["C1414"] = DR_B["C1264"];
					DR["C1415"] = DR_B["C1265"];
					DR["C1416"] = DR_B["C1266"];

					// EndEdit closes the KOBETU7 row. The next pass moves all four arrays on by
					// one position.
					DR.EndEdit();
				}

				DT = D.T.Tables["TAISYK1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					// Zeroing C21 comes first, before the copies. The copied columns are C14 to
					// C19 and the groups from C26 to C80. Each source is copied to the column 100
					// higher, so C14 goes to C114.
					DR["C21"] = 0;
					DR["C114"] = DR["C14"];
					DR["C115"] = DR["C15"];
					DR["C116"] = DR["C16"];
					DR["C117"] = DR["C17"];
					DR["C118"] = DR["C18"];
					DR["C119"] = DR["C19"];

					// C126 is the only copy in the C120s. C122 and C123 get flags, and the other
					// C12x columns are not written. Copies resume at C130 to C134.
					DR["C126"] = DR["C26"];
					DR["A_C122"] = 1;
					DR["A_C123"] = 1;
					DR["C130"] = DR["C30"];
					DR["C131"] = DR["C31"];
					DR["C132"] = DR["C32"];
					DR["C133"] = DR["C33"];
					DR["C134"] = DR["C34"];
					
					DR["C140"] = DR["C40"];
					DR["C141"] = DR["C41"];
					DR["C142"] = DR["C42"];
					DR["C143"] = DR["C43"];
					DR["C144"] = DR["C44"];
					
					DR["C150"] = DR["C50"];
					DR["C151"] = DR["C51"];
					DR["C152"] = DR["C52"];
					DR["C153"] = DR["C53"];
					DR["C154"] = DR["C54"];
					
					DR["C160"] = DR["C60"];
					DR["C161"] = DR["C61"];
					// A_C162 and A_C167 are flags placed among the C16x copies. C162 and C167 take
					// no value from C62 or C67.
					DR["A_C162"] = 1;

					DR["C163"] = DR["C63"];
					DR["C164"] = DR["C64"];
					DR["C165"] = DR["C65"];
					DR["C166"] = DR["C66"];
					DR["A_C167"] = 1;
					DR["C168"] = DR["C68"];
					DR["C169"] = DR["C69"];
					DR["C170"] = DR["C70"];
					DR["C171"] = DR["C71"];

					// C180 takes C80. C172 to C179 are left as they are.
					DR["C180"] = DR["C80"];

					// C102 and C103 do not follow the plus-100 rule. C102 goes to both C181 and
					// C185.
					DR["C181"] = DR["C102"];
					DR["C182"] = DR["C103"];
					DR["C185"] = DR["C102"];

					DR.EndEdit();
				}
				
				DT = D.T.Tables["HOUSYU1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					// HOUSYU1 shifts are not uniform. C12 to C15 go to C202 to C205. From C111 on,
					// each source maps to the column 99 higher, so C111 goes to C210.
					DR["C101"] = 0;

					DR["A_C201"] = 1;
					DR["C202"] = DR["C12"];
					DR["C203"] = DR["C13"];
					DR["C204"] = DR["C14"];
					DR["C205"] = DR["C15"];

					// The copies run in blocks of seven, from C210 to C216 up to C260 to C266, one
					// block for each ten. For example, C246 takes C147, and the last source in
					// each block is C117, C127 and so on up to C167.
					DR["C210"] = DR["C111"];
					DR["C211"] = DR["C112"];
					DR["C212"] = DR["C113"];
					DR["C213"] = DR["C114"];
					DR["C214"] = DR["C115"];
					DR["C215"] = DR["C116"];
					DR["C216"] = DR["C117"];
					DR["C220"] = DR["C121"];
					DR["C221"] = DR["C122"];
					DR["C222"] = DR["C123"];
					DR["C223"] = DR["C124"];
					DR["C224"] = DR["C125"];
					DR["C225"] = DR["C126"];
					DR["C226"] = DR["C127"];
					DR["C230"] = DR["C131"];
					DR["C231"] = DR["C132"];
					DR["C232"] = DR["C133"];
					DR["C233"] = DR["C134"];
					DR["C234"] = DR["C135"];
					DR["C235"] = DR["C136"];
					DR["C236"] = DR["C137"];
					DR["C240"] = DR["C141"];
					DR["C241"] = DR["C142"];
					DR["C242"] = DR["C143"];
					DR["C243"] = DR["C144"];
					DR["C244"] = DR["C145"];
					DR["C245"] = DR["C146"];
					DR["C246"] = DR["C147"];
					DR["C250"] = DR["C151"];
					DR["C251"] = DR["C152"];
					DR["C252"] = DR["C153"];
					DR["C253"] = DR["C154"];
					DR["C254"] = DR["C155"];
					DR["C255"] = DR["C156"];
					DR["C256"] = DR["C157"];
					DR["C260"] = DR["C161"];
					DR["C261"] = DR["C162"];
					DR["C262"] = DR["C163"];
					DR["C263"] = DR["C164"];
					DR["C264"] = DR["C165"];
					DR["C265"] = DR["C166"];
					DR["C266"] = DR["C167"];
					// C271 takes C171, which is plus 100, not the plus 99 used by the blocks
					// above.
					DR["C271"] = DR["C171"];
					// This cast assumes C104 is stored as a byte. Any other boxed type throws
					// InvalidCastException. A value of 0 gives "個人", and every other value gives
					// "法人".
					DR["C272"] = (byte)DR["C104"] == 0 ? "個人" : "法人";
					
					DR.EndEdit();
				}

				DT = D.T.Tables["SIYORY1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					// Both SIYORY1 and YZRIUK1 copy C1 and C2 to C3 and C4, zero C17, and copy the
					// remaining amounts to the column 100 higher.
					DR["C3"] = DR["C1"];
					DR["C4"] = DR["C2"];
					DR["C17"] = 0;
					// After C17 is zeroed, C12 to C15 go to C112 to C115. C116 and C117 are not
					// copied.
					DR["C112"] = DR["C12"];
					DR["C113"] = DR["C13"];
					DR["C114"] = DR["C14"];
					DR["C115"] = DR["C15"];

					// C118 and C119 get only flags. The copies then run in blocks of five, from
					// C121 to C125 up to C161 to C165.
					DR["A_C118"] = 1;
					DR["A_C119"] = 1;
					DR["C121"] = DR["C21"];
					DR["C122"] = DR["C22"];
					DR["C123"] = DR["C23"];
					DR["C124"] = DR["C24"];
					DR["C125"] = DR["C25"];
					DR["C131"] = DR["C31"];
					DR["C132"] = DR["C32"];
					DR["C133"] = DR["C33"];
					DR["C134"] = DR["C34"];
					DR["C135"] = DR["C35"];
					DR["C141"] = DR["C41"];
					DR["C142"] = DR["C42"];
					DR["C143"] = DR["C43"];
					DR["C144"] = DR["C44"];
					DR["C145"] = DR["C45"];
					DR["C151"] = DR["C51"];
					DR["C152"] = DR["C52"];
					DR["C153"] = DR["C53"];
					DR["C154"] = DR["C54"];
					DR["C155"] = DR["C55"];
					DR["C161"] = DR["C61"];
					DR["C162"] = DR["C62"];
					DR["C163"] = DR["C63"];
					DR["C164"] = DR["C64"];
					DR["C165"] = DR["C65"];
					// C170 takes C70, and C181 and C182 take C81 and C82. C171 to C180 are not
					// written.
					DR["C170"] = DR["C70"];
					DR["C181"] = DR["C81"];
					DR["C182"] = DR["C82"];

					// A_C183 flags C183. C195, taken from C95, is set before C184 to C187, but the
					// targets differ, so the order has no effect.
					DR["A_C183"] = 1;
					DR["C195"] = DR["C95"];

					DR["C184"] = DR["C84"];
					DR["C185"] = DR["C85"];
					DR["C186"] = DR["C86"];
					DR["C187"] = DR["C87"];

					DR.EndEdit();
				}

				DT = D.T.Tables["YZRIUK1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					DR["C3"] = DR["C1"];
					DR["C4"] = DR["C2"];
					DR["C17"] = 0;
					DR["C112"] = DR["C12"];
					DR["C113"] = DR["C13"];
					DR["C114"] = DR["C14"];
					DR["C115"] = DR["C15"];

					DR["A_C118"] = 1;
					DR["A_C119"] = 1;
					DR["C121"] = DR["C21"];
					DR["C122"] = DR["C22"];
					DR["C123"] = DR["C23"];
					DR["C124"] = DR["C24"];
					DR["C125"] = DR["C25"];
					
					// In YZRIUK1 the groups starting at C126, C146 and C166 are flagged, not
					// copied. Each flag is followed by the copy of the next group's first column
					// (C131, C151 or C171) and then by the four columns after the flag, such as
					// C127 to C130.
					DR["A_C126"] = 1;
					DR["C131"] = DR["C31"];
					DR["C127"] = DR["C27"];
					DR["C128"] = DR["C28"];
					DR["C129"] = DR["C29"];
					DR["C130"] = DR["C30"];
					
					DR["C141"] = DR["C41"];
					DR["C142"] = DR["C42"];
					DR["C143"] = DR["C43"];
					DR["C144"] = DR["C44"];
					DR["C145"] = DR["C45"];
					
					DR["A_C146"] = 1;
					DR["C151"] = DR["C51"];
					DR["C147"] = DR["C47"];
					DR["C148"] = DR["C48"];
					DR["C149"] = DR["C49"];
					DR["C150"] = DR["C50"];
					
					DR["C161"] = DR["C61"];
					DR["C162"] = DR["C62"];
					DR["C163"] = DR["C63"];
					DR["C164"] = DR["C64"];
					DR["C165"] = DR["C65"];

					DR["A_C166"] = 1;
					DR["C171"] = DR["C71"];
					DR["C167"] = DR["C67"];
					DR["C168"] = DR["C68"];
					DR["C169"] = DR["C69"];
					DR["C170"] = DR["C70"];
					
					// C180 takes C80, and C191 and C192 then take C91 and C92.
					DR["C180"] = DR["C80"];
					
					DR["C191"] = DR["C91"];
					DR["C192"] = DR["C92"];

					// A_C193 flags C193. C205 takes C105, still plus 100, and C194 to C197 follow.
					DR["A_C193"] = 1;
					DR["C205"] = DR["C105"];

					DR["C194"] = DR["C94"];
					DR["C195"] = DR["C95"];
					DR["C196"] = DR["C96"];
					DR["C197"] = DR["C97"];

					DR.EndEdit();
				}

				DT = D.T.Tables["ASSENN1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					// ASSENN1 copies C1 to C2, zeroes C17, and otherwise uses the same plus-100
					// mapping.
					DR["C2"] = DR["C1"];
					DR["C17"] = 0;
					DR["C112"] = DR["C12"];
					DR["C113"] = DR["C13"];
					DR["C114"] = DR["C14"];
					DR["C115"] = DR["C15"];

					DR["A_C118"] = 1;
					DR["A_C119"] = 1;
					DR["C121"] = DR["C21"];

					// As in YZRIUK1, C122 and C132 are flagged. Each flag is followed by C127 or
					// C137, then by C123 to C126 or C133 to C136.
					DR["A_C122"] = 1;
					DR["C127"] = DR["C27"];
					DR["C123"] = DR["C23"];
					DR["C124"] = DR["C24"];
					DR["C125"] = DR["C25"];
					DR["C126"] = DR["C26"];
					
					DR["C131"] = DR["C31"];
					
					DR["A_C132"] = 1;
					DR["C137"] = DR["C37"];
					DR["C133"] = DR["C33"];
					DR["C134"] = DR["C34"];
					DR["C135"] = DR["C35"];
					DR["C136"] = DR["C36"];
					
					DR["C141"] = DR["C41"];
					DR["C142"] = DR["C42"];
					DR["C143"] = DR["C43"];
					DR["C144"] = DR["C44"];
					DR["C145"] = DR["C45"];
					
					DR["C151"] = DR["C51"];
					DR["C152"] = DR["C52"];
					DR["C153"] = DR["C53"];
					DR["C154"] = DR["C54"];
					DR["C155"] = DR["C55"];
					// C160 takes C60 as the last copy. C156 to C159 are not written.
					DR["C160"] = DR["C60"];
					DR.EndEdit();
				}
				
				DT = D.T.Tables["HIKYJU1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					// Zeroing C18 comes first. The switch below then reads C17, which is left
					// untouched.
					DR["C18"] = 0;
					// C112 to C115 take C12 to C15. C116 to C118 are not written, and C119 and
					// C120 are only flagged.
					DR["C112"] = DR["C12"];
					DR["C113"] = DR["C13"];
					DR["C114"] = DR["C14"];
					DR["C115"] = DR["C15"];

					DR["A_C119"] = 1;
					DR["A_C120"] = 1;
					DR["C121"] = DR["C21"];
					DR["C122"] = DR["C22"];
					DR["C123"] = DR["C23"];
					DR["C124"] = DR["C24"];
					DR["C125"] = DR["C25"];
					DR["C126"] = DR["C26"];

					DR["C131"] = DR["C31"];
					DR["C132"] = DR["C32"];
					DR["C133"] = DR["C33"];
					DR["C134"] = DR["C34"];
					DR["C135"] = DR["C35"];
					DR["C136"] = DR["C36"];

					DR["C141"] = DR["C41"];
					DR["C142"] = DR["C42"];
					DR["C143"] = DR["C43"];
					DR["C144"] = DR["C44"];
					DR["C145"] = DR["C45"];
					DR["C146"] = DR["C46"];

					DR["C151"] = DR["C51"];
					DR["C152"] = DR["C52"];
					DR["C153"] = DR["C53"];
					DR["C154"] = DR["C54"];
					DR["C155"] = DR["C55"];
					DR["C156"] = DR["C56"];

					DR["C161"] = DR["C61"];
					DR["C162"] = DR["C62"];
					// C161 and C162 are the only C16x copies. C163 to C170 are skipped, and
					// copying resumes at C171 and C172.
					DR["C171"] = DR["C71"];
					DR["C172"] = DR["C72"];

					// A_C173 and A_C178 flag those two columns. The copies around them take C74 to
					// C77 and C79 to C83.
					DR["A_C173"] = 1;
					DR["C174"] = DR["C74"];
					DR["C175"] = DR["C75"];
					DR["C176"] = DR["C76"];
					DR["C177"] = DR["C77"];

					DR["A_C178"] = 1;
					DR["C179"] = DR["C79"];
					
					DR["C180"] = DR["C80"];
					DR["C181"] = DR["C81"];
					DR["C182"] = DR["C82"];
					DR["C183"] = DR["C83"];
					// C17 must be a boxed byte. Codes other than 0, 1 and 2 leave C184 unchanged,
					// not cleared.
					switch ((byte)DR["C17"])
					{
						case 0:	DR["C184"] = "課税分"; break;
						case 1: DR["C184"] = "軽減分"; break;
						case 2: DR["C184"] = "免税分"; break;
					}
					// C185 and C186 take C85 and C86 after C184 gets its label. C187 and C188 are
					// not written.
					DR["C185"] = DR["C85"];
					DR["C186"] = DR["C86"];

					// C85 is copied into both C185 and C189.
					DR["C189"] = DR["C85"];

					DR.EndEdit();
				}

				DT = D.T.Tables["HAITOU1"];
				for (int I = 0; I < DT.Rows.Count; I++)
				{
					DR = DT.Rows[I];

					DR.BeginEdit();

					// C19 is zeroed here, and no line in this row copies it into C119.
					DR["C19"] = 0;
					DR["C112"] = DR["C12"];
					DR["C113"] = DR["C13"];
					DR["C114"] = DR["C14"];
					DR["C115"] = DR["C15"];

					// C116 to C119 are not written. C120 gets only a flag, and then C121 to C128
					// are copied.
					DR["A_C120"] = 1;
					DR["C121"] = DR["C21"];
					DR["C122"] = DR["C22"];
					DR["C123"] = DR["C23"];
					DR["C124"] = DR["C24"];
					DR["C125"] = DR["C25"];
					DR["C126"] = DR["C26"];
					DR["C127"] = DR["C27"];
					DR["C128"] = DR["C28"];

					// C51, C52 and C53 map to C154, C155 and C156, which is plus 103, not plus
					// 100. These copies are interleaved with the plus-100 groups.
					DR["C154"] = DR["C51"];

					DR["C131"] = DR["C31"];
					DR["C132"] = DR["C32"];
					DR["C133"] = DR["C33"];

					DR["C155"] = DR["C52"];

					DR["C134"] = DR["C34"];
					DR["C135"] = DR["C35"];
					DR["C136"] = DR["C36"];

					DR["C156"] = DR["C53"];

					DR["C137"] = DR["C37"];
					DR["C138"] = DR["C38"];
					DR["C139"] = DR["C39"];
					DR["C140"] = DR["C40"];
					
					DR["C141"] = DR["C41"];
					DR["C142"] = DR["C42"];
					
					
					// C143 to C146 get only flags and take no value from C43 to C46.
					DR["A_C143"] = 1;
					DR["A_C144"] = 1;
					DR["A_C145"] = 1;
					DR["A_C146"] = 1;
					// C17 and C18 must be boxed bytes. A C17 of 0 maps to "居住者", and any other
					// value maps to "非居住者".
					J_WK = (byte)DR["C17"];
					NR_WK = (byte)DR["C18"];
					DR["C147"] = J_WK == 0 ? "居住者" : "非居住者";
					// Combinations not listed, such as C17 = 0 with C18 = 2, give an empty C148.
					if (J_WK == 0 && NR_WK == 0) DR["C148"] = "課税分";
					else if (J_WK == 0 && NR_WK == 1 || J_WK == 1 && NR_WK == 1) DR["C148"] = "非課税分";
					else if (J_WK == 1 && NR_WK == 0) DR["C148"] = "一般分";
					else if (J_WK == 1 && NR_WK == 2) DR["C148"] = "軽減分";
					else DR["C148"] = string.Empty;
					// C149 and C150 take C47 and C48, an offset of 102.
					DR["C149"] = DR["C47"];
					DR["C150"] = DR["C48"];

					// C47 is copied into both C149 and C153.
					DR["C153"] = DR["C47"];
					DR.EndEdit();
				}

				// Per-row copying finishes before the form-level fields are cleared and given
				// attributes.
				TeiseiGokei(D);

				// This flag is set only after every copy and attribute change has succeeded. An
				// exception earlier in the method leaves it unchanged.
				D["DKIHON_T_1_1_2"].SS = "0";

				#endregion
			}
			catch
			{
				// A throw with no operand passes the original exception on with its stack trace.
				// Nothing is rolled back: tables already processed keep their copied values. A row
				// that failed between BeginEdit and EndEdit is left in edit mode.
				throw;
			}
		}

		/// <summary>
		/// 訂正分の項目を設定します。
		/// </summary>
		private static void TeiseiGokei(DataManager D)
		{
			try
			{
				for (int I = 0; I <= 3; I++)
				{
					// Values on pages 1 to 3 that come from page 0 are cleared only on those
					// pages. Page 0 keeps them.
					if(I!=0)
					{
						D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_9");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_10");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_11");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_12");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_13");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_14");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 2) + "_1_10");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 2) + "_1_11");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 2) + "_2_1");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 3) + "_2_1");
						// Group 4 also loses _5_1 to _5_5 and _6_1 on pages 1 to 3.
						D.DeleteValue("GHOTEI_T_" + (10 * I + 4) + "_5_1");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 4) + "_5_2");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 4) + "_5_3");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 4) + "_5_4");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 4) + "_5_5");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 4) + "_6_1");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 5) + "_2_1");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 6) + "_2_1");
						D.DeleteValue("GHOTEI_T_" + (10 * I + 7) + "_2_1");

					}

				    // On every page, EDIT fields are opened and their related value fields are
				    // cleared, so the correction amounts are entered fresh.
				    D["GHOTEI_T_" + (10 * I + 1) + "_1_17"].A	= FieldAttribute.EDIT;
					// Each EDIT field is followed by the fields cleared with it. _1_17 is followed
					// by _1_18 and _1_1 to _1_4, and _1_19 by _1_20 and _1_5 to _1_7. _1_8 clears
					// nothing.
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_18");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_1");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_2");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_3");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_4");
				    D["GHOTEI_T_" + (10 * I + 1) + "_1_19"].A	= FieldAttribute.EDIT;
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_20");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_5");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_6");
					D.DeleteValue("GHOTEI_T_" + (10 * I + 1) + "_1_7");
				    D["GHOTEI_T_" + (10 * I + 1) + "_1_8"].A	= FieldAttribute.EDIT;
				    // All of group 2 (_1_1 to _1_9) and group 3 (_1_1 to _1_6) is set to DISPLAY.
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_5"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_6"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_7"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_8"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 2) + "_1_9"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 3) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 3) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 3) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 3) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 3) + "_1_5"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 3) + "_1_6"].A	= FieldAttribute.DISPLAY;
				    // Group 4 is a grid of rows 1 to 4 and columns 1 to 10, set one column at a
				    // time: _1_1, _2_1, _3_1 and _4_1, then column 2, and so on.
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_5"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_5"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_5"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_5"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_6"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_6"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_6"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_6"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_7"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_7"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_7"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_7"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_8"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_8"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_8"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_8"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_9"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_9"].A	= FieldAttribute.DISPLAY;
				    // Only these two items in group 4 stay editable. Every other cell in the grid
				    // is display-only.
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_9"].A	= FieldAttribute.EDIT;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_9"].A	= FieldAttribute.EDIT;
				    D["GHOTEI_T_" + (10 * I + 4) + "_1_10"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_2_10"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_3_10"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 4) + "_4_10"].A	= FieldAttribute.DISPLAY;
				    // Groups 5, 6 and 7 become DISPLAY in _1_1 to _1_4, and group 7 also in _2_2.
				    D["GHOTEI_T_" + (10 * I + 5) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 5) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 5) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 5) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 6) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 6) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 6) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 6) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 7) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 7) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 7) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 7) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHOTEI_T_" + (10 * I + 7) + "_2_2"].A	= FieldAttribute.DISPLAY;

					// For GHKYJU, only _1_9 of group 1 and _1_1 of group 3 are cleared, and only
					// on pages 1 to 3.
					if(I!=0)
					{
						D.DeleteValue("GHKYJU_T_" + (10 * I + 1) + "_1_9");
						D.DeleteValue("GHKYJU_T_" + (10 * I + 3) + "_1_1");
					}

				    // GHKYJU follows the GHOTEI layout with different item numbers. _1_11, _1_13
				    // and _1_8 are opened, and _1_12, _1_1 to _1_4, _1_14 and _1_5 to _1_7 are
				    // cleared.
				    D["GHKYJU_T_" + (10 * I + 1) + "_1_11"].A	= FieldAttribute.EDIT;
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_12");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_1");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_2");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_3");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_4");
				    D["GHKYJU_T_"+ (10 * I + 1) + "_1_13"].A	= FieldAttribute.EDIT;
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_14");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_5");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_6");
					D.DeleteValue("GHKYJU_T_"+ (10 * I + 1) + "_1_7");
				    D["GHKYJU_T_"+ (10 * I + 1) + "_1_8"].A		= FieldAttribute.EDIT;
				    // The GHKYJU group-2 grid has ten columns in rows 1 to 3 and five in rows 4
				    // and 5. It is set two columns at a time for rows 1 to 3 and one column at a
				    // time for rows 4 and 5. Every cell listed here is DISPLAY.
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_4_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_5_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_3"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_4"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_3"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_4"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_3"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_4"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_4_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_5_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_5"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_6"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_5"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_6"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_5"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_6"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_4_3"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_5_3"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_7"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_8"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_7"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_8"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_7"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_8"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_4_4"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_5_4"].A		= FieldAttribute.DISPLAY;
				    // Columns 9 and 10 of rows 1 to 3, and column 5 of rows 4 and 5, are the
				    // editable cells in the GHKYJU group-2 grid.
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_9"].A		= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_1_10"].A	= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_9"].A		= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_2_10"].A	= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_9"].A		= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_3_10"].A	= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_4_5"].A		= FieldAttribute.EDIT;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_5_5"].A		= FieldAttribute.EDIT;
				    // Rows 6 to 11 of group 2 are DISPLAY: two cells in each of rows 6 to 8 and
				    // one in each of rows 9 to 11.
				    D["GHKYJU_T_"+ (10 * I + 2) + "_11_1"].A	= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_6_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_6_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_7_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_7_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_8_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_8_2"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_9_1"].A		= FieldAttribute.DISPLAY;
				    D["GHKYJU_T_"+ (10 * I + 2) + "_10_1"].A	= FieldAttribute.DISPLAY;

				    // This key does not depend on I, so it is set on all four passes with the same
				    // effect each time.
				    D["GHAITO_T_1_1_19"].A		= FieldAttribute.CALC;

					if(I!=0)
					{
						// On pages 1 to 3, GHAITO clears _1_18 of group 1 and _2_1 of group 3.
						D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_18");
						D.DeleteValue("GHAITO_T_" + (10 * I + 3) + "_2_1");
					}

				    D["GHAITO_T_" + (10 * I + 1) + "_1_20"].A	= FieldAttribute.EDIT;
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_21");
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_1");
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_2");
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_3");
				    D["GHAITO_T_" + (10 * I + 1) + "_1_22"].A	= FieldAttribute.EDIT;
				    // Values are copied from the page-0 keys into this page. For example, when I =
				    // 3, GHAITO_T_31_1_23 takes GHAITO_T_1_1_23. When I = 0, each of these lines
				    // reads and writes the same key. No source key is cleared anywhere in the
				    // loop, so every page receives the same values.
				    D["GHAITO_T_" + (10 * I + 1) + "_1_23"].S	= D["GHAITO_T_1_1_23"].S;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_4"].I	= D["GHAITO_T_1_1_4"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_5"].I	= D["GHAITO_T_1_1_5"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_6"].I	= D["GHAITO_T_1_1_6"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_24"].A	= FieldAttribute.EDIT;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_25"].S	= D["GHAITO_T_1_1_25"].S;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_7"].I	= D["GHAITO_T_1_1_7"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_8"].I	= D["GHAITO_T_1_1_8"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_9"].I	= D["GHAITO_T_1_1_9"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_26"].A	= FieldAttribute.EDIT;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_27"].S	= D["GHAITO_T_1_1_27"].S;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_10"].I	= D["GHAITO_T_1_1_10"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_11"].I	= D["GHAITO_T_1_1_11"].I;
				    D["GHAITO_T_" + (10 * I + 1) + "_1_12"].I	= D["GHAITO_T_1_1_12"].I;
					// _1_13 is cleared between the copied runs. _1_28 then opens, and _1_29 and
					// _1_14 to _1_16 are cleared after it.
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_13");
				    D["GHAITO_T_" + (10 * I + 1) + "_1_28"].A	= FieldAttribute.EDIT;
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_29");
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_14");
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_15");
					D.DeleteValue("GHAITO_T_" + (10 * I + 1) + "_1_16");
				    D["GHAITO_T_" + (10 * I + 1) + "_1_17"].A	= FieldAttribute.EDIT;
				    // In group 2 the EDIT cells are _1_6, _4_4, _5_6, _7_6 and _8_4. Every other
				    // cell listed, including all of rows 2, 3 and 6, is DISPLAY.
				    D["GHAITO_T_" + (10 * I + 2) + "_1_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_1_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_1_3"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_1_4"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_1_5"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_1_6"].A	= FieldAttribute.EDIT;
				    D["GHAITO_T_" + (10 * I + 2) + "_2_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_2_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_3_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_3_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_3_3"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_3_4"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_3_5"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_4_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_4_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_4_3"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_4_4"].A	= FieldAttribute.EDIT;
				    D["GHAITO_T_" + (10 * I + 2) + "_5_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_5_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_5_3"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_5_4"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_5_5"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_5_6"].A	= FieldAttribute.EDIT;
				    D["GHAITO_T_" + (10 * I + 2) + "_6_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_6_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_7_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_7_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_7_3"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_7_4"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_7_5"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_7_6"].A	= FieldAttribute.EDIT;
				    D["GHAITO_T_" + (10 * I + 2) + "_8_1"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_8_2"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_8_3"].A	= FieldAttribute.DISPLAY;
				    D["GHAITO_T_" + (10 * I + 2) + "_8_4"].A	= FieldAttribute.EDIT;
				    // Group 3's _1_1 and _1_2 take their D values from GHAITO_T_3_1_1 and
				    // GHAITO_T_3_1_2, which are the same keys when I = 0. On pages 1 to 3 only
				    // _2_1 of group 3 is cleared, so these sources stay intact.
				    D["GHAITO_T_" + (10 * I + 3) + "_1_1"].D	= D["GHAITO_T_3_1_1"].D;
				    D["GHAITO_T_" + (10 * I + 3) + "_1_2"].D	= D["GHAITO_T_3_1_2"].D;
			    }
			}
			catch
			{
				// The exception is passed on unchanged. Pages handled in earlier passes keep the
				// attributes and values already set.
				throw;
			}
		}

		/// <summary>
		/// 年調区分の名称を取得します。
		/// </summary>
		/// <param name="VIEWIDX_">VIEWIDX</param>
		/// <param name="D">DataManagerクラス</param>
		/// <returns>区分</returns>
		private static string NentyokubunName(int VIEWIDX_, DataManager D)
		{
			string KBN = string.Empty;
			try
			{
                // The filter is built by concatenating an integer, so no quoting is needed.
                System.Data.DataRow[] DR = D.T.Tables["KOBETU2"].Select("VIEWIDX = " + VIEWIDX_.ToString());
				// Only the first matching row is read. If several KOBETU2 rows share the VIEWIDX,
				// the others are ignored.
				if (DR.Length >= 1)
				{
					// This cast assumes C401 is a byte. Any exception in this method is swallowed,
					// and the result is then an empty string.
					switch ((byte)DR[0]["C401"])
					{
						// For example, a matching row with C401 = 1 gives 甲欄（年調なし）, and C401 = 3
						// gives 丙欄.
						case 0: KBN = "甲欄"; break;
						case 1:	KBN = "甲欄（年調なし）"; break;
						case 2: KBN = "乙欄"; break;
						case 3:	KBN = "丙欄"; break;
					}
				}
			}
			catch{}
			// Returns an empty string when no row matches, when the code is not 0 to 3, or when an
			// error occurred.
			return KBN;
		}
	}
}
