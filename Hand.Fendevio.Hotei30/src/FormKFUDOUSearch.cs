/*
 * Finds records in the grid of the window that owns it, for one of four screens picked by that
 * window's Name. The constructor picks the data table and the search items for that screen. Each
 * button handler first reloads the table's rows sorted by VIEWIDX, then calls Search per index,
 * and Search passes the mapped column to Compare. The same index i is used for the grid row and
 * for the sorted row, so the handlers rely on the grid being in VIEWIDX order. Load and
 * FormClosing keep the dialog position and the last item and text in FormMain, per screen.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    public partial class FormKFUDOUSearch : FormDialogBaseHotei
    {
        /// <summary>
        /// Owning grid window; every handler reads its grid, its data set and its Name, so it must
        /// be set before the dialog is shown.
        /// </summary>
        private FormMDIBaseHotei MDI = null;
        /// <summary>
        /// Name of the table searched; set in the constructor switch.
        /// </summary>
        private string TableName = "";
        /// <summary>
        /// Snapshot of the table's rows sorted by VIEWIDX; reloaded at the start of each button
        /// handler so that edits made since the last search are seen.
        /// </summary>
        private DataRow[] Rows = null;

        #region コンストラクタ

        /// <summary>
        /// Builds the controls only; MDI, TableName and Rows keep their default values.
        /// </summary>
        public FormKFUDOUSearch()
        {
            this.InitializeComponent();
        }

        public FormKFUDOUSearch( FormMDIBaseHotei MDI_ )
        {
            InitializeComponent();
            
            // Stored first, because the switch below reads its Name and the last line reads its
            // tables.
            this.MDI = MDI_;
            // Stays empty for an unknown screen name, so the combo box then gets no items.
            string[] datas = new string[ ] { }; 

            switch ( this.MDI.Name )
            {
                case "KFUDOU_KIHON":
                    // 不動産の基本情報
                    this.TableName = "KFUDOU1";
                    datas = new string[]{ "受給者No.", 
                        "郵便番号", "住所", "フリガナ", "氏名"};
                    // Only this screen can narrow the grid; buttonRefine_Click casts MDI to
                    // Table_KFUDOU, which the other screens do not reach because the button is
                    // hidden there.
                    this.buttonRefine.Visible = true;
                    break;
                case "SIYORY_TYOSYO":
                    // 賃貸料調書
                    this.TableName = "SIYORY1";
                    datas = new string[]{ "受給者No.", 
                        "支払を受ける者(郵便番号)", "支払を受ける者(住所)", "支払を受ける者(氏名)", "支払を受ける者(フリガナ)",
                        "提出区分：提出する",
                        "区分", "区分(地代)", "区分(家賃)", "区分(権利金)", "区分(更新料)",
                        "区分(承諾料)", "区分(名義書換料)", "区分(船舶使用料)", "区分(航空機賃料)", "区分(礼金)",
                        "あっせんをした者(住所)", "あっせんをした者(氏名)", "あっせんをした者(フリガナ)"};
                    // With the refine button hidden, the labels and inputs move left by 43 (the
                    // top label by 18) and the form narrows by 111, from 527 to 416 wide.
                    this.buttonRefine.Visible = false;
                    // フォームをリサイズ
                    // 左へずらす
                    this.label1.Location = new Point( this.label1.Location.X - 18, this.label1.Location.Y );
                    this.label2.Location = new Point( this.label2.Location.X - 43, this.label2.Location.Y );
                    this.comboBox1.Location = new Point( this.comboBox1.Location.X - 43, this.comboBox1.Location.Y );
                    this.label3.Location = new Point( this.label3.Location.X - 43, this.label3.Location.Y );
                    this.dialogTextBox1.Location = new Point( this.dialogTextBox1.Location.X - 43, this.dialogTextBox1.Location.Y );
                    // サイズ変更
                    this.MinimumSize = new Size( this.MinimumSize.Width - 111, 275 );
                    this.MaximumSize = new Size( this.MaximumSize.Width - 111, 275 );
                    this.Size = new Size( this.Size.Width - 111, 275 );
                    break;
                case "YZRIUK_TYOSYO":
                    // 不動産等の譲受けの対価の支払調書
                    this.TableName = "YZRIUK1";
                    datas = new string[]{ "受給者No.", 
                        "支払を受ける者(郵便番号)", "支払を受ける者(住所)", "支払を受ける者(氏名)", "支払を受ける者(フリガナ)",
                        "提出区分：提出する",
                        "物件の種類", "物件の種類(土地)", "物件の種類(借地権)", "物件の種類(建物)", "物件の種類(船舶)", "物件の種類(航空機)",
                        "あっせんをした者(住所)", "あっせんをした者(氏名)", "あっせんをした者(フリガナ)"};
                    this.buttonRefine.Visible = false;
                    // フォームをリサイズ
                    // 左へずらす
                    this.label1.Location = new Point( this.label1.Location.X - 18, this.label1.Location.Y );
                    this.label2.Location = new Point( this.label2.Location.X - 43, this.label2.Location.Y );
                    this.comboBox1.Location = new Point( this.comboBox1.Location.X - 43, this.comboBox1.Location.Y );
                    this.label3.Location = new Point( this.label3.Location.X - 43, this.label3.Location.Y );
                    this.dialogTextBox1.Location = new Point( this.dialogTextBox1.Location.X - 43, this.dialogTextBox1.Location.Y );
                    // サイズ変更
                    this.MinimumSize = new Size( this.MinimumSize.Width - 111, 275 );
                    this.MaximumSize = new Size( this.MaximumSize.Width - 111, 275 );
                    this.Size = new Size( this.Size.Width - 111, 275 );
                    break;
                case "ASSENN_TYOSYO":
                    // 不動産あっせん料等調書
                    this.TableName = "ASSENN1";
                    datas = new string[]{ "受給者No.", 
                        "支払を受ける者(郵便番号)", "支払を受ける者(住所)", "支払を受ける者(氏名)", "支払を受ける者(フリガナ)",
                        "提出区分：提出する",
                        "区分", "区分(譲渡)", "区分(譲受け)", "区分(貸付け)", "区分(借受け)",
                        "物件の種類", "物件の種類(土地)", "物件の種類(借地権)", "物件の種類(地役権)",
                        "物件の種類(建物)"};
                    this.buttonRefine.Visible = false;
                    // フォームをリサイズ
                    // 左へずらす
                    this.label1.Location = new Point( this.label1.Location.X - 18, this.label1.Location.Y );
                    this.label2.Location = new Point( this.label2.Location.X - 43, this.label2.Location.Y );
                    this.comboBox1.Location = new Point( this.comboBox1.Location.X - 43, this.comboBox1.Location.Y );
                    this.label3.Location = new Point( this.label3.Location.X - 43, this.label3.Location.Y );
                    this.dialogTextBox1.Location = new Point( this.dialogTextBox1.Location.X - 43, this.dialogTextBox1.Location.Y );
                    // サイズ変更
                    this.MinimumSize = new Size( this.MinimumSize.Width - 111, 275 );
                    this.MaximumSize = new Size( this.MaximumSize.Width - 111, 275 );
                    this.Size = new Size( this.Size.Width - 111, 275 );
                    break;
                default:
                    this.buttonRefine.Visible = false;
                    // フォームをリサイズ
                    // 左へずらす
                    this.label1.Location = new Point( this.label1.Location.X - 18, this.label1.Location.Y );
                    this.label2.Location = new Point( this.label2.Location.X - 43, this.label2.Location.Y );
                    this.comboBox1.Location = new Point( this.comboBox1.Location.X - 43, this.comboBox1.Location.Y );
                    this.label3.Location = new Point( this.label3.Location.X - 43, this.label3.Location.Y );
                    this.dialogTextBox1.Location = new Point( this.dialogTextBox1.Location.X - 43, this.dialogTextBox1.Location.Y );
                    // サイズ変更
                    this.MinimumSize = new Size( this.MinimumSize.Width - 111, 275 );
                    this.MaximumSize = new Size( this.MaximumSize.Width - 111, 275 );
                    this.Size = new Size( this.Size.Width - 111, 275 );
                    break;
            }
            // Item texts must match the case labels in comboBox1_SelectedIndexChanged, Search and
            // Compare exactly, since those switch on comboBox1.Text.
            this.comboBox1.Items.AddRange( datas );

            // An empty filter selects all rows, and the sort argument orders them by VIEWIDX
            // ascending.
            this.Rows = this.MDI.D.T.Tables[ this.TableName ].Select( "", "VIEWIDX" );
        }

        #endregion

        #region オーバーライド
        
        /// <summary>
        /// Sets minimum, maximum and current size all to the same value, so the dialog cannot be
        /// resized: 527 by 275 for KFUDOU_KIHON, and 406 by 275 for every other screen.
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // フォームのサイズ調整
            Utility.FormMinimumSizeChange( this, new Size( ( this.MDI.Name == "KFUDOU_KIHON" ) ? 527 : 406, 275 ) );
            Utility.FormMaximumSizeChange( this, new Size( ( this.MDI.Name == "KFUDOU_KIHON" ) ? 527 : 406, 275 ) );
            Utility.FormSizeChange( this, new Size( ( this.MDI.Name == "KFUDOU_KIHON" ) ? 527 : 406, 275 ) );
        }

        #endregion

        #region イベント
        
        #region 検索項目変更時処理

        /// <summary>
        /// Also wired to the combo box Click event, so the input state is refreshed even when the
        /// same item is picked again.
        /// </summary>
        private void comboBox1_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Reset first so only the number and postal code items leave numeric input on.
            this.dialogTextBox1.IsNum = false;
            switch ( this.comboBox1.Text )
            {
                case "受給者No.":
                case "郵便番号":
                case "支払を受ける者(郵便番号)":
                    this.dialogTextBox1.IsNum = true;
                    this.dialogTextBox1.Enabled = true;
                    break;
                // For these items Compare checks the row value against a fixed value and ignores
                // the typed text, so the box is cleared and disabled.
                case "提出区分：提出する":
                case "区分(地代)":
                case "区分(家賃)":
                case "区分(権利金)":
                case "区分(更新料)":
                case "区分(承諾料)":
                case "区分(名義書換料)":
                case "区分(船舶使用料)":
                case "区分(航空機賃料)":
                case "区分(礼金)":
                case "物件の種類(土地)":
                case "物件の種類(借地権)":
                case "物件の種類(建物)":
                case "物件の種類(船舶)":
                case "物件の種類(航空機)":
                case "区分(譲渡)":
                case "区分(譲受け)":
                case "区分(貸付け)":
                case "区分(借受け)":
                case "物件の種類(地役権)":
                    this.dialogTextBox1.Text = "";
                    this.dialogTextBox1.Enabled = false;
                    break;
                // Text items, including the plain 区分 and 物件の種類 entries, take free text.
                default :
                    this.dialogTextBox1.Enabled = true;
                    break;
            }
        }

        #endregion

        #region 前検索ボタン

        /// <summary>
        /// Searches backward from the row just above the current grid row. Hidden rows (those
        /// filtered out by refine) are skipped.
        /// </summary>
        private void buttonPrev_Click( object sender, EventArgs e )
        {
            try
            {
                // 空の場合は処理を抜ける
                if ( string.IsNullOrEmpty( this.comboBox1.Text ) )
                {
                    return;
                }

                // Refreshed here so that Rows[i] matches grid row i after any edit.
                this.Rows = this.MDI.D.T.Tables[ this.TableName ].Select( "", "VIEWIDX" );
                
                // 現在選択されている箇所からスタート
                for ( int i = this.MDI.dataGridView1.CurrentRow.Index - 1; i >= 0; i-- )
                {
                    if ( this.MDI.dataGridView1.Rows[ i ].Visible && this.Search( i ) )
                    {
                        // Moves the grid selection by VIEWIDX, not by grid index, then Activate
                        // gives focus back to this dialog.
                        this.MDI.SelectReDraw( (int)this.Rows[ i ][ "VIEWIDX" ] );
                        this.Activate();
                        return;
                    }
                }
                
                // 先頭についたので確認
                while ( this.MDI.D.MessageManKobetu.MessageShow( "HOTEI002" ) == "Yes" )
                {
                    // Wraps to the last grid row and scans the whole grid. If nothing matches, the
                    // message is shown again, and the loop ends when the answer is anything but
                    // "Yes".
                    for ( int i = this.MDI.dataGridView1.RowCount - 1; i >= 0; i-- )
                    {
                        if ( this.MDI.dataGridView1.Rows[ i ].Visible && this.Search( i ) )
                        {
                            this.MDI.SelectReDraw( (int)this.Rows[ i ][ "VIEWIDX" ] );
                            this.Activate();
                            return;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                // Any failure, such as there being no current row, is reported through the debug
                // message and the search ends.
                HoteiUtility.DebugMessageShow( ex.ToString() );
            }
        }

        #endregion

        #region 次検索ボタン

        /// <summary>
        /// Same as buttonPrev_Click but forward, starting at the row after the current one and
        /// bounded by Rows.Length.
        /// </summary>
        private void buttonOK_Click( object sender, EventArgs e )
        {
            try
            {
                // 空の場合は処理を抜ける
                if ( string.IsNullOrEmpty( this.comboBox1.Text ) )
                {
                    return;
                }

                this.Rows = this.MDI.D.T.Tables[ this.TableName ].Select( "", "VIEWIDX" );
                
                // 現在選択されている箇所からスタート
                for ( int i = this.MDI.dataGridView1.CurrentRow.Index + 1; i < this.Rows.Length; i++ )
                {
                    if ( this.MDI.dataGridView1.Rows[ i ].Visible && this.Search( i ) )
                    {
                        this.MDI.SelectReDraw( (int)this.Rows[ i ][ "VIEWIDX" ] );
                        this.Activate();
                        return;
                    }
                }
                
                // 末尾についたので確認
                while ( this.MDI.D.MessageManKobetu.MessageShow( "HOTEI003" ) == "Yes" )
                {
                    // The wrap scan starts at index 0. With no match it asks HOTEI003 again until
                    // the user declines.
                    for ( int i = 0; i < this.Rows.Length; i++ )
                    {
                        if ( this.MDI.dataGridView1.Rows[ i ].Visible && this.Search( i ) )
                        {
                            this.MDI.SelectReDraw( (int)this.Rows[ i ][ "VIEWIDX" ] );
                            this.Activate();
                            return;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                HoteiUtility.DebugMessageShow( ex.ToString() );
            }
        }

        #endregion

        #region 絞り込み表示ボタン

        /// <summary>
        /// Shows only the grid rows that match and hides the rest, and records the first and last
        /// matching indexes on the owning window. Every row is checked regardless of visibility, so
        /// a new refine replaces the old one rather than narrowing it.
        /// </summary>
        private void buttonRefine_Click( object sender, EventArgs e )
        {
            try
            {
                // 空の場合は処理を抜ける
                if ( string.IsNullOrEmpty( this.comboBox1.Text ) )
                {
                    return;
                }

                this.Rows = this.MDI.D.T.Tables[ this.TableName ].Select( "", "VIEWIDX" );
                
                // Stays -1 while no row matches; this is what picks the branch below.
                int firstIndex = -1;
                // Saved before rows are hidden, so the original position can be restored if
                // nothing matches.
                int currentRowIndex = this.MDI.dataGridView1.CurrentCell.RowIndex;
                int currentColumnIndex = this.MDI.dataGridView1.CurrentCell.ColumnIndex;

                for ( int i = 0; i < this.Rows.Length; i++ )
                {
                    if ( this.Search( i ) )
                    {
                        this.MDI.dataGridView1.Rows[ i ].Visible = true;
                        // 先頭を覚えておく
                        if ( firstIndex == -1 )
                        {
                            // Set once, at the lowest matching index. LastIndex is overwritten on
                            // each match and so ends at the highest.
                            firstIndex = i;
                            ( this.MDI as Table_KFUDOU ).FirstIndex = i;
                        }
                        
                        // 末尾を置き換えて記憶させる
                        ( this.MDI as Table_KFUDOU ).LastIndex = i;
                    }
                    else
                    {
                        this.MDI.dataGridView1.Rows[ i ].Visible = false;
                    }
                }
                // Example: rows 2 and 5 match out of 6, so rows 0, 1, 3 and 4 are hidden,
                // FirstIndex is 2, LastIndex is 5 and the grid moves to row 2.
                if ( firstIndex != -1 )
                {
                    // 検索できた場合は絞り込みを解除できるようにしておく
                    ( this.MDI as Table_KFUDOU ).EnabledButtonRefine( true );
                    // 絞り込みを実施したのでInitializeで退避した場所は不正なので、大丈夫な場所へ移動
                    if ( this.MDI.dataGridView1.CurrentCell == null )
                    {
                        // When hiding rows has left no current cell, the saved column on the first
                        // match is used.
                        this.MDI.dataGridView1.CurrentCell
                            = this.MDI.dataGridView1[ currentColumnIndex, firstIndex ];
                    }
                    // 先頭を再描画して移動させる
                    this.MDI.SelectReDraw( (int)this.Rows[ firstIndex ][ "VIEWIDX" ] );
                    this.Activate();
                }
                else
                {
                    // 検索されなかったので、元に戻す
                    ( this.MDI as Table_KFUDOU ).EnabledButtonRefine( false );
                    // EnabledButtonRefine(false) has shown every row again. The original current
                    // cell is restored before the "not found" message.
                    if ( this.MDI.dataGridView1.CurrentCell == null )
                    {
                        // Puts the current cell back at the saved row and column if it was lost.
                        this.MDI.dataGridView1.CurrentCell
                            = this.MDI.dataGridView1[ currentColumnIndex, currentRowIndex ];
                    }
                    // Redraws at the original row; currentRowIndex indexes Rows directly, so it
                    // relies on grid and sorted rows lining up.
                    this.MDI.SelectReDraw( (int)this.Rows[ currentRowIndex ][ "VIEWIDX" ] );
                    // 検索されなかったので、該当しない旨のメッセージを出力
                    this.MDI.D.MessageManKobetu.MessageShow( "HOTEI062" );
                }

            }
            catch ( Exception ex )
            {
                HoteiUtility.DebugMessageShow( ex.ToString() );
            }
        }

        #endregion

        #region 閉じるボタン

        /// <summary>
        /// Closing goes through FormKFUDOUSearch_FormClosing, which saves the position and search
        /// state.
        /// </summary>
        private void buttonCancel_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Restores the dialog position and the last search item and text saved for this screen.
        /// Any exception here is swallowed, leaving whatever was set before it.
        /// </summary>
        private void FormKFUDOUSearch_Load( object sender, EventArgs e )
        {
            try
            {
                FormMain main = this.MDI.MdiParentForm as FormMain;
                // On first use the dialog goes to the bottom right of the MDI parent. Later uses
                // reopen it where it was last closed.
                if ( main.IsFirstKFUDOUSearch )
                {
                    this.StartPosition = FormStartPosition.Manual;
                    // 実行するウィンドウのサイズ
                    Form form = this.MDI.MdiParent;
                    // 親ウィンドウの右下を基準に
                    int x1 = form.DesktopLocation.X + form.Width - this.Width;
                    // Example: parent at (100, 50) sized 1200 by 800, dialog 527 by 275, gives x1
                    // = 100 + 1200 - 527 = 773 and y1 = 50 + 800 - 275 = 575. Negative results are
                    // clamped to 0.
                    int y1 = form.DesktopLocation.Y + form.Height - this.Height;
                    
                    this.DesktopLocation = new Point( x1 > 0 ? x1 : 0, y1 > 0 ? y1 : 0 );
                    main.IsFirstKFUDOUSearch = false;
                }
                else
                {
                    Point point = main.KFUDOUSearchLocation;
                    this.DesktopLocation = new Point( point.X, point.Y );

                }
                // Runs after either branch, so the adjustment covers both the computed and the
                // restored location.
                Hand.Fendevio.FendevioCommon2.CommonUtility.FormLocationAdjust( this );

                int outIndex;
                // Element 0 holds the index as text; if it does not parse, -1 leaves no item
                // selected. The index is set before the text so that the selection handler sets
                // IsNum and Enabled before the text is restored.
                this.comboBox1.SelectedIndex = 
                    ( int.TryParse( main.GetKFUDOUSearchItem( this.MDI.Name )[ 0 ], out outIndex ) ) 
                    ? outIndex : -1;
                this.dialogTextBox1.Text = main.GetKFUDOUSearchItem( this.MDI.Name )[ 1 ];
                
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Counterpart of FormKFUDOUSearch_Load: stores the location and the selected index and
        /// text under this screen's name for the next opening.
        /// </summary>
        private void FormKFUDOUSearch_FormClosing( object sender, FormClosingEventArgs e )
        {
            try
            {
                FormMain main = this.MDI.MdiParentForm as FormMain;
                main.KFUDOUSearchLocation = new Point( this.DesktopLocation.X, this.DesktopLocation.Y );
                main.SetKFUDOUSearchItem( this.MDI.Name, this.comboBox1.SelectedIndex, this.dialogTextBox1.Text );
            }
            catch
            {
                
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 不動産の基本情報から取得
        /// </summary>
        /// <param name="value_"></param>
        /// <param name="row_"></param>
        /// <returns></returns>
        private bool GetValueFromKFUDOU(string value_, out DataRow row_)
        {
            // Stays null whenever false is returned.
            row_ = null;
             // Single quotes are doubled so the value forms a valid quoted literal in the
             // DataTable filter, and null is treated as "". Example: O'Neil becomes C1 =
             // 'O''Neil'.
             DataRow[] rows = this.MDI.D.T.Tables["KFUDOU1"].Select("C1 = '" + ( value_ ?? "" ).Replace( "'", "''" ) + "'");
             if (rows.Length > 0)
             {
                 // If several rows share the key, only the first returned by Select is used.
                 row_ = rows[0];
                 return true;
             }
             return false;
        }
        #endregion

        #region 検索
        /// <summary>
        /// 検索を実行
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        private bool Search( int _index )
        {
            // Stays false for any item with no case here, for a screen not handled by an inner
            // switch, and whenever the lookup or the comparison throws.
            bool ret = false;
            try
            {
                DataRow rt = null;
                switch ( this.comboBox1.Text )
                {
                    case "受給者No.":
                        // Each case picks the column for the current screen and lets Compare
                        // decide the match rule from the same combo text.
                        ret = this.Compare( this.Rows[ _index ][ "C11" ].ToString() );
                        break;
                    case "郵便番号":
                    case "支払を受ける者(郵便番号)":
                        // The two postal parts are joined before matching. Example: "123" and
                        // "4567" give "1234567".
                        ret = this.Compare( this.Rows[ _index ][ "C12" ].ToString() + this.Rows[ _index ][ "C13" ].ToString() );
                        break;
                    case "住所":
                    case "支払を受ける者(住所)":
                        ret = this.Compare( this.Rows[ _index ][ "C14" ].ToString() );
                        break;
                    case "フリガナ":
                        ret = this.Compare( this.Rows[ _index ][ "C15" ].ToString() );
                        break;
                    case "支払を受ける者(フリガナ)":
                        // The payee reading is not read from this row. C1 of this row is looked up
                        // in KFUDOU1 and that row's C15 is compared; if no row has that key, the
                        // result stays false.
                        if (GetValueFromKFUDOU(this.Rows[_index]["C1"].ToString(), out rt))
                        {
                            ret = this.Compare(rt["C15"].ToString());
                        }
                        break;
                    case "氏名":
                    case "支払を受ける者(氏名)":
                        // The name column differs by screen: C16 in the basic information table
                        // and C15 in the report tables.
                        ret = this.Compare( this.Rows[ _index ][ this.MDI.Name == "KFUDOU_KIHON" ? "C16" : "C15" ].ToString() );
                        break;
                    case "提出区分：提出する":
                        // Compare matches only the value "0" for this item and ignores the typed
                        // text.
                        ret = this.Compare( this.Rows[ _index ][ "C16" ].ToString() );
                        break;
                    case "あっせんをした者(住所)":
                        // Only these two screens have broker columns, so any other screen leaves
                        // ret false.
                        switch ( this.MDI.Name )
                        {
                            case "SIYORY_TYOSYO":
                                ret = this.Compare( this.Rows[ _index ][ "C81" ].ToString() );
                                break;
                            case "YZRIUK_TYOSYO":
                                ret = this.Compare( this.Rows[ _index ][ "C91" ].ToString() );
                                break;
                        }
                        break;
                    case "あっせんをした者(氏名)":
                        switch ( this.MDI.Name )
                        {
                            case "SIYORY_TYOSYO":
                                ret = this.Compare( this.Rows[ _index ][ "C82" ].ToString() );
                                break;
                            case "YZRIUK_TYOSYO":
                                ret = this.Compare( this.Rows[ _index ][ "C92" ].ToString() );
                                break;
                        }
                        break;
                    case "あっせんをした者(フリガナ)":
                        // Like the payee reading, but keyed by this row's C2 column.
                        if ( GetValueFromKFUDOU( this.Rows[ _index ][ "C2" ].ToString(), out rt ) )
                        {
                            ret = this.Compare( rt[ "C15" ].ToString() );
                        }
                        break;
                    case "区分":
                    case "区分(地代)":
                    case "区分(家賃)":
                    case "区分(権利金)":
                    case "区分(更新料)":
                    case "区分(承諾料)":
                    case "区分(名義書換料)":
                    case "区分(船舶使用料)":
                    case "区分(航空機賃料)":
                    case "区分(礼金)":
                    case "区分(譲渡)":
                    case "区分(譲受け)":
                    case "区分(貸付け)":
                    case "区分(借受け)":
                        switch ( this.MDI.Name )
                        {
                            case "SIYORY_TYOSYO":
                                // Checks C21, C31, C41, C51 and C61 (i * 10 + 21) and stops at the
                                // first column that matches.
                                for ( int i = 0; i <= 4; i++ )
                                {
                                    ret = this.Compare(
                                        this.Rows[ _index ][ string.Format( "C{0}", i * 10 + 21 ) ].ToString() );
                                    if ( ret )
                                    {
                                        break;
                                    }
                                }
                                break;
                            case "ASSENN_TYOSYO":
                                // Checks C21 and C31 on this screen.
                                for ( int i = 0; i <= 1; i++ )
                                {
                                    ret = this.Compare(
                                        this.Rows[ _index ][ string.Format( "C{0}", i * 10 + 21 ) ].ToString() );
                                    if ( ret )
                                    {
                                        break;
                                    }
                                }
                                break;
                        }
                        break;
                    case "物件の種類":
                    case "物件の種類(土地)":
                    case "物件の種類(借地権)":
                    case "物件の種類(建物)":
                    case "物件の種類(船舶)":
                    case "物件の種類(航空機)":
                    case "物件の種類(地役権)":
                        switch ( this.MDI.Name )
                        {
                            case "YZRIUK_TYOSYO":
                                // Checks C21, C41 and C61 (i * 20 + 21).
                                for ( int i = 0; i <= 2; i++ )
                                {
                                    ret = this.Compare(
                                        this.Rows[ _index ][ string.Format( "C{0}", i * 20 + 21 ) ].ToString() );
                                    if ( ret )
                                    {
                                        break;
                                    }
                                }
                                break;
                            case "ASSENN_TYOSYO":
                                // Checks C41 and C51 on this screen.
                                for ( int i = 0; i <= 1; i++ )
                                {
                                    ret = this.Compare(
                                        this.Rows[ _index ][ string.Format( "C{0}", i * 10 + 41 ) ].ToString() );
                                    if ( ret )
                                    {
                                        break;
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            catch
            {
            }
            // Exceptions, for example a column missing from the table, are swallowed, so the row
            // counts as no match.
            return ret;
        }

        /// <summary>
        /// 検索単位での一致しているか判定
        /// </summary>
        /// <param name="value_"></param>
        /// <returns></returns>
        private bool Compare( string value_ )
        {
            // The current culture's rules are used, so matching follows the user's locale
            // settings.
            CompareInfo comp = CultureInfo.CurrentCulture.CompareInfo;
            bool ret = false;
            switch ( this.comboBox1.Text )
            {
                case "受給者No.":
                case "住所":
                case "支払を受ける者(住所)":
                case "フリガナ":
                case "支払を受ける者(フリガナ)":
                case "氏名":
                case "支払を受ける者(氏名)":
                case "区分":
                case "物件の種類":
                case "あっせんをした者(住所)":
                case "あっせんをした者(氏名)":
                case "あっせんをした者(フリガナ)":
                    // Whitespace-only input counts as empty, but the untrimmed text is what is
                    // searched for.
                    if ( this.dialogTextBox1.Text.Trim() != string.Empty )
                    {
                        // 部分一致、英字の大文字小文字と全角／半角を区別なし
                        if ( comp.IndexOf( value_,
                            this.dialogTextBox1.Text,
                            CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase ) != -1 )
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        // 未入力の場合は未設定（受給者No.は0）と一致
                        ret = value_ == ( this.comboBox1.Text == "受給者No." ? "0" : "" );
                    }
                    break;
                case "郵便番号":
                case "支払を受ける者(郵便番号)":
                    if ( this.dialogTextBox1.Text.Trim() != string.Empty )
                    {
                        // 部分一致、英数カナは全角／半角を区別なし、記号無視
                        if ( comp.IndexOf( value_,
                            this.dialogTextBox1.Text,
                            CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase | CompareOptions.IgnoreSymbols )
                            != -1 )
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        // 完全一致
                        ret = value_ == "";
                    }
                    break;
                case "提出区分：提出する":
                    if ( value_ == "0" )
                    {
                        ret = true;
                    }
                    break;
                case "区分(地代)":
                case "区分(家賃)":
                case "区分(権利金)":
                case "区分(更新料)":
                case "区分(承諾料)":
                case "区分(名義書換料)":
                case "区分(船舶使用料)":
                case "区分(航空機賃料)":
                case "区分(礼金)":
                case "区分(譲渡)":
                case "区分(譲受け)":
                case "区分(貸付け)":
                case "区分(借受け)":
                    // The item label gives the expected value. Example: "区分(家賃)" becomes "家賃", and
                    // only a column equal to "家賃" exactly matches; the typed text is not used.
                    string v1 = this.comboBox1.Text.Replace( "区分(", "" ).Replace( ")", "" );
                    if ( value_ == v1 )
                    {
                        ret = true;
                    }
                    break;
                case "物件の種類(土地)":
                case "物件の種類(借地権)":
                case "物件の種類(建物)":
                case "物件の種類(船舶)":
                case "物件の種類(航空機)":
                case "物件の種類(地役権)":
                    // Same rule for the property type items. Example: "物件の種類(土地)" requires the
                    // value "土地".
                    string v2 = this.comboBox1.Text.Replace( "物件の種類(", "" ).Replace( ")", "" );
                    if ( value_ == v2 )
                    {
                        ret = true;
                    }
                    break;
            }
            // False for any combo text not listed above.
            return ret;
        }
        #endregion

    }
}
