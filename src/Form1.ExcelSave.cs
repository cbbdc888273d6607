using System;
using System.IO;
using System.Windows.Forms;
using excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace topsis3
{
    public partial class Form1 : Form
    {
        // متودی  که ورخدی هارا گرفته و روی فایل اکسل ذخیره می داند
        #region خروجی -carary- ذخیره کردن در اکسل 
        private void new_excel()
        {
            if (Properties.Settings.Default.tb != "vi110" && Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else if (Properties.Settings.Default.tb == "vi110" || Properties.Settings.Default.t_int_save < 5)
            {
                excel._Application app = null;
                excel._Workbook workbook = null;
                try
                {
                    progressBar1.Visible = true;
                    btn_excel.Enabled = false;
                    btn_excel.Text = "...در حال اجرا...";
                    progressBar1.Value = 50;

                    Properties.Settings.Default.t_int_save += 1;
                    //نحوه ذخیره تنظیمات برنامه بعد از بستن برنامه
                    Properties.Settings.Default.Save();
                    // و فعال سازی همزمان مستندات جدید excel برنامه
                    app = new excel.Application();
                    workbook = app.Workbooks.Add(excel.XlSheetType.xlWorksheet);
                    excel._Worksheet worksheet = app.ActiveSheet;
                    app.DisplayAlerts = false;
                    app.Visible = false;
                    // نحوی تنظیم کردن اسم و نوع و تضعیت خانه در اکسل

                    worksheet.Cells[1, 1] = "تعداد گزینه ها";
                    if (cb_Noe_Masale.SelectedIndex == 0) worksheet.Cells[1, 2] = "تعداد معیارها";
                    else worksheet.Cells[1, 2] = "تعداد خبرگان";

                    worksheet.Cells[2, 1] = x;
                    worksheet.Cells[2, 2] = y;
                    if (cb_Noe_Masale.SelectedIndex == 0)
                    {
                        worksheet.Cells[1, 3] = "تعداد خبرگان";
                        worksheet.Cells[2, 3] = z;
                        worksheet.Cells[2, 3].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                    }
                    // ریزنوشت های سمت راست جدول اکسل
                    worksheet.Cells[4, 1] = "نام";
                    worksheet.Cells[5, 1] = "نتیجه";
                    worksheet.Cells[7, 1] = "وزن ها";
                    worksheet.Cells[8, 1] = "نوع معیار";
                    // رنگ پس زمینه خانه های جدول اکسل
                    worksheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.AliceBlue);
                    worksheet.Cells[1, 2].Interior.Color = ColorTranslator.ToOle(Color.AliceBlue);
                    worksheet.Cells[2, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                    worksheet.Cells[2, 2].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                    worksheet.Cells[4, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                    worksheet.Cells[5, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                    worksheet.Cells[7, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                    worksheet.Cells[8, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                    // حلقه برای ساخت جدول ها در اکسل و رنگ آمیزی آنها
                    // و  حلقه برای انتقال نتیجه به جدول
                    for (int i = 0; i < x; i++)
                    {
                        if (run_tester == true)
                        {
                            worksheet.Cells[4, i + 2] = dataGridView2[0, i].Value.ToString();
                            worksheet.Cells[4, i + 2].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                            worksheet.Cells[5, i + 2] = dataGridView2[1, i].Value.ToString();
                            worksheet.Cells[5, i + 2].Interior.Color = ColorTranslator.ToOle(Color.GreenYellow);
                        }
                        progressBar1.Value = (i + 1) * 100 / x;
                    }
                    // حلقه برای ساخت جدول ها در اکسل و رنگ آمیزی آنها
                    // و  حلقه برای انتقال نوع + , - معیار به جدول

                    for (int i = 0; i < y; i++)
                    {
                        if (array_Alamat_Meysar[i] == "+")
                        {
                            worksheet.Cells[8, i + 2] = "+";
                        }
                        else worksheet.Cells[8, i + 2] = "-";

                        worksheet.Cells[8, i + 2].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                        // نوشتن وزن های به دست آمده در جدول vikor
                        worksheet.Cells[7, i + 2] = Math.Round(array_vazn[i], ragham_ashar).ToString();
                        worksheet.Cells[7, i + 2].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                        progressBar1.Value = (i + 1) * 100 / y;
                    }


                    // حلقه برای ساخت جدول ها در اکسل و رنگ آمیزی آنها
                    // و حلقه برای انتقال  ماتریس نهایی به جدول اکسل
                    int a = 10;
                    for (int k = 0; k < z; k++)
                    {
                        if (z > 1) worksheet.Cells[a - 1, 1] = "خبره" + (k + 1).ToString();
                        for (int i = 0; i < y; i++)
                        {
                            worksheet.Cells[a - 1, i + 2] = dataGridView1[i + 1, 2].Value.ToString();
                            worksheet.Cells[a - 1, i + 2].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                            // حلقه برای قرار دادن معیار و برخی از درایه های ماتریس آن در جدول اکسل
                            for (int j = 0; j < x; j++)
                            {
                                if (i == 0)
                                {
                                    worksheet.Cells[j + a, 1] = dataGridView1[0, j + 3].Value.ToString();
                                    worksheet.Cells[j + a, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                                }

                                // دریافت درایه های ماتریس از برنامه و انتقال به جدول اکسل
                                worksheet.Cells[j + a, i + 2] = Math.Round((array_matris_asli[k, j, i]), ragham_ashar).ToString();
                            }
                            // نمایش درصد پیشرفت در قالب یک
                            // progress bar
                            progressBar1.Value = (i + 1) * 100 / y;
                        }
                        a += (x + 2);
                    }
                    // قراردادن اسم فای به اسم پروژه (اسم پروژه همان عنوان مسئله می باشد)
                    // پیدا کردن مسیر ذخیره سازی برنامه
                    SaveFileDialog oFile = new SaveFileDialog();
                    oFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    oFile.Filter = "Excel Files|*.xlsx|All files (*.*) | *.*";
                    oFile.FileName = tb_onvan_masale.Text;
                    oFile.FilterIndex = 1;
                    // پیغام ذخیره شدن فایل در مسیر مورد نظر
                    if (oFile.ShowDialog() == DialogResult.OK)
                    {
                        workbook.SaveAs(oFile.FileName, excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing,
                           false, false, excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing);

                        //گرفتن اسم برای هارد وقتی فایل روی هارد ذخیره شد
                        FileInfo info = new FileInfo(oFile.FileName);
                        string name = info.Name;
                        MessageBox.Show("فایل اکسل در محل مورد نظر با موفقیت ذخیره گردید");
                        DialogResult res = MessageBox.Show("آیا تمایل دارید این پروژه در لیست /پروژه های گذشته/ قرار گیرد؟", "اعلان", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            // ذخیره فایل اکسل برای نمایش در پروژه های گذشته
                            app.DisplayAlerts = true;
                            string subPath = @"c:\vikorexcelfile";
                            bool exists = System.IO.Directory.Exists(subPath);

                            if (!exists)
                                System.IO.Directory.CreateDirectory(subPath);
                            workbook.SaveAs(Path.Combine(subPath, name), excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing,
                          false, false, excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing,
                           Type.Missing, Type.Missing);
                            listBox1.Items.Clear();
                            listbox_view();
                        }
                    }

                    btn_excel.Text = "ذخیره در اکسل";
                    btn_excel.Enabled = true;
                    progressBar1.Visible = false;
                    //  بستن ودستور بستن برنامه اکسل 
                    workbook.Close(0, Type.Missing, Type.Missing);
                    workbook = null;
                    app.Quit();
                    app = null;
                }
                catch (Exception ex)
                {
                    btn_excel.Text = "ذخیره در اکسل";
                    btn_excel.Enabled = true;
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار آفیس برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                    progressBar1.Visible = false;
                    if (workbook != null) workbook.Close(0, Type.Missing, Type.Missing);
                    if (app != null) app.Quit();
                }
            }
        }
        #endregion
    }
}
