/*
 * Exports one stage of the computed results into a new Excel workbook that is shown to the user
 * and left open, unsaved. The stage is chosen by number: 0, 1 and 2 write the x-by-y matrices
 * array_miangin, arr_normal and arr_zarb, 3 writes the two rows arr_behineh_mosbat and
 * arr_behineh_manfi, and 4 writes arr_fasele_mosbat and arr_fasele_manfi as S and R columns.
 * Column headers come from row 2 of dataGridView1 and row names from its column 0 starting at row
 * 3. ts_dd_list is disabled while the sheet is written and re-enabled both on success and in the
 * catch block.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace topsis3
{
    public partial class Form1 : Form
    {
		public void marahele_excel_func(Int32 number)
		{
			try{
				progressBar1.Visible = true;
				ts_dd_list.Enabled = false;
				ts_dd_list.Text = "...در حال اجرا...";
				// Any other number opens no workbook; the method only toggles the progress bar and
				// ts_dd_list.
				if(number == 0 || number == 1|| number == 2)
				{
					Microsoft.Office.Interop.Excel.Application application_object_pr = new Microsoft.Office.Interop.Excel.Application();
					application_object_pr.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
					Microsoft.Office.Interop.Excel.Worksheet workbook_object_worksheet = (Microsoft.Office.Interop.Excel.Worksheet)application_object_pr.ActiveSheet;
					// The sheet is made visible before it is filled, so the user watches the cells
					// being written.
					application_object_pr.Visible = true;
					if(number==0)
						workbook_object_worksheet.Cells[1, 1] = "ماتریس میانگین";
					if(number==1)
						workbook_object_worksheet.Cells[1, 1] = "ماتریس نرمال";
					if(number==2)
						workbook_object_worksheet.Cells[1, 1] = "ماتریس وزین";
					workbook_object_worksheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
					// The loop counts from 9 to y+8, and each index is shifted back: sheet column
					// j-7, grid column j-8 and array column j-9. With y=3, j takes 9, 10 and 11,
					// giving sheet columns 2 to 4, grid columns 1 to 3 and array columns 0 to 2.
					// Column 1 of the sheet stays free for the row names.
					for(Int32 j = 9; j <= y+8; j++)
		            {
						workbook_object_worksheet.Cells[1, j-7] = dataGridView1[j-8, 2].Value.ToString();
						workbook_object_worksheet.Cells[1, j-7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
						// Rows are shifted the same way: sheet row i-7 (from 2), grid row i-6
						// (from 3) and array row i-9 (from 0), so row 1 stays free for the
						// headers.
						for(Int32 i=9;i<=x+8;i++)
						{
							if(number==0)
								workbook_object_worksheet.Cells[i-7, j-7] = Math.Round(array_miangin[i-9,j-9],ragham_ashar).ToString();
							else if(number==1)
								workbook_object_worksheet.Cells[i-7, j-7] = Math.Round(arr_normal[i-9,j-9],ragham_ashar).ToString();
							else if(number==2)
								workbook_object_worksheet.Cells[i-7, j-7] = Math.Round(arr_zarb[i-9,j-9],ragham_ashar).ToString();
							workbook_object_worksheet.Cells[i-7, j-7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
							// The row name is rewritten on each column pass; the value written is
							// the same every time.
							workbook_object_worksheet.Cells[i-7, 1] = dataGridView1[0, i-6].Value.ToString();
							workbook_object_worksheet.Cells[i-7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
						}
						// With y=4 the bar reads 25, 50, 75 and then 100 after the last column.
						progressBar1.Value = ((j-8)*100) / y ;
		            }
				}
				else if(number == 3)
				{
					Microsoft.Office.Interop.Excel.Application application_object_pr = new Microsoft.Office.Interop.Excel.Application();
					application_object_pr.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
					Microsoft.Office.Interop.Excel.Worksheet workbook_object_worksheet = (Microsoft.Office.Interop.Excel.Worksheet)application_object_pr.ActiveSheet;
					application_object_pr.Visible = true;
					workbook_object_worksheet.Cells[1,1] = "راه حل بهینه";
					workbook_object_worksheet.Cells[1,1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
					workbook_object_worksheet.Cells[2,1] = "مثبت";
					workbook_object_worksheet.Cells[2,1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
					workbook_object_worksheet.Cells[3,1] = "منفی";
					workbook_object_worksheet.Cells[3,1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
					// The indices are shifted as in the matrix branch, but only rows 2 and 3
					// receive values, and the progress bar is not advanced here.
					for(Int32 j = 9; j <= y+8; j++)
					{
						workbook_object_worksheet.Cells[1, j-7] = dataGridView1[j-8, 2].Value.ToString();
						workbook_object_worksheet.Cells[1, j-7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
						workbook_object_worksheet.Cells[2, j-7] = Math.Round(arr_behineh_mosbat[j-9],ragham_ashar).ToString();
						workbook_object_worksheet.Cells[3, j-7] = Math.Round(arr_behineh_manfi[j-9],ragham_ashar).ToString();
					}
				}
				else if(number==4)
				{
					Microsoft.Office.Interop.Excel.Application application_object_pr = new Microsoft.Office.Interop.Excel.Application();
					application_object_pr.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
					Microsoft.Office.Interop.Excel.Worksheet workbook_object_worksheet = (Microsoft.Office.Interop.Excel.Worksheet)application_object_pr.ActiveSheet;
					application_object_pr.Visible = true;
					workbook_object_worksheet.Cells[1,1] = "سودمندی و تاسف";
					workbook_object_worksheet.Cells[1,1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
					workbook_object_worksheet.Cells[1,2] = "سودمندی(S)";
					workbook_object_worksheet.Cells[1,2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
					workbook_object_worksheet.Cells[1,3] = "تاسف(R)";
					workbook_object_worksheet.Cells[1,3].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
					// Alternative j goes to sheet row j+1 and is read from grid row j+2, so
					// alternative 1 comes from grid row 3, the first data row.
					for(Int32 j = 1; j <= x; j++)
					{
						workbook_object_worksheet.Cells[j+1, 1] = dataGridView1[0, j+2].Value.ToString();
						workbook_object_worksheet.Cells[j+1, 2] = Math.Round(arr_fasele_mosbat[j-1],ragham_ashar).ToString();
						workbook_object_worksheet.Cells[j+1, 3] = Math.Round(arr_fasele_manfi[j-1],ragham_ashar).ToString();
					}
				}
				progressBar1.Visible = false;
				ts_dd_list.Enabled = true;
				ts_dd_list.Text = "نمایش مرحله";
			}
			catch(Exception ex)
			{
				MessageBox.Show("پیغام خطا: " + ex.Message );
				MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
				progressBar1.Visible = false;
				ts_dd_list.Enabled = true;
				ts_dd_list.Text = "نمایش مرحله";
			}
		}
    }
}
