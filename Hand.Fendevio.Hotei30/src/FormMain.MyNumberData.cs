/*
 * Links each person named in the form data to a NUMBER1 row. It writes the local ID, cloud key,
 * record ID, name, relationship and section label, and copies the number and delete date from the
 * entry found under the cloud key. Sections run in a fixed order (filer, employees with family,
 * retirement, fees, property, non-resident payments, dividends) and repeat the same lookup,
 * reuse-or-add, new-UUID and write steps. One VIEWIDX counter and one list of written IDs span all
 * sections, so unwritten rows of each label follow the written ones and unlabelled rows go last. A
 * local ID already tied to another cloud key is first replaced in the source by a fresh UUID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Hotei30
{
  /// <summary>
  /// Form_Mainの概要の説明です。
  /// </summary>
  public partial class FormMain : FormMainBase
  {
    #region //2016/02/16 マイナンバー対応

    /// <summary>
    /// ラムダデータからマイナンバーデータに転記する処理
    /// </summary>
    public override void SetDataFromLambdaToMyNumberData()
    {
      //保存済みのデータを更新したIDをリストに残し、リストにない行は最後に表示順を回す
      List<string> l_MyNumberIDList = new List<string>();

      // This holds the cloud-side key of the person currently being processed. It is reassigned
      // before every lookup and never carried from one person to the next.
      string l_MyNumber;  //保存データ・・・マイナンバー
      // This is one counter for the whole table, starting at 1. For example, two basic-info rows
      // take 1 and 2, the next unmatched basic-info row takes 3, and the first employee row then
      // takes 4.
      int l_ViewIdx = 1;  //保存データ・・・表示順

      //現在の法定調書IDを取得する
      string l_DataID = _dataManager["X_DataID"].S;

      //マイナンバーのDataTable
      DataTable l_MyNumberTable = _dataManager.CipherD.T.Tables["NUMBER1"];
      //データを検索
      DataRow[] l_MyNumberRows;
      // This points either at an existing row that is reused or at a newly added row. Every field
      // below is written through it.
      DataRow l_Row;

      #region //基本情報
      //提出義務者（個人）
      if (_dataManager["KKIHON_T_3_1_1"].S != "")
      {
        // The cloud key for the filer is kept in KKIHON_T_3_1_2, and the local ID is kept in
        // KKIHON_T_3_1_1.
        l_MyNumber = _dataManager["KKIHON_T_3_1_2"].S;

        //提出で登録されたデータを検索する
        //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
        l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

        //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
        if (l_MyNumberRows.Length > 0)
        {
          // The matched row is reused in place only when it already carries this person's ID or
          // has not yet been claimed by any section (tablename empty). A row already claimed under
          // another ID is left untouched and gets a new row, so one cloud entry can back rows in
          // several sections.
          if (l_MyNumberRows[0]["mynumber_id"].ToString() == _dataManager["KKIHON_T_3_1_1"].S || l_MyNumberRows[0]["tablename"].ToString() == "")
          {
            //IDが同じか新規データなら行をそのまま使う
            l_Row = l_MyNumberRows[0];

            // This looks for any other row that holds the same local ID but is tied to a
            // different, non-empty cloud entry. If one exists, overwriting the found row would
            // leave two cloud entries under one local ID, so a fresh row and a fresh ID are used
            // instead.
            if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
              l_MyNumber, _dataManager["KKIHON_T_3_1_1"].S)).Length > 0)
            {
              // Reaching this point means the local ID is already paired with another cloud key,
              // so the matched row is left to its owner and a blank row takes its place. NewRow
              // only creates a detached row; without Rows.Add it would not belong to the table,
              // and the later Select calls and renumbering loops would never see it.
              l_Row = l_MyNumberTable.NewRow();
              // The new row is added to the table before the conflict check that follows. It
              // cannot match that check because its mynumber_id_cloud is still empty and the
              // filter excludes empty values.
              l_MyNumberTable.Rows.Add(l_Row);
              //Cloud IDが違う場合はIDを新しくする
              _dataManager["KKIHON_T_3_1_1"].SS = CipherUtility.UuidCreate();
            }
          }
          else
          {
            //Tableに関係なく、マイナンバーIDが違うものは、新規に作る
            l_Row = l_MyNumberTable.NewRow();
            // In this branch the matched row belongs to a different local ID in a claimed section.
            // That row stays as it is, and this person gets a blank row of their own, added to the
            // table at once so that every later Select includes it.
            l_MyNumberTable.Rows.Add(l_Row);
            // The ID tested here is the one the person had before this call. If some other row
            // pairs it with a different non-empty cloud key, the ID is replaced with a new UUID;
            // otherwise the old ID is kept for the new row. Example: the matched row has ID A
            // under 社員情報 and the filer's ID is B; if another row holds B with a different cloud
            // key, B is swapped for a UUID, else the new row takes B.
            if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
              l_MyNumber, _dataManager["KKIHON_T_3_1_1"].S)).Length > 0)
            {
              //IDもちがう場合はIDを新しくする
              _dataManager["KKIHON_T_3_1_1"].SS = CipherUtility.UuidCreate();
            }
          }
          // The same write sequence is used by every section below. VIEWIDX is taken from a single
          // running counter, so the final display order follows the order in which the sections
          // run.
          l_Row.BeginEdit();
          //データを保存する
          l_Row["VIEWIDX"] = l_ViewIdx++;
          // This stored ID is also what goes into the written-ID list below, so the basic-info
          // renumbering loop recognises this row by it.
          l_Row["mynumber_id"] = _dataManager["KKIHON_T_3_1_1"].S;
          // On a reused row this rewrites the same value, since the row was found by this cloud
          // key; on a new row it is the first time the key is set.
          l_Row["mynumber_id_cloud"] = l_MyNumber;
          // l_DataID was read once at the top, so every row written in this call gets the same
          // data_id, while rows that are only renumbered by the trailing loops keep whatever
          // data_id they had.
          l_Row["data_id"] = l_DataID;
          //基本情報であれば、帳票情報から名前を取得して保存する
          if (_dataManager["X_TYOSYUGIMUSYANM"].S != "")
          {
            // Both filer entries take their name from this one field. When the field is empty, a
            // reused row keeps the name it already had and a new row gets none.
            l_Row["name"] = _dataManager["X_TYOSYUGIMUSYANM"].S;
          }
          // l_MyNumberRows[0] is still the row matched by cloud ID even when l_Row is a fresh row.
          // The number and delete date are therefore copied from the matched entry into whichever
          // row is written.
          l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
          // This label is what the section's renumbering loop filters on. It also marks the row as
          // claimed, so a later lookup that lands on this row no longer treats it as free for
          // reuse.
          l_Row["tablename"] = "基本情報";
          // Copied from the matched row. For a reused row this writes the value back onto itself;
          // for a new row it duplicates the matched entry's delete date.
          l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
          // EndEdit closes the edit opened by BeginEdit, so change events and constraint checks
          // for all the field writes above happen together here.
          l_Row.EndEdit();

          // Only IDs recorded in this list keep the order assigned here. Any row of the section
          // that is missing from the list is moved after them by the trailing loop.
          l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
        }
      }
      // The second filer entry is skipped when it shares the first entry's ID, so that the same
      // person is not written twice.
      if (_dataManager["KKIHON_T_3_1_3"].S != "" && _dataManager["KKIHON_T_3_1_3"].S != _dataManager["KKIHON_T_3_1_1"].S)
      {
        // The second filer entry reads its cloud key from KKIHON_T_3_1_4 and its ID from
        // KKIHON_T_3_1_3. Only KKIHON_T_3_1_3 can be regenerated in this block; the first entry's
        // ID is never touched.
        l_MyNumber = _dataManager["KKIHON_T_3_1_4"].S;

        //提出で登録されたデータを検索する
        //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
        l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

        if (l_MyNumberRows.Length > 0)
        {
          // If both entries share one cloud key and the row found is the one just written for the
          // first entry, its ID differs from KKIHON_T_3_1_3, which the outer condition requires,
          // and its label is no longer empty. The else branch then adds a separate row for the
          // second entry.
          if (l_MyNumberRows[0]["mynumber_id"].ToString() == _dataManager["KKIHON_T_3_1_3"].S || l_MyNumberRows[0]["tablename"].ToString() == "")
          {
            //IDが同じか新規データなら行をそのまま使う
            l_Row = l_MyNumberRows[0];

            // Conflict test for the second entry. Any other row holding KKIHON_T_3_1_3 under a
            // different non-empty cloud key causes a fresh row and a new ID.
            if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
              l_MyNumber, _dataManager["KKIHON_T_3_1_3"].S)).Length > 0)
            {
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              //Cloud IDが違う場合はIDを新しくする
              _dataManager["KKIHON_T_3_1_3"].SS = CipherUtility.UuidCreate();
            }
          }
          else
          {
            //Tableに関係なく、マイナンバーIDが違うものは、新規に作る
            l_Row = l_MyNumberTable.NewRow();
            l_MyNumberTable.Rows.Add(l_Row);
            if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
              l_MyNumber, _dataManager["KKIHON_T_3_1_3"].S)).Length > 0)
            {
              //IDもちがう場合はIDを新しくする
              _dataManager["KKIHON_T_3_1_3"].SS = CipherUtility.UuidCreate();
            }
          }
          // From here the writes match the first entry's and VIEWIDX continues from the shared
          // counter. When both entries are present, the filer rows get 1 and 2.
          l_Row.BeginEdit();
          //データを保存する
          l_Row["VIEWIDX"] = l_ViewIdx++;
          // This may be a UUID that was regenerated just above. The data-manager field and the
          // table row therefore stay in step.
          l_Row["mynumber_id"] = _dataManager["KKIHON_T_3_1_3"].S;
          l_Row["mynumber_id_cloud"] = l_MyNumber;
          l_Row["data_id"] = l_DataID;
          //基本情報であれば、帳票情報から名前を取得して保存する
          if (_dataManager["X_TYOSYUGIMUSYANM"].S != "")
          {
            l_Row["name"] = _dataManager["X_TYOSYUGIMUSYANM"].S;
          }
          // Even when l_Row is a new row, the number comes from the entry matched by the cloud
          // key. Several rows built from one cloud entry therefore carry the same number.
          l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
          l_Row["tablename"] = "基本情報";
          l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
          l_Row.EndEdit();

          // The ID added is read back from the row, so it is the value after any regeneration.
          l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
        }
      }
      //存在しない行は、番号の後ろに回す
      foreach (DataRow l_KihonRow in l_MyNumberTable.Select(string.Format("tablename = '基本情報'"), "VIEWIDX"))
      {
        // Rows written above are kept as they are. Any other basic-info row, for example one that
        // no longer appears in the source data, is renumbered after them in its previous VIEWIDX
        // order.
        if (l_MyNumberIDList.Contains(l_KihonRow["mynumber_id"].ToString()) == false)
        {
          // Example: the two filer rows got 1 and 2, and the table also holds basic-info rows for
          // IDs X (old VIEWIDX 1) and Y (old VIEWIDX 2). X becomes 3 and Y becomes 4, because the
          // Select returns them sorted by VIEWIDX before any of them is changed.
          l_KihonRow["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      #region //社員情報
      // Employees are visited in VIEWIDX order, so their rows are numbered in the same order as
      // the employee list.
      foreach (DataRow l_KSyain1Row in _dataManager.T.Tables["KSYAIN1"].Select("","VIEWIDX"))
      {
        // C34 is the employee's local ID and C35 the cloud key. An empty C34 skips only the
        // employee's own row; the spouse, dependents and heirs below are still processed.
        if (l_KSyain1Row["C34"].ToString() != "")
        {
          l_MyNumber = l_KSyain1Row["C35"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            // This uses the same reuse rule as the filer, tested against C34. C34 may be rewritten
            // in this block, and every later use of it for this employee reads the new value,
            // including the parent_id of family rows.
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KSyain1Row["C34"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_KSyain1Row["C34"].ToString())).Length > 0)
              {
                // On the conflict path the row under this cloud key is kept for its current owner.
                // The employee gets a new row and a new UUID in C34 of the KSYAIN1 row itself, so
                // the source table changes too.
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_KSyain1Row["C34"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              // The ID checked here is still the employee's original C34. It is replaced only when
              // another row already links that ID to a different cloud key.
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_KSyain1Row["C34"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_KSyain1Row["C34"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            // C34 is read again after the possible regeneration, so the new ID is the one that
            // gets stored.
            l_Row["mynumber_id"] = l_KSyain1Row["C34"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            // The number comes from the employee's C11. It is converted with ToString, so a DBNull
            // becomes an empty string instead of failing.
            l_Row["number"] = l_KSyain1Row["C11"].ToString();
            if (l_KSyain1Row["C14"].ToString() != "")
            {
              l_Row["name"] = l_KSyain1Row["C14"].ToString();
            }
            // The employee row is always tagged 本人, while family rows below take their
            // relationship from the source.
            l_Row["zokugara"] = "本人";
            // The casts expect C33 to hold a string and C28–C30 to hold ints. A DBNull or a
            // different column type there throws InvalidCastException.
            l_Row["taishoku_date"] = ConvertTaishokuDateString(
              (string)l_KSyain1Row["C33"],
              (int)l_KSyain1Row["C28"],
              (int)l_KSyain1Row["C29"],
              (int)l_KSyain1Row["C30"]);
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "社員情報";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
        //2016/02/18 給与所得の控除 扶養親族
        DataRow[] l_KobetuRows = _dataManager.T.Tables["KOBETU2"].Select(string.Format("VIEWIDX = {0}", l_KSyain1Row["C1"]));
        // When several KOBETU2 rows match, only the first one returned is used. When none match,
        // the whole family block is skipped, including heirs and the per-employee renumbering.
        if (l_KobetuRows.Length >= 1)
        {
          DataRow l_KobetuRow = l_KobetuRows[0];
          //配偶者１
          if (l_KobetuRow["C1502"].ToString() != "")
          {
            // For the spouse, the ID is in C1502, the cloud key in C1505, the name in C421 and the
            // relationship in C422.
            l_MyNumber = l_KobetuRow["C1505"].ToString();

            //提出で登録されたデータを検索する
            //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
            l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

            //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
            if (l_MyNumberRows.Length > 0)
            {
              // This uses the same reuse rule, tested against C1502. A regenerated UUID is written
              // back into the KOBETU2 row.
              if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KobetuRow["C1502"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
              {
                //IDが同じか新規綿なら行をそのまま使う
                l_Row = l_MyNumberRows[0];

                if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                  l_MyNumber, l_KobetuRow["C1502"].ToString())).Length > 0)
                {
                  l_Row = l_MyNumberTable.NewRow();
                  l_MyNumberTable.Rows.Add(l_Row);
                  //Cloud IDが違う場合はIDを新しくする
                  l_KobetuRow["C1502"] = CipherUtility.UuidCreate();
                }
              }
              else
              {
                //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                  l_MyNumber, l_KobetuRow["C1502"].ToString())).Length > 0)
                {
                  //IDもちがう場合はIDを新しくする
                  l_KobetuRow["C1502"] = CipherUtility.UuidCreate();
                }
              }
              l_Row.BeginEdit();
              //データを保存する
              l_Row["VIEWIDX"] = l_ViewIdx++;
              l_Row["mynumber_id"] = l_KobetuRow["C1502"].ToString();
              l_Row["mynumber_id_cloud"] = l_MyNumber;
              l_Row["data_id"] = l_DataID;
              // Family rows are linked to the employee through parent_id. That link has to use C34
              // after any regeneration above, or the renumbering loop below will not find these
              // rows.
              l_Row["parent_id"] = l_KSyain1Row["C34"].ToString();
              // The name is written only when C421 is non-empty, so a blank source leaves the
              // stored name untouched.
              if (l_KobetuRow["C421"].ToString() != "")
              {
                l_Row["name"] = l_KobetuRow["C421"].ToString();
              }
              // Unlike the name, zokugara is written unconditionally, so an empty C422 clears the
              // stored relationship.
              l_Row["zokugara"] = l_KobetuRow["C422"].ToString();
              l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
              l_Row["tablename"] = "社員情報";
              l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
              l_Row.EndEdit();

              l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
            }
          }
          //扶養親族１
          for (int i = 0; i < 10; i++)
          {
            // There are ten dependent slots, each spaced 20 columns apart. For example, slot 0
            // uses C1522/C1524 and slot 9 uses C1702/C1704. The name and relationship are read
            // from C441/C442 plus the same offset.
            if (l_KobetuRow[string.Format("C{0}", i * 20 + 1522)].ToString() != "")
            {
              // Example for slot i = 3: the ID is C1582, the cloud key C1584, the name C501 and
              // the relationship C502. The loop always visits all ten slots and skips those whose
              // ID column is empty.
              l_MyNumber = l_KobetuRow[string.Format("C{0}", i * 20 + 1524)].ToString();

              //提出で登録されたデータを検索する
              //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
              l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

              //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
              if (l_MyNumberRows.Length > 0)
              {
                // This is the reuse test for the dependent slot. On conflict, the new UUID is
                // written back into the same C(1522 + 20i) column, so the source and the stored
                // row stay equal.
                if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KobetuRow[string.Format("C{0}", i * 20 + 1522)].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
                {
                  //IDが同じか新規綿なら行をそのまま使う
                  l_Row = l_MyNumberRows[0];

                  if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                    l_MyNumber, l_KobetuRow[string.Format("C{0}", i * 20 + 1522)].ToString())).Length > 0)
                  {
                    l_Row = l_MyNumberTable.NewRow();
                    l_MyNumberTable.Rows.Add(l_Row);
                    //Cloud IDが違う場合はIDを新しくする
                    l_KobetuRow[string.Format("C{0}", i * 20 + 1522)] = CipherUtility.UuidCreate();
                  }
                }
                else
                {
                  //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
                  l_Row = l_MyNumberTable.NewRow();
                  l_MyNumberTable.Rows.Add(l_Row);
                  if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                    l_MyNumber, l_KobetuRow[string.Format("C{0}", i * 20 + 1522)].ToString())).Length > 0)
                  {
                    //IDもちがう場合はIDを新しくする
                    l_KobetuRow[string.Format("C{0}", i * 20 + 1522)] = CipherUtility.UuidCreate();
                  }
                }
                l_Row.BeginEdit();
                //データを保存する
                l_Row["VIEWIDX"] = l_ViewIdx++;
                l_Row["mynumber_id"] = l_KobetuRow[string.Format("C{0}", i * 20 + 1522)].ToString();
                l_Row["mynumber_id_cloud"] = l_MyNumber;
                l_Row["data_id"] = l_DataID;
                l_Row["parent_id"] = l_KSyain1Row["C34"].ToString();
                // The name is set only when the source column is non-empty. An empty source leaves
                // any name already stored in the row unchanged.
                if (l_KobetuRow[string.Format("C{0}", i * 20 + 441)].ToString() != "")
                {
                  l_Row["name"] = l_KobetuRow[string.Format("C{0}", i * 20 + 441)].ToString();
                }
                // As with the spouse, an empty relationship column overwrites the stored
                // relationship.
                l_Row["zokugara"] = l_KobetuRow[string.Format("C{0}", i * 20 + 442)].ToString();
                l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
                l_Row["tablename"] = "社員情報";
                l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
                l_Row.EndEdit();

                l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
              }
            }
          }
          //2016/02/18 給与所得の控除 相続
          DataRow[] l_KobetuRows7 = _dataManager.T.Tables["KOBETU7"].Select(string.Format("VIEWIDX = {0}", l_KSyain1Row["C1"]));
          // KOBETU7 is optional. When no row matches, heir names are simply left unset.
          DataRow l_KobetuRow7 = l_KobetuRows7.Length > 0 ? l_KobetuRows7[0] : null;

          //相続者１
          if (l_KobetuRow["C1506"].ToString() != "" &&
            l_KobetuRow["C1506"].ToString() != l_KobetuRow["C1502"].ToString())
          {
            // Heir 1 is processed only when C1506 is set and differs from the spouse ID C1502, so
            // a spouse who is also the heir ends up with just the spouse row. The heir's cloud key
            // is C1507.
            l_MyNumber = l_KobetuRow["C1507"].ToString();

            //提出で登録されたデータを検索する
            //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
            l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

            //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
            if (l_MyNumberRows.Length > 0)
            {
              // This reuse test runs against C1506, which may be replaced by a new UUID in KOBETU2
              // below.
              if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KobetuRow["C1506"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
              {
                //IDが同じか新規綿なら行をそのまま使う
                l_Row = l_MyNumberRows[0];

                if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                  l_MyNumber, l_KobetuRow["C1506"].ToString())).Length > 0)
                {
                  l_Row = l_MyNumberTable.NewRow();
                  l_MyNumberTable.Rows.Add(l_Row);
                  //Cloud IDが違う場合はIDを新しくする
                  l_KobetuRow["C1506"] = CipherUtility.UuidCreate();
                }
              }
              else
              {
                //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                  l_MyNumber, l_KobetuRow["C1506"].ToString())).Length > 0)
                {
                  //IDもちがう場合はIDを新しくする
                  l_KobetuRow["C1506"] = CipherUtility.UuidCreate();
                }
              }
              l_Row.BeginEdit();
              //データを保存する
              l_Row["VIEWIDX"] = l_ViewIdx++;
              l_Row["mynumber_id"] = l_KobetuRow["C1506"].ToString();
              l_Row["mynumber_id_cloud"] = l_MyNumber;
              l_Row["data_id"] = l_DataID;
              l_Row["parent_id"] = l_KSyain1Row["C34"].ToString();
              // The heir name comes from KOBETU7 C1344 and is read only when a KOBETU7 row was
              // found. No zokugara is written for heir rows, so a reused row keeps its previous
              // relationship.
              if (l_KobetuRow7 != null && l_KobetuRow7["C1344"].ToString() != "")
              {
                l_Row["name"] = l_KobetuRow7["C1344"].ToString();
              }
              l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
              l_Row["tablename"] = "社員情報";
              l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
              l_Row.EndEdit();

              l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
            }
          }
          //相続者１
          for (int i = 0; i < 10; i++)
          {
            // The slot heirs use C1525 + 20i as ID and C1526 + 20i as cloud key. A slot is skipped
            // when its heir ID equals the dependent ID of the same slot, C1522 + 20i. Example:
            // slot i = 2 compares C1565 with C1562 and reads the key from C1566.
            if (l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString() != "" &&
              l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString() != l_KobetuRow[string.Format("C{0}", i * 20 + 1522)].ToString())
            {
              l_MyNumber = l_KobetuRow[string.Format("C{0}", i * 20 + 1526)].ToString();

              //提出で登録されたデータを検索する
              //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
              l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

              //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
              if (l_MyNumberRows.Length > 0)
              {
                // This is the reuse test for the slot heir. On conflict, a new UUID replaces C1525
                // + 20i in KOBETU2.
                if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
                {
                  //IDが同じか新規綿なら行をそのまま使う
                  l_Row = l_MyNumberRows[0];

                  if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                    l_MyNumber, l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString())).Length > 0)
                  {
                    l_Row = l_MyNumberTable.NewRow();
                    l_MyNumberTable.Rows.Add(l_Row);
                    //Cloud IDが違う場合はIDを新しくする
                    l_KobetuRow[string.Format("C{0}", i * 20 + 1525)] = CipherUtility.UuidCreate();
                  }
                }
                else
                {
                  //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
                  l_Row = l_MyNumberTable.NewRow();
                  l_MyNumberTable.Rows.Add(l_Row);
                  if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                    l_MyNumber, l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString())).Length > 0)
                  {
                    //IDもちがう場合はIDを新しくする
                    l_KobetuRow[string.Format("C{0}", i * 20 + 1525)] = CipherUtility.UuidCreate();
                  }
                }
                l_Row.BeginEdit();
                //データを保存する
                l_Row["VIEWIDX"] = l_ViewIdx++;
                l_Row["mynumber_id"] = l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString();
                l_Row["mynumber_id_cloud"] = l_MyNumber;
                l_Row["data_id"] = l_DataID;
                // Heir rows hang under the employee's current C34, so the per-employee renumbering
                // loop finds them.
                l_Row["parent_id"] = l_KSyain1Row["C34"].ToString();
                // l_name stays empty when KOBETU7 has no row or neither search finds the heir's
                // ID. In that case the row's name is not touched.
                string l_name = "";
                if (l_KobetuRow7 != null)
                {
                  // The name is first searched for in eight groups, each 4 columns wide (IDs at
                  // C1350, C1354 and so on up to C1378, names at C1348 onward). If that finds
                  // nothing, it is searched for in twelve groups that are 2 columns wide (IDs at
                  // C1380 through C1402), with the names in consecutive columns starting at C1442.
                  for (int j = 0; j < 8; j++)
                  {
                    // First search: group j compares C(1350 + 4j) with the heir's ID. For j = 2
                    // that is C1358, and a match takes the name from C1356. The first match wins,
                    // even if its name is empty.
                    if (l_KobetuRow7[string.Format("C{0}", j * 4 + 1350)].ToString() == l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString())
                    {
                      l_name = l_KobetuRow7[string.Format("C{0}", j * 4 + 1348)].ToString();
                      break;
                    }
                  }
                  if (l_name == "")
                  {
                    for (int j = 0; j < 12; j++)
                    {
                      // The second search runs when the first found nothing or found an empty
                      // name. Group j compares C(1380 + 2j) with the heir's ID but takes the name
                      // from C(1442 + j), one column per group. Example: j = 3 checks C1386 and
                      // reads C1445.
                      if (l_KobetuRow7[string.Format("C{0}", j * 2 + 1380)].ToString() == l_KobetuRow[string.Format("C{0}", i * 20 + 1525)].ToString())
                      {
                        l_name = l_KobetuRow7[string.Format("C{0}", j + 1442)].ToString();
                        break;
                      }
                    }
                  }
                }
                if (l_name != "")
                {
                  l_Row["name"] = l_name;
                }
                l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
                l_Row["tablename"] = "社員情報";
                l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
                l_Row.EndEdit();

                l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
              }
            }
          }
          //追加などで存在しない行は、番号の後ろに回す
          foreach (DataRow l_SyainRow in l_MyNumberTable.Select(string.Format("tablename = '社員情報' AND parent_id = '{0}'", l_KSyain1Row["C34"].ToString()), "VIEWIDX"))
          {
            // This renumbers the employee's own family rows that were not written in this pass,
            // such as a dependent row whose slot is now empty, right after the family written
            // above. Example: the employee row is 5 and the spouse 6, so one stale child row
            // becomes 7.
            if (l_MyNumberIDList.Contains(l_SyainRow["mynumber_id"].ToString()) == false)
            {
              l_SyainRow["VIEWIDX"] = l_ViewIdx++;
              // Adding the ID here stops the section-wide loop at the end of the employee section
              // from moving this row a second time.
              l_MyNumberIDList.Add(l_SyainRow["mynumber_id"].ToString());
            }
          }
        }
      }
      //扶養親族出反する場合あり
      foreach (DataRow l_KSyain1Row in _dataManager.T.Tables["KSYAIN1"].Select("", "VIEWIDX"))
      {
        //2016/02/18 給与所得の控除 扶養親族
        if (l_KSyain1Row["C36"].ToString() != "" &&
          l_KSyain1Row["C36"].ToString() != l_KSyain1Row["C34"].ToString())
        {
          // Here KOBETU7 supplies the number (C1203) and the name (C1297). When it has no matching
          // row, both fields are left as they are.
          DataRow[] l_KobetuRows = _dataManager.T.Tables["KOBETU7"].Select(string.Format("VIEWIDX = {0}", l_KSyain1Row["C1"]));
          DataRow l_KobetuRow = l_KobetuRows.Length > 0 ? l_KobetuRows[0] : null;


          // The second employee person uses C36 as the ID and C37 as the cloud key, and is skipped
          // when C36 equals C34. This runs in its own loop after every employee and family has
          // been numbered, so all these rows follow them.
          l_MyNumber = l_KSyain1Row["C37"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            // This reuse test runs against C36. On conflict, a new UUID goes back into the C36
            // column of the KSYAIN1 row.
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KSyain1Row["C36"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                l_MyNumber, l_KSyain1Row["C36"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_KSyain1Row["C36"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                l_MyNumber, l_KSyain1Row["C36"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_KSyain1Row["C36"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_KSyain1Row["C36"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            if (l_KobetuRow != null)
            {
              l_Row["number"] = l_KobetuRow["C1203"].ToString();
              if (l_KobetuRow["C1297"].ToString() != "")
              {
                l_Row["name"] = l_KobetuRow["C1297"].ToString();
              }
            }
            // Like the employee, this person is tagged 本人 and gets no parent_id.
            l_Row["zokugara"] = "本人";
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "社員情報";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
          //追加などで存在しない行は、番号の後ろに回す
          foreach (DataRow l_SyainRow in l_MyNumberTable.Select(string.Format("tablename = '社員情報' AND parent_id = '{0}'", l_KSyain1Row["C36"].ToString()), "VIEWIDX"))
          {
            // This looks for rows whose parent_id equals C36. No parent_id is set in this loop, so
            // only rows already holding that value are found; they are moved behind this person
            // and added to the list.
            if (l_MyNumberIDList.Contains(l_SyainRow["mynumber_id"].ToString()) == false)
            {
              l_SyainRow["VIEWIDX"] = l_ViewIdx++;
              l_MyNumberIDList.Add(l_SyainRow["mynumber_id"].ToString());
            }
          }
        }
      }
      //存在しない行は、番号の後ろに回す
      foreach (DataRow l_SyainRow in l_MyNumberTable.Select(string.Format("tablename = '社員情報'"), "VIEWIDX"))
      {
        // This is the catch-all for the whole employee section: any 社員情報 row still missing from
        // the list, such as one whose employee no longer exists, is numbered after all of the
        // above in its old order. The list is shared by all sections, so an ID written under
        // another label also counts as written here.
        if (l_MyNumberIDList.Contains(l_SyainRow["mynumber_id"].ToString()) == false)
        {
          l_SyainRow["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      #region //退職情報
      // The retiree section repeats the same link-and-write steps. The primary person uses
      // C102/C103, and the date parts come from C68–C71.
      foreach (DataRow l_TaisyokuRow in _dataManager.T.Tables["TAISYK1"].Select("", "VIEWIDX"))
      {
        // For the primary retiree, C102 is the ID and C103 the cloud key. Regeneration writes back
        // into TAISYK1 C102.
        if (l_TaisyokuRow["C102"].ToString() != "")
        {
          l_MyNumber = l_TaisyokuRow["C103"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_TaisyokuRow["C102"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_TaisyokuRow["C102"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_TaisyokuRow["C102"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_TaisyokuRow["C102"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_TaisyokuRow["C102"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_TaisyokuRow["C102"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            // The number comes from C11, and the name from C19 when C19 is non-empty.
            l_Row["number"] = l_TaisyokuRow["C11"].ToString();
            if (l_TaisyokuRow["C19"].ToString() != "")
            {
              l_Row["name"] = l_TaisyokuRow["C19"].ToString();
            }
            // These casts need C68 to be a string and C69–C71 to be ints. Any other type throws
            // InvalidCastException.
            l_Row["taishoku_date"] = ConvertTaishokuDateString(
              (string)l_TaisyokuRow["C68"],
              (int)l_TaisyokuRow["C69"],
              (int)l_TaisyokuRow["C70"],
              (int)l_TaisyokuRow["C71"]);
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "退職所得";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      // The second retiree person, C181/C182, is skipped when it matches the primary ID C102. Its
      // date parts come from C168–C171.
      foreach (DataRow l_TaisyokuRow in _dataManager.T.Tables["TAISYK1"].Select("", "VIEWIDX"))
      {
        // The second retiree loop walks TAISYK1 again after every primary retiree row is written.
        // With two retirees the order is primary 1, primary 2, second 1, second 2.
        if (l_TaisyokuRow["C181"].ToString() != "" &&
          l_TaisyokuRow["C181"].ToString() != l_TaisyokuRow["C102"].ToString())
        {
          l_MyNumber = l_TaisyokuRow["C182"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_TaisyokuRow["C181"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_TaisyokuRow["C181"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_TaisyokuRow["C181"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_TaisyokuRow["C181"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_TaisyokuRow["C181"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_TaisyokuRow["C181"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            // The second retiree's name is read from C119, and no number is written for this
            // person.
            if (l_TaisyokuRow["C119"].ToString() != "")
            {
              l_Row["name"] = l_TaisyokuRow["C119"].ToString();
            }
            // Unlike the name, taishoku_date is always written, taking whatever the converter
            // returns for these four columns.
            l_Row["taishoku_date"] = ConvertTaishokuDateString(
              (string)l_TaisyokuRow["C168"],
              (int)l_TaisyokuRow["C169"],
              (int)l_TaisyokuRow["C170"],
              (int)l_TaisyokuRow["C171"]);
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "退職所得";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      //追加などで存在しない行は、番号の後ろに回す
      foreach (DataRow l_TaisyokuRow in l_MyNumberTable.Select(string.Format("tablename = '退職所得'"), "VIEWIDX"))
      {
        // Retiree rows not written in either loop follow every written retiree, in their old
        // VIEWIDX order.
        if (l_MyNumberIDList.Contains(l_TaisyokuRow["mynumber_id"].ToString()) == false)
        {
          l_TaisyokuRow["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      #region //報酬、料金等
      // The fee-payee section uses C21/C22 for the primary person and C23/C24 for the second one.
      foreach (DataRow l_KJukyu1Row in _dataManager.T.Tables["KJUKYU1"].Select("", "VIEWIDX"))
      {
        // A regenerated ID goes back into KJUKYU1 C21. The number comes from C11 and the name from
        // C15.
        if (l_KJukyu1Row["C21"].ToString() != "")
        {
          l_MyNumber = l_KJukyu1Row["C22"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KJukyu1Row["C21"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_KJukyu1Row["C21"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_KJukyu1Row["C21"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_KJukyu1Row["C21"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_KJukyu1Row["C21"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_KJukyu1Row["C21"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            l_Row["number"] = l_KJukyu1Row["C11"].ToString();
            if (l_KJukyu1Row["C15"].ToString() != "")
            {
              l_Row["name"] = l_KJukyu1Row["C15"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "報酬料金等";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      // Like the retirees, the second fee payee loop runs only after all primaries, so these rows
      // come after every primary fee row.
      foreach (DataRow l_KJukyu1Row in _dataManager.T.Tables["KJUKYU1"].Select("", "VIEWIDX"))
      {
        if (l_KJukyu1Row["C23"].ToString() != "" &&
          l_KJukyu1Row["C23"].ToString() != l_KJukyu1Row["C21"].ToString())
        {
          l_MyNumber = l_KJukyu1Row["C24"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_KJukyu1Row["C23"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_KJukyu1Row["C23"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_KJukyu1Row["C23"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_KJukyu1Row["C23"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_KJukyu1Row["C23"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_KJukyu1Row["C23"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            // The name of the second fee payee comes from HOUSYU1, which is matched on VIEWIDX =
            // KJUKYU1.C1. When no row matches, the name is left unset.
            DataRow[] l_HousyuRows = _dataManager.T.Tables["HOUSYU1"].Select("VIEWIDX = " + l_KJukyu1Row["C1"]);
            // Only the first HOUSYU1 row with that VIEWIDX is used, and no number is written for
            // the second payee.
            DataRow l_HousyuRow = l_HousyuRows.Length > 0 ? l_HousyuRows[0] : null;
            if (l_HousyuRow != null && l_HousyuRow["C205"].ToString() != "")
            {
              l_Row["name"] = l_HousyuRow["C205"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "報酬料金等";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      //追加などで存在しない行は、番号の後ろに回す
      foreach (DataRow l_KJukyu1Row in l_MyNumberTable.Select(string.Format("tablename = '報酬料金等'"), "VIEWIDX"))
      {
        // Fee rows not written above follow in their old order.
        if (l_MyNumberIDList.Contains(l_KJukyu1Row["mynumber_id"].ToString()) == false)
        {
          l_KJukyu1Row["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      #region //ktの不動産・・・ktTableDefで持つと、MyNumberの提出分類IDが取得できないため、ここで独自に実装
      // The property section is built by hand here rather than through the shared table
      // definitions. Its primary person is C17/C18.
      foreach (DataRow l_Kfudou1Row in _dataManager.T.Tables["KFUDOU1"].Select("", "VIEWIDX"))
      {
        // A regenerated ID goes back into KFUDOU1 C17. The number is C11 and the name C16.
        if (l_Kfudou1Row["C17"].ToString() != "")
        {
          l_MyNumber = l_Kfudou1Row["C18"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_Kfudou1Row["C17"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Kfudou1Row["C17"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_Kfudou1Row["C17"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Kfudou1Row["C17"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_Kfudou1Row["C17"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_Kfudou1Row["C17"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            l_Row["number"] = l_Kfudou1Row["C11"].ToString();
            if (l_Kfudou1Row["C16"].ToString() != "")
            {
              l_Row["name"] = l_Kfudou1Row["C16"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "不動産";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      foreach (DataRow l_Kfudou1Row in _dataManager.T.Tables["KFUDOU1"].Select("", "VIEWIDX"))
      {
        // For the second property person, C19 is the ID and C20 is the cloud key.
        if (l_Kfudou1Row["C19"].ToString() != "" && l_Kfudou1Row["C19"].ToString() != l_Kfudou1Row["C20"].ToString())
        {
          // C20 is used both in the condition above and as the lookup key, so the row is skipped
          // when C19 and C20 hold the same text.
          l_MyNumber = l_Kfudou1Row["C20"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            // This reuse test runs against C19. On conflict, a new UUID is written back into
            // KFUDOU1 C19.
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_Kfudou1Row["C19"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Kfudou1Row["C19"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_Kfudou1Row["C19"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Kfudou1Row["C19"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_Kfudou1Row["C19"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_Kfudou1Row["C19"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            // The name is found through linked tables rather than KFUDOU1 itself. When it stays
            // empty, the stored name is left as it was.
            string l_name = "";
            // The name is taken from the first of these tables that has a non-empty C115 for this
            // property. ASSENN1 is matched by C2, and the other two tables are matched by C3.
            string[] l_TableNames = { "SIYORY1", "YZRIUK1", "ASSENN1" };
            // Tables are tried in this order, and the loop stops at the first one that yields a
            // row.
            foreach (string l_TableName in l_TableNames)
            {
              string l_KeyField = l_TableName == "ASSENN1" ? "C2" : "C3";
              // The property's C1 is placed unquoted into the filter, so the key column is
              // compared as a number, and only the first match by VIEWIDX is taken. Example: when
              // SIYORY1 has no match and YZRIUK1 has one, the name comes from YZRIUK1 C115 and
              // ASSENN1 is never queried.
              DataRow[] l_Rows = _dataManager.T.Tables[l_TableName].Select(string.Format("{0} = {1} AND C115 <> ''", l_KeyField, l_Kfudou1Row["C1"]), "VIEWIDX");
              if (l_Rows.Length > 0)
              {
                l_name = l_Rows[0]["C115"].ToString();
                break;
              }
            }
            // The fallback search matches on C4. The name is read from C182 in SIYORY1 and from
            // C192 in YZRIUK1.
            if (l_name == "")
            {
              string[] l_TableNames2 = { "SIYORY1", "YZRIUK1" };
              foreach (string l_TableName in l_TableNames2)
              {
                // Example: SIYORY1 rows whose C4 equals the property's C1 and whose C182 is
                // non-empty supply C182. YZRIUK1 is searched only if none of them match.
                string l_NameField = l_TableName == "SIYORY1" ? "C182" : "C192";
                DataRow[] l_Rows = _dataManager.T.Tables[l_TableName].Select(string.Format("C4 = {0} AND {1} <> ''",
                  l_Kfudou1Row["C1"], l_NameField), "VIEWIDX");
                if (l_Rows.Length > 0)
                {
                  l_name = l_Rows[0][l_NameField].ToString();
                  break;
                }
              }
            }
            if (l_name != "")
            {
              l_Row["name"] = l_name;
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "不動産";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      //追加などで存在しない行は、番号の後ろに回す
      foreach (DataRow l_Kfudou1Row in l_MyNumberTable.Select(string.Format("tablename = '不動産'"), "VIEWIDX"))
      {
        // Property rows not written above follow in their old order.
        if (l_MyNumberIDList.Contains(l_Kfudou1Row["mynumber_id"].ToString()) == false)
        {
          l_Kfudou1Row["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      #region //所得税　非居住者等へ支払われる報酬料金等
      // The non-resident section uses C85/C86 for the primary person. The second person,
      // C185/C186, is skipped when its ID equals C85.
      foreach (DataRow l_HikyojuRow in _dataManager.T.Tables["HIKYJU1"].Select("", "VIEWIDX"))
      {
        // A regenerated ID goes back into HIKYJU1 C85. The number is C11 and the name C15.
        if (l_HikyojuRow["C85"].ToString() != "")
        {
          l_MyNumber = l_HikyojuRow["C86"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_HikyojuRow["C85"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_HikyojuRow["C85"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_HikyojuRow["C85"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_HikyojuRow["C85"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_HikyojuRow["C85"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_HikyojuRow["C85"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            l_Row["number"] = l_HikyojuRow["C11"].ToString();
            if (l_HikyojuRow["C15"].ToString() != "")
            {
              l_Row["name"] = l_HikyojuRow["C15"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "非居住者等";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      foreach (DataRow l_HikyojuRow in _dataManager.T.Tables["HIKYJU1"].Select("", "VIEWIDX"))
      {
        // The second non-resident loop runs after all primaries. Its name comes from C115, and no
        // number is written.
        if (l_HikyojuRow["C185"].ToString() != "" && l_HikyojuRow["C185"].ToString() != l_HikyojuRow["C85"].ToString())
        {
          l_MyNumber = l_HikyojuRow["C186"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_HikyojuRow["C185"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_HikyojuRow["C185"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_HikyojuRow["C185"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_HikyojuRow["C185"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_HikyojuRow["C185"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_HikyojuRow["C185"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            if (l_HikyojuRow["C115"].ToString() != "")
            {
              l_Row["name"] = l_HikyojuRow["C115"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "非居住者等";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      //追加などで存在しない行は、番号の後ろに回す
      foreach (DataRow l_HikyojuRow in l_MyNumberTable.Select(string.Format("tablename = '非居住者等'"), "VIEWIDX"))
      {
        if (l_MyNumberIDList.Contains(l_HikyojuRow["mynumber_id"].ToString()) == false)
        {
          // Non-resident rows not written above follow in their old order.
          l_HikyojuRow["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      #region //所得税　配当等
      // The dividend section uses C47/C48 for the primary person. The second person, C149/C150, is
      // skipped when its ID equals C47.
      foreach (DataRow l_Haitou1Row in _dataManager.T.Tables["HAITOU1"].Select("", "VIEWIDX"))
      {
        // A regenerated ID goes back into HAITOU1 C47. The number is C11 and the name C15.
        if (l_Haitou1Row["C47"].ToString() != "")
        {
          l_MyNumber = l_Haitou1Row["C48"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_Haitou1Row["C47"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Haitou1Row["C47"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_Haitou1Row["C47"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Haitou1Row["C47"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_Haitou1Row["C47"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_Haitou1Row["C47"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            l_Row["number"] = l_Haitou1Row["C11"].ToString();
            if (l_Haitou1Row["C15"].ToString() != "")
            {
              l_Row["name"] = l_Haitou1Row["C15"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "配当等";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      // The second dividend loop runs after all primaries. Its name comes from C115, and no number
      // is written.
      foreach (DataRow l_Haitou1Row in _dataManager.T.Tables["HAITOU1"].Select("", "VIEWIDX"))
      {
        if (l_Haitou1Row["C149"].ToString() != "" && l_Haitou1Row["C149"].ToString() != l_Haitou1Row["C47"].ToString())
        {
          l_MyNumber = l_Haitou1Row["C150"].ToString();

          //提出で登録されたデータを検索する
          //（ラムダの情報をデータ管理に保存し、マイナンバーデータのシートの情報で用意したものを使う）
          l_MyNumberRows = l_MyNumberTable.Select(string.Format("mynumber_id_cloud = '{0}'", l_MyNumber));

          //見つかった場合のみ更新する　見つからないデータは呼出標識によって自動作成されるので何もしない
          if (l_MyNumberRows.Length > 0)
          {
            if (l_MyNumberRows[0]["mynumber_id"].ToString() == l_Haitou1Row["C149"].ToString() || l_MyNumberRows[0]["tablename"].ToString() == "")
            {
              //IDが同じか新規綿なら行をそのまま使う
              l_Row = l_MyNumberRows[0];

              //Cloud IDが違うデータがあったら変更する
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Haitou1Row["C149"].ToString())).Length > 0)
              {
                l_Row = l_MyNumberTable.NewRow();
                l_MyNumberTable.Rows.Add(l_Row);
                //Cloud IDが違う場合はIDを新しくする
                l_Haitou1Row["C149"] = CipherUtility.UuidCreate();
              }
            }
            else
            {
              //Tableのname情報に関係なく、MyNumberIDが違うものは、新規に作る
              l_Row = l_MyNumberTable.NewRow();
              l_MyNumberTable.Rows.Add(l_Row);
              if (l_MyNumberTable.Select(string.Format("mynumber_id_cloud <> '' AND mynumber_id_cloud <> '{0}' AND mynumber_id = '{1}'",
                 l_MyNumber, l_Haitou1Row["C149"].ToString())).Length > 0)
              {
                //IDもちがう場合はIDを新しくする
                l_Haitou1Row["C149"] = CipherUtility.UuidCreate();
              }
            }
            l_Row.BeginEdit();
            //データを保存する
            l_Row["VIEWIDX"] = l_ViewIdx++;
            l_Row["mynumber_id"] = l_Haitou1Row["C149"].ToString();
            l_Row["mynumber_id_cloud"] = l_MyNumber;
            l_Row["data_id"] = l_DataID;
            if (l_Haitou1Row["C115"].ToString() != "")
            {
              l_Row["name"] = l_Haitou1Row["C115"].ToString();
            }
            l_Row["mynumber"] = l_MyNumberRows[0]["mynumber"];
            l_Row["tablename"] = "配当等";
            l_Row["delete_date"] = l_MyNumberRows[0]["delete_date"];
            l_Row.EndEdit();

            l_MyNumberIDList.Add(l_Row["mynumber_id"].ToString());
          }
        }
      }
      //追加などで存在しない行は、番号の後ろに回す
      foreach (DataRow l_Haitou1Row in l_MyNumberTable.Select(string.Format("tablename = '配当等'"), "VIEWIDX"))
      {
        // Dividend rows not written above follow in their old order.
        if (l_MyNumberIDList.Contains(l_Haitou1Row["mynumber_id"].ToString()) == false)
        {
          l_Haitou1Row["VIEWIDX"] = l_ViewIdx++;
        }
      }
      #endregion

      //存在しない行は、番号の後ろに回す
      foreach (DataRow l_Row2 in l_MyNumberTable.Select(string.Format("tablename = ''"), "VIEWIDX"))
      {
        // Rows with an empty label are cloud entries not claimed by any section in this pass, and
        // they are numbered last without checking the list. Example: if the last value handed out
        // was 20, two such rows become 21 and 22.
        l_Row2["VIEWIDX"] = l_ViewIdx++;
      }

    }

    #endregion
  }
}
