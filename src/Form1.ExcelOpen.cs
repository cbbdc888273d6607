/*
 * Loads a problem from an Excel sheet laid out like the one the save routines write: the counts in
 * row 2, weights in row 7, criterion types in row 8, and then one x-by-y block per expert, with
 * criterion names in the header row above the first block (row 9) and alternative names in column
 * A from row 10, each following block starting x+2 rows lower. reset_matris runs first; the counts
 * are then copied into tb_goz, tb_meyar and tb_khebreh before build_matris is called, and the
 * later loops are bounded by x, y and z. At the end, the first expert's matrix, the weights and
 * the criterion signs are copied into dataGridView1.
 */
using System;
using System.Windows.Forms;

namespace topsis3
{
public partial class Form1:Form
{
	private void new_open_excel()
	{
		// Nothing is read unless the stored setting tb holds this exact value.
		if (topsis3.Properties.Settings.Default.tb != "vi110")
		{
			MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
			return;
		}
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm |All files (*.*) | *.*";
		openFileDialog.RestoreDirectory = true;
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			Microsoft.Office.Interop.Excel.Application application = null;
			Microsoft.Office.Interop.Excel.Workbook workbook = null;
			try
			{
				reset_matris();
				string text = openFileDialog.SafeFileName;
				// ".xlsx" is removed before ".xls"; in the other order, "a.xlsx" would become
				// "ax".
				text = text.Replace(".xlsx", "");
				text = text.Replace(".xls", "");
				tb_onvan_masale.Text = text;
				// The stream is opened and closed at once, before Excel opens the same path; all
				// reading goes through Excel.
				System.IO.Stream stream = openFileDialog.OpenFile();
				if (stream != null)
				{
					stream.Close();
					progressBar1.Visible = true;
					application = new Microsoft.Office.Interop.Excel.Application();
					workbook = application.Workbooks.Open(openFileDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)application.ActiveSheet;
					// Because the range is anchored at A1, range.Cells[r, c] addresses sheet row
					// r, column c.
					Microsoft.Office.Interop.Excel.Range range = worksheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range;
					// A missing count only shows a message; loading continues.
					if ((range.Cells[2, 1] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
					{
						MessageBox.Show("لطفا تعداد گزینه را در خانه 2-1 تعیین نمایید", "خطا");
					}
					else
					{
						tb_goz.Text = (range.Cells[2, 1] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
					}
					if ((range.Cells[2, 2] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
					{
						MessageBox.Show("لطفا تعداد معیار را در خانه 2-1 تعیین نمایید", "خطا");
					}
					else
					{
						tb_meyar.Text = (range.Cells[2, 2] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
					}
					// An empty C2 selects problem type 1, which matches the save side writing C2
					// only for type 0.
					if ((range.Cells[2, 3] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
					{
						cb_Noe_Masale.SelectedIndex = 1;
					}
					else
					{
						tb_khebreh.Text = (range.Cells[2, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
					}
					build_matris();
					progressBar1.Visible = true;
					for (int i = 1; i <= y; i++)
					{
						// Value2 is compared as an object with the string literals; "-" or "بله"
						// gives "-", and anything else, including an empty cell, gives "+".
						if ((range.Cells[8, i + 1] as Microsoft.Office.Interop.Excel.Range).Value2 == "-" || (range.Cells[8, i + 1] as Microsoft.Office.Interop.Excel.Range).Value2 == "بله")
						{
							array_Alamat_Meysar[i - 1] = "-";
						}
						else
						{
							array_Alamat_Meysar[i - 1] = "+";
						}
						if ((range.Cells[7, i + 1] as Microsoft.Office.Interop.Excel.Range).Value2 != null)
						{
							// The cast assumes Excel returns a number; a text cell throws an
							// exception, which is handled by the catch below.
							array_vazn[i - 1] = (double)(range.Cells[7, i + 1] as Microsoft.Office.Interop.Excel.Range).Value2;
						}
						if ((range.Cells[9, i + 1] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
						{
							dataGridView1[i, 2].Value = "";
						}
						else
						{
							dataGridView1[i, 2].Value = (range.Cells[9, i + 1] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
						}
						progressBar1.Value = i * 100 / y;
					}
					for (int j = 1; j <= x; j++)
					{
						if ((range.Cells[j + 9, 1] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
						{
							dataGridView1[0, j + 2].Value = "";
						}
						else
						{
							dataGridView1[0, j + 2].Value = (range.Cells[j + 9, 1] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
						}
					}
					// num is the row just above the current block. With x=3, the blocks start at
					// rows 10, 15 and 20.
					int num = 9;
					for (int k = 1; k <= z; k++)
					{
						for (int l = 1; l <= y; l++)
						{
							for (int m = 1; m <= x; m++)
							{
								if ((range.Cells[m + num, l + 1] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
								{
									// An empty cell leaves the array entry unchanged.
									continue;
								}
								array_matris_asli[k - 1, m - 1, l - 1] = (double)(range.Cells[m + num, l + 1] as Microsoft.Office.Interop.Excel.Range).Value2;
							}
							progressBar1.Value = l * 100 / y;
						}
						array_setvalue_khebrehha[k - 1] = 1;
						num = num + x + 2;
					}
					// The 0 passes false for SaveChanges, so the source file is not modified.
					workbook.Close(0);
					workbook = null;
					application.Quit();
					application = null;
				}
				// Grid row 0 gets the weights, row 1 the signs, and rows 3 and up the first
				// expert's values. num2-3 maps grid row 3 to matrix row 0.
				for (int n = 1; n <= y; n++)
				{
					dataGridView1[n, 0].Value = array_vazn[n - 1];
					dataGridView1[n, 1].Value = array_Alamat_Meysar[n - 1];
					for (int num2 = 3; num2 < dataGridView1.RowCount; num2++)
					{
						dataGridView1[n, num2].Value = array_matris_asli[0, num2 - 3, n - 1];
					}
					progressBar1.Value = n * 100 / y;
				}
				progressBar1.Visible = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show("پیغام خطا: " + ex.Message);
				MessageBox.Show("بررسی نمایید: فایل اکسل انتخابی باید بسته باشد");
				MessageBox.Show("بررسی نمایید: قالب یا چینش اکسل باید رعایت شود. می توانید با ذخیره در اکسل از داخل نرم افزار قالب را مشاهده کنید");
				progressBar1.Visible = false;
				// The workbook is closed and Excel quit only if they were created before the
				// failure.
				if (workbook != null) workbook.Close(0);
				if (application != null) application.Quit();
			}
		}
	}
}
}
