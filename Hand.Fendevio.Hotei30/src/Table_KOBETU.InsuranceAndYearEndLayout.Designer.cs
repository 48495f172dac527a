#region Using Directives

using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.Hotei30;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

#endregion

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 個別データ入力 の概要の説明です。
	/// </summary>
	public partial class Table_KOBETU : FormMDIBaseHotei, IHoteiGamen2
	{
		private void InitializeComponentPart5() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KOBETU));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells43"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells44"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells45"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells46"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells47"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells48"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells49"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells50"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells51"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells52"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells53"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells54"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells55"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells56"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells57"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells58"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells59"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells60"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells61"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells62"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells63"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells64"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells65"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells66"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells67"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells68"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells69"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells70"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells71"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells72"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells73"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells74"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells75"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells76"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells77"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells78"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells79"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells80"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells81"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells82"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells83"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells84"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells85"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells86"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells87"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells88"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells89"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells90"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells91"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells92"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells93"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells94"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells95"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells96"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells97"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells98"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells99"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells100"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells101"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells102"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells103"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells104"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells105"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells106"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells107"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells108"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells109"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells110"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells111"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells112"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells113"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells114"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells115"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells116"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells117"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells118"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells119"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells120"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells121"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells122"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells123"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells124"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells125"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells126"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells127"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells128"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells129"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells130"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells131"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells132"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells133"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells134"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells135"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells136"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells137"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells138"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells139"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells140"))));
			this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells141"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells1"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells2"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells3"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells4"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells5"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells6"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells7"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells8"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells9"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells10"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells11"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells12"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells13"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells14"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells15"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells16"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells17"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells18"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells19"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells20"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells21"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells22"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells23"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells24"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells25"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells26"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells27"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells28"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells29"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells30"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells31"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells32"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells33"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells34"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells35"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells36"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells37"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells38"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells39"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells40"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells41"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells42"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells43"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells44"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells45"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells46"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells47"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells48"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells49"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells50"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells51"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells52"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells53"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells54"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells55"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells56"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells57"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells58"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells59"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells60"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells61"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells62"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells63"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells64"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells65"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells66"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells67"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells68"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells69"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells70"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells71"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells72"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells73"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells74"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells75"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells76"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells77"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells78"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells79"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells80"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells81"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells82"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells83"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells84"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells85"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells86"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells87"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells88"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells89"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells90"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells91"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells92"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells93"))));
			this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells94"))));
			this.rowList7.Name = "rowList7";
			this.rowList7.RowCursorWidth = 0;
			this.rowList7.ShowColumnCursor = false;
			this.rowList7.ShowRowCursor = false;
			this.rowList7.Size = new System.Drawing.Size(710, 846);
			this.rowList7.TabIndex = 7;
			this.rowList7.Text = "rowList7";
			this.ultraTabPageControl3.AutoScroll = true;
			this.ultraTabPageControl3.Controls.Add(this.laTextBox3);
			this.ultraTabPageControl3.Controls.Add(this.rowList6);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(758, 494);
			// 
			// laTextBox3
			// 
			this.laTextBox3.Cell = null;
			this.laTextBox3.CurrentRecordNum = 0;
			this.laTextBox3.DataItem = null;
			this.laTextBox3.IsInput = false;
			this.laTextBox3.Location = new System.Drawing.Point(165, 35);
			this.laTextBox3.Name = "laTextBox3";
			this.laTextBox3.Size = new System.Drawing.Size(104, 20);
			this.laTextBox3.TabIndex = 6;
			// 
			// rowList6
			// 
			this.rowList6.AlternatingRowColor = System.Drawing.Color.White;
			this.rowList6.BackColor = System.Drawing.SystemColors.HotTrack;
			this.rowList6.ColumnCursorHeight = 0;
			this.rowList6.CurrentRowNum = 0;
			this.rowList6.DataRows = null;
			this.rowList6.DesignRowCount = 1;
			this.rowList6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rowList6.FooterHeight = 1;
			this.rowList6.FooterWidth = 560;
			this.rowList6.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Body;
			this.rowList6.HeaderHeight = 1;
			this.rowList6.HeaderWidth = 560;
			this.rowList6.Location = new System.Drawing.Point(3, 3);
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells1"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells2"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells3"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells4"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells5"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells6"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells7"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells8"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells9"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells10"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells11"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells12"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells13"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells14"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells15"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells16"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells17"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells18"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells19"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells20"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells21"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells22"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells23"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells24"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells25"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells26"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells27"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells28"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells29"))));
			this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells30"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells1"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells2"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells3"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells4"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells5"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells6"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells7"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells8"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells9"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells10"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells11"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells12"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells13"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells14"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells15"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells16"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells17"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells18"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells19"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells20"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells21"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells22"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells23"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells24"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells25"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells26"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells27"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells28"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells29"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells30"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells31"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells32"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells33"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells34"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells35"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells36"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells37"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells38"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells39"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells40"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells41"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells42"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells43"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells44"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells45"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells46"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells47"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells48"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells49"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells50"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells51"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells52"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells53"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells54"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells55"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells56"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells57"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells58"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells59"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells60"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells61"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells62"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells63"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells64"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells65"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells66"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells67"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells68"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells69"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells70"))));
			this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells71"))));
			this.rowList6.Name = "rowList6";
			this.rowList6.RowCursorWidth = 0;
			this.rowList6.ShowColumnCursor = false;
			this.rowList6.ShowRowCursor = false;
			this.rowList6.Size = new System.Drawing.Size(560, 545);
			this.rowList6.TabIndex = 5;
			this.rowList6.Text = "rowList6";
			this.ultraTabPageControl8.AutoScroll = true;
			this.ultraTabPageControl8.Controls.Add(this.laRadioGroup4_3_1);
			this.ultraTabPageControl8.Controls.Add(this.laRadioGroup4_3_2);
			this.ultraTabPageControl8.Controls.Add(this.laRadioGroup4_3_3);
			this.ultraTabPageControl8.Controls.Add(this.laRadioGroup4_3_4);
			this.ultraTabPageControl8.Controls.Add(this.laComboBox4_3);
			this.ultraTabPageControl8.Controls.Add(this.laTextBox4_3);
			this.ultraTabPageControl8.Controls.Add(this.rowList4_3);
			this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.ultraTabPageControl8.Size = new System.Drawing.Size(758, 494);
			// 
			// laRadioGroup4_3_1
			// 
			this.laRadioGroup4_3_1.BackColor = System.Drawing.Color.LightGray;
			this.laRadioGroup4_3_1.Cell = null;
			this.laRadioGroup4_3_1.Controls.Add(this.laRadioButton4_3_1);
			this.laRadioGroup4_3_1.Controls.Add(this.laRadioButton4_3_2);
			this.laRadioGroup4_3_1.Controls.Add(this.laRadioButton4_3_3);
			this.laRadioGroup4_3_1.Controls.Add(this.laRadioButton4_3_4);
			this.laRadioGroup4_3_1.CurrentRecordNum = 0;
			this.laRadioGroup4_3_1.DataItem = null;
			this.laRadioGroup4_3_1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.laRadioGroup4_3_1.ForeColor = System.Drawing.Color.Black;
			this.laRadioGroup4_3_1.IsDBFirstSetting = true;
			this.laRadioGroup4_3_1.Location = new System.Drawing.Point(165, 7);
			this.laRadioGroup4_3_1.Name = "laRadioGroup4_3_1";
			this.laRadioGroup4_3_1.RadioButton.Add(this.laRadioButton4_3_1);
			this.laRadioGroup4_3_1.RadioButton.Add(this.laRadioButton4_3_2);
			this.laRadioGroup4_3_1.RadioButton.Add(this.laRadioButton4_3_3);
			this.laRadioGroup4_3_1.RadioButton.Add(this.laRadioButton4_3_4);
			this.laRadioGroup4_3_1.Size = new System.Drawing.Size(493, 17);
			this.laRadioGroup4_3_1.TabIndex = 11;
			// 
			// laRadioButton4_3_1
			// 
			this.laRadioButton4_3_1.Location = new System.Drawing.Point(5, -2);
			this.laRadioButton4_3_1.Name = "laRadioButton4_3_1";
			this.laRadioButton4_3_1.Size = new System.Drawing.Size(81, 24);
			this.laRadioButton4_3_1.TabIndex = 0;
			this.laRadioButton4_3_1.TabStop = true;
			this.laRadioButton4_3_1.Text = "異動なし";
			this.laRadioButton4_3_1.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4_3_2
			// 
			this.laRadioButton4_3_2.Location = new System.Drawing.Point(195, -2);
			this.laRadioButton4_3_2.Name = "laRadioButton4_3_2";
			this.laRadioButton4_3_2.Size = new System.Drawing.Size(53, 24);
			this.laRadioButton4_3_2.TabIndex = 2;
			this.laRadioButton4_3_2.TabStop = true;
			this.laRadioButton4_3_2.Text = "訂正";
			this.laRadioButton4_3_2.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4_3_3
			// 
			this.laRadioButton4_3_3.Location = new System.Drawing.Point(117, -2);
			this.laRadioButton4_3_3.Name = "laRadioButton4_3_3";
			this.laRadioButton4_3_3.Size = new System.Drawing.Size(53, 24);
			this.laRadioButton4_3_3.TabIndex = 1;
			this.laRadioButton4_3_3.TabStop = true;
			this.laRadioButton4_3_3.Text = "追加";
			this.laRadioButton4_3_3.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4_3_4
			// 
			this.laRadioButton4_3_4.Location = new System.Drawing.Point(267, -2);
			this.laRadioButton4_3_4.Name = "laRadioButton4_3_4";
			this.laRadioButton4_3_4.Size = new System.Drawing.Size(53, 24);
			this.laRadioButton4_3_4.TabIndex = 3;
			this.laRadioButton4_3_4.TabStop = true;
			this.laRadioButton4_3_4.Text = "無効";
			this.laRadioButton4_3_4.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup4_3_2
			// 
			this.laRadioGroup4_3_2.BackColor = System.Drawing.Color.LightGray;
			this.laRadioGroup4_3_2.Cell = null;
			this.laRadioGroup4_3_2.Controls.Add(this.laRadioButton4_3_5);
			this.laRadioGroup4_3_2.Controls.Add(this.laRadioButton4_3_6);
			this.laRadioGroup4_3_2.CurrentRecordNum = 0;
			this.laRadioGroup4_3_2.DataItem = null;
			this.laRadioGroup4_3_2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.laRadioGroup4_3_2.ForeColor = System.Drawing.Color.Black;
			this.laRadioGroup4_3_2.IsDBFirstSetting = true;
			this.laRadioGroup4_3_2.Location = new System.Drawing.Point(165, 27);
			this.laRadioGroup4_3_2.Name = "laRadioGroup4_3_2";
			this.laRadioGroup4_3_2.RadioButton.Add(this.laRadioButton4_3_5);
			this.laRadioGroup4_3_2.RadioButton.Add(this.laRadioButton4_3_6);
			this.laRadioGroup4_3_2.Size = new System.Drawing.Size(493, 17);
			this.laRadioGroup4_3_2.TabIndex = 12;
			// 
			// laRadioButton4_3_5
			// 
			this.laRadioButton4_3_5.Location = new System.Drawing.Point(5, -2);
			this.laRadioButton4_3_5.Name = "laRadioButton4_3_5";
			this.laRadioButton4_3_5.Size = new System.Drawing.Size(81, 24);
			this.laRadioButton4_3_5.TabIndex = 0;
			this.laRadioButton4_3_5.TabStop = true;
			this.laRadioButton4_3_5.Text = "異動なし";
			this.laRadioButton4_3_5.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4_3_6
			// 
			this.laRadioButton4_3_6.Location = new System.Drawing.Point(117, -2);
			this.laRadioButton4_3_6.Name = "laRadioButton4_3_6";
			this.laRadioButton4_3_6.Size = new System.Drawing.Size(81, 24);
			this.laRadioButton4_3_6.TabIndex = 1;
			this.laRadioButton4_3_6.TabStop = true;
			this.laRadioButton4_3_6.Text = "異動あり";
			this.laRadioButton4_3_6.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup4_3_3
			// 
			this.laRadioGroup4_3_3.BackColor = System.Drawing.Color.LightGray;
			this.laRadioGroup4_3_3.Cell = null;
			this.laRadioGroup4_3_3.Controls.Add(this.laRadioButton4_3_7);
			this.laRadioGroup4_3_3.Controls.Add(this.laRadioButton4_3_8);
			this.laRadioGroup4_3_3.CurrentRecordNum = 0;
			this.laRadioGroup4_3_3.DataItem = null;
			this.laRadioGroup4_3_3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.laRadioGroup4_3_3.ForeColor = System.Drawing.Color.Black;
			this.laRadioGroup4_3_3.IsDBFirstSetting = true;
			this.laRadioGroup4_3_3.Location = new System.Drawing.Point(151, 107);
			this.laRadioGroup4_3_3.Name = "laRadioGroup4_3_3";
			this.laRadioGroup4_3_3.RadioButton.Add(this.laRadioButton4_3_7);
			this.laRadioGroup4_3_3.RadioButton.Add(this.laRadioButton4_3_8);
			this.laRadioGroup4_3_3.Size = new System.Drawing.Size(395, 17);
			this.laRadioGroup4_3_3.TabIndex = 13;
			// 
			// laRadioButton4_3_7
			// 
			this.laRadioButton4_3_7.Location = new System.Drawing.Point(20, -2);
			this.laRadioButton4_3_7.Name = "laRadioButton4_3_7";
			this.laRadioButton4_3_7.Size = new System.Drawing.Size(101, 24);
			this.laRadioButton4_3_7.TabIndex = 0;
			this.laRadioButton4_3_7.TabStop = true;
			this.laRadioButton4_3_7.Text = "連動する";
			this.laRadioButton4_3_7.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4_3_8
			// 
			this.laRadioButton4_3_8.Location = new System.Drawing.Point(150, -2);
			this.laRadioButton4_3_8.Name = "laRadioButton4_3_8";
			this.laRadioButton4_3_8.Size = new System.Drawing.Size(104, 24);
			this.laRadioButton4_3_8.TabIndex = 1;
			this.laRadioButton4_3_8.TabStop = true;
			this.laRadioButton4_3_8.Text = "連動しない";
			this.laRadioButton4_3_8.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup4_3_4
			// 
			this.laRadioGroup4_3_4.BackColor = System.Drawing.Color.LightGray;
			this.laRadioGroup4_3_4.Cell = null;
			this.laRadioGroup4_3_4.Controls.Add(this.laRadioButton4_3_9);
			this.laRadioGroup4_3_4.Controls.Add(this.laRadioButton4_3_10);
			this.laRadioGroup4_3_4.CurrentRecordNum = 0;
			this.laRadioGroup4_3_4.DataItem = null;
			this.laRadioGroup4_3_4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.laRadioGroup4_3_4.ForeColor = System.Drawing.Color.Black;
			this.laRadioGroup4_3_4.IsDBFirstSetting = true;
			this.laRadioGroup4_3_4.Location = new System.Drawing.Point(151, 127);
		}
	}
}
