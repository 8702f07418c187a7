/*
 * Lets the user choose a file name, then writes a DataGridView's header texts and cell values as
 * strings into a single-sheet workbook, saved through Aspose.Cells in the Excel 97-2003 format.
 * The default name comes from the current time. Cancelling the dialog returns before any file is
 * created.
 */
using System;

using System.IO;
using System.Windows.Forms;
using Aspose.Cells;
namespace FireCrawler.Common
{
   public  class ExcelUtil
    {


       public static void ExportDataGridViewToExcel(DataGridView dataGridview1)
       {
           SaveFileDialog objSFD = new SaveFileDialog();
           objSFD.Filter = "Excel  files  (*.xls)|*.xls";
           objSFD.FilterIndex = 0;
           objSFD.RestoreDirectory = true;
           objSFD.CreatePrompt = true;
           objSFD.Title = "导出Excel文件";
           DateTime now = DateTime.Now;//时间对象
           // Month, day, hour, minute and second are zero-padded to two digits, giving a name
           // shaped like yyyyMMdd-HHmmss.
           objSFD.FileName = now.Year.ToString().PadLeft(2) + now.Month.ToString().PadLeft(2, '0') + now.Day.ToString().PadLeft(2, '0') + "-" + now.Hour.ToString().PadLeft(2, '0') + now.Minute.ToString().PadLeft(2, '0') + now.Second.ToString().PadLeft(2, '0');

           if (objSFD.ShowDialog() != DialogResult.OK)
           {
               return;
           }


           Workbook wk = new Workbook();//工作簿 
           wk.Worksheets.Clear();//清除默认的sheet 

           Worksheet sheet = wk.Worksheets.Add("Email地址");//工作表 
           // FileMode.Create truncates an existing file with the same name.
           FileStream myStream = new FileStream(objSFD.FileName, FileMode.Create);
           try
           {
               for (int j = 0; j < dataGridview1.ColumnCount; j++)
               {
                   sheet.Cells[0, j].Value = dataGridview1.Columns[j].HeaderText;
               }
               for (int i = 0; i < dataGridview1.Rows.Count; i++)
               {
                   for (int k = 0; k < dataGridview1.Columns.Count; k++)
                   {
                       // Row 0 holds the headers, so grid row i lands on sheet row i+1, and null
                       // cell values become empty text.
                       sheet.Cells[i+1,k].Value = Convert.ToString(dataGridview1.Rows[i].Cells[k].Value);
                   }
               }
                   wk.Save(myStream, Aspose.Cells.SaveFormat.Excel97To2003);//保存文件
                   myStream.Close();
                   MessageBox.Show("导出成功");
           }
           catch (Exception ex)
           {
               // Errors while filling or saving close the stream and show the full exception text
               // instead of the success message.
               myStream.Close();
               MessageBox.Show(ex.ToString());
           }
       }
    }
}
