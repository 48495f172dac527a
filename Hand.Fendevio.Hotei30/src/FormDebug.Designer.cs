using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    partial class FormDebug
    {
        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void button15_Click(object sender, System.EventArgs e)
        {

            if (this.dataGridView10.Columns.Count < 2)
            {
                MessageBox.Show("出力対象のデータがありません。");
                return;
            }

            string tyoh = "";


            if (MessageBox.Show(this.comboBox5.SelectedItem.ToString() + "のCSV出力を行いますか？", "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }


            switch (this.comboBox5.SelectedItem.ToString())
            {
                case "不動産の使用料等の支払調書":
                    tyoh = "不動産使用料の支払調書";
                    break;

                case "不動産等の譲受けの対価の支払調書":
                    tyoh = "不動産譲受けの支払調書";
                    break;

                case "不動産等のあっせん手数料の支払調書":
                    tyoh = "不動産あっせん支払調書";
                    break;

                default:
                    tyoh = this.comboBox5.SelectedItem.ToString();
                    break;
            }

            DateTime today = DateTime.Now;


            string filename = string.Format("マイナンバーID({0})_{1}_{2}_{3}_{4}_{5}_{6}.csv", tyoh, today.Year, today.Month, today.Day, today.Hour, today.Minute, today.Second);

            

            PreViewMynumberTyohyo(this.comboBox5.SelectedItem.ToString());
            
            try
            {
                
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(this.label2.Text, filename), false, System.Text.Encoding.GetEncoding("SJIS")))
                {

                    string data = "";

                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    foreach (DataGridViewColumn col in this.dataGridView10.Columns)
                    {
                        sb.Append(col.HeaderText).Append(",");
                    }

                    data += sb.ToString().Substring(0, sb.ToString().Length - 1) + System.Environment.NewLine;

                    foreach (DataGridViewRow row in this.dataGridView10.Rows)
                    {

                        sb = new System.Text.StringBuilder();

                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            sb.Append(cell.Value.ToString()).Append(",");
                        }

                        data += sb.ToString().Substring(0, sb.ToString().Length - 1) + System.Environment.NewLine;

                    }


                    sw.Write(data);
                }
                

                MessageBox.Show("CSV出力が完了しました。" + System.Environment.NewLine + System.Environment.NewLine + System.IO.Path.Combine(this.label2.Text, filename));
            
            }
            catch (Exception ex)
            {
                MessageBox.Show("CSV出力が失敗しました。" + System.Environment.NewLine + System.Environment.NewLine + ex.Message);
            
            }






        }


    }
}
