/*
 * Creates one DrawSHUYOU_2 per selected employee, bound to the HoteiPrn30.dll layout. Setting its
 * view index loads that employee's rows before it is queued in drawClasses.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Data;

namespace Hand.Fendevio.Hotei30
{
    partial class PrintSHUYOU_1 : PrintClass
    {
        public PrintSHUYOU_1(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        /// <param name="item_"></param>
        public override void SetSelectedItems(int item_)
        {
            // ViewIndex must be set before queuing, because it fills the drawer's rows and page
            // count.
            DrawSHUYOU_2 drawClass = new DrawSHUYOU_2(ID, "HoteiPrn30.dll", DataManager);
            drawClass.ViewIndex = item_;

            drawClasses.Add(drawClass);
        }

        /// <param name="items_"></param>
        public override void SetSelectedItems(bool[] items_)
        {
            // Flags are matched by position to KSYAIN1 rows sorted by VIEWIDX. Flags {false, true}
            // over rows with VIEWIDX 3 and 7 print only 7.
            DataRow[] Ksyain1Rows = DataManager.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");

            if (items_.Length > 0)
            {
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])
                    {
                        DrawSHUYOU_2 drawClass = new DrawSHUYOU_2(ID, "HoteiPrn30.dll", DataManager);
                        drawClass.ViewIndex = (int)Ksyain1Rows[i]["VIEWIDX"];
                        drawClasses.Add(drawClass);
                    }
                }
            }
            else
            {
                // An empty selection still queues one drawer, at view index 1.
                DrawSHUYOU_2 drawClass = new DrawSHUYOU_2(ID, "HoteiPrn30.dll", DataManager);
                drawClass.ViewIndex = 1;
                drawClasses.Add(drawClass);
            }
        }
    }
}
