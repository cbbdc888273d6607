using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using Microsoft.Office.Interop.Excel;
using System.IO;

namespace topsis3
{
    public partial class Form1 : Form
    {
        #region
        public void save_excel_marahel()//ذخیره مراحل اکسل
        {
            if (topsis3.Properties.Settings.Default.tb != "vi110" && topsis3.Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else
            {
                Microsoft.Office.Interop.Excel.Application xlApp = null;
                Microsoft.Office.Interop.Excel._Workbook xlWorkbook = null;
                try
                {
                    progressBar1.Value = 50;
                    progressBar1.Visible = true;
                    btn_save_excel_complite.Enabled = false;//غیر فعال کردن کلید ذخیره کامل اکسل
                    btn_save_excel_complite.Text = "...در حال اجرا...";//تغییر متن کلید ذخیره کامل اکسل

                    xlApp = new Microsoft.Office.Interop.Excel.Application();//تعریف محیط اکسل 
                    xlWorkbook = xlApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);//اضافه کردن دفتر اکسل
                    Microsoft.Office.Interop.Excel._Worksheet MySheet = (Microsoft.Office.Interop.Excel._Worksheet)xlApp.ActiveSheet;//تعریف شیت اکسل
                    xlApp.DisplayAlerts = false;//پنهان سازی تغییرات اکسل
                    xlApp.Visible = false;//عدم نمایش اکسل

                    #region مشخصات
                    MySheet.Cells[1, 1] = "تعداد گزینه ها";
                    if (cb_Noe_Masale.SelectedIndex == 0) MySheet.Cells[1, 2] = "تعداد معیارها";
                    else MySheet.Cells[1, 2] = "تعداد خبرگان";
                    MySheet.Cells[2, 1] = x;
                    MySheet.Cells[2, 2] = y;
                    if (cb_Noe_Masale.SelectedIndex == 0)
                    {
                        MySheet.Cells[1, 3] = "تعداد خبرگان";
                        MySheet.Cells[2, 3] = z;
                        MySheet.Cells[2, 3].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                    }

                    MySheet.Cells[4, 1] = "نام";
                    MySheet.Cells[5, 1] = "نتیجه";
                    MySheet.Cells[7, 1] = "وزن ها";
                    MySheet.Cells[8, 1] = "نوع معیار";

                    //رنگ بندی سالول ها
                    MySheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.AliceBlue);
                    MySheet.Cells[1, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.AliceBlue);
                    MySheet.Cells[2, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                    MySheet.Cells[2, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                    MySheet.Cells[4, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                    MySheet.Cells[5, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                    MySheet.Cells[7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                    MySheet.Cells[8, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);

                    for (int i = 0; i < x; i++)
                    {
                        if (run_tester)
                        {
                            //رنگ بندی و ثبت نام ها و جواب هر نام در اکسل
                            MySheet.Cells[4, i + 2] = this.dataGridView2[0, i].Value.ToString();
                            MySheet.Cells[4, i + 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                            MySheet.Cells[5, i + 2] = this.dataGridView2[1, i].Value.ToString();
                            MySheet.Cells[5, i + 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.GreenYellow);
                        }

                        //افزایشی پیشرفت نوار
                        progressBar1.Value = ((i + 1) * 100) / x;
                    }

                    // ذخیره کردن عملیات منفی و مثبت هر گزینه
                    for (int j = 0; j < y; j++)
                    {
                        //ذخیره لیست هر گزینه که مثبت یا منفی است
                        if (array_Alamat_Meysar[j] == "+")
                        {
                            MySheet.Cells[8, j + 2] = "+";
                        }
                        else MySheet.Cells[8, j + 2] = "-";
                        MySheet.Cells[8, j + 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);

                        //ثبت وزن متغیرهای هر گزینه
                        MySheet.Cells[7, j + 2] = Math.Round(array_vazn[j], ragham_ashar).ToString();
                        MySheet.Cells[7, j + 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);

                        //افزایش پیشرفت نوار
                        progressBar1.Value = ((j + 1) * 100) / y;
                    }

                    int u = 10;//شماره خانه خالی که از ثبت و محل قرار گیری جدوال شروع می شود

                    //ثبت جدوال بی مقیاس سازی و نرمال و وزین سازی در اکسل
                    for (int q = 0; q < 3; q++)
                    {
                        // ثبت عنوان جدول
                        if (q == 0) MySheet.Cells[u - 1, 1] = "ماتریس میانگین";
                        if (q == 1) MySheet.Cells[u - 1, 1] = "ماتریس نرمال";
                        if (q == 2) MySheet.Cells[u - 1, 1] = "ماتریس وزین";

                        //حلقه بی مقیاس سازی و نرمال سازی و وزین سازی
                        for (int j = 0; j < y; j++)
                        {
                            //ثبت نام گزینه و گزینه ها در جدول
                            MySheet.Cells[u - 1, j + 2] = dataGridView1[j + 1, 2].Value.ToString();
                            MySheet.Cells[u - 1, j + 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                            //ثبت نام هر گزینه در جدول
                            for (int i = 0; i < x; i++)
                            {
                                if (j == 0)
                                {
                                    MySheet.Cells[u + i, 1] = this.dataGridView1[0, i + 3].Value.ToString();
                                    MySheet.Cells[u + i, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                                }


                                // ثبت جواب میانگین درجدول گزینه ها بر معیارها
                                if (q == 0) MySheet.Cells[u + i, j + 2] = Math.Round(array_miangin[i, j], ragham_ashar).ToString();
                                //ثبت جواب نرمال درجدول گزینه ها بر معیارها
                                if (q == 1) MySheet.Cells[u + i, j + 2] = Math.Round(arr_normal[i, j], ragham_ashar).ToString();
                                // ثبت جواب وزین درجدول گزینه ها بر معیارها
                                if (q == 2) MySheet.Cells[u + i, j + 2] = Math.Round(arr_zarb[i, j], ragham_ashar).ToString();
                            }

                            // افزایش پیشرفت نوار
                            progressBar1.Value = ((j + 1) * 100) / y;

                        }
                        u = u + x + 2;//افزایش شماره خانه محل شروع ثبت جدول بعدی
                    }

                    // ثبت بخشی که راهکار اصلی را دربر می گیرد

                    //ثبت نام مثبت و منفی
                    MySheet.Cells[u - 1, 1] = "راه حل بهینه";
                    MySheet.Cells[u, 1] = "مثبت";
                    MySheet.Cells[u, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);


                    MySheet.Cells[u + 1, 1] = "منفی";
                    MySheet.Cells[u + 1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                    //حلقه برای ثبت نام گزینه و گزینه
                    for (int i = 0; i < y; i++)
                    {
                        //ثبت نام گزینه
                        MySheet.Cells[u - 1, i + 2] = dataGridView1[i + 1, 2].Value.ToString();
                        MySheet.Cells[u - 1, i + 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                        //ثبت گزینه     
                        MySheet.Cells[u, i + 2] = Math.Round(arr_behineh_mosbat[i], ragham_ashar).ToString();
                        MySheet.Cells[u + 1, i + 2] = Math.Round(arr_behineh_manfi[i], ragham_ashar).ToString();
                    }

                    //ثبت جدول فوایل مثبت و منفی
                    u = u + 4;

                    //ثبت نام هر جدول
                    MySheet.Cells[u - 1, 1] = "اندازه فاصله";
                    MySheet.Cells[u - 1, 2] = "مثبت";
                    MySheet.Cells[u - 1, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                    MySheet.Cells[u - 1, 3] = "منفی";
                    MySheet.Cells[u - 1, 3].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                    //حلقه برای ثبت فاصله هر گزینه
                    for (int j = 0; j < x; j++)
                    {
                        //ثبت گزینه
                        MySheet.Cells[u + j, 1] = dataGridView1[0, j + 3].Value.ToString();
                        MySheet.Cells[u + j, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                        //ثبت جواب فاصله هر گزینه
                        MySheet.Cells[u + j, 2] = Math.Round(arr_fasele_mosbat[j], ragham_ashar).ToString();
                        MySheet.Cells[u + j, 3] = Math.Round(arr_fasele_manfi[j], ragham_ashar).ToString();

                    }
                    #endregion


                    #region "ذخیره دیالوگ اکسل"
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDialog1.Filter = "Excel Files|*.xlsx|All files (*.*) | *.*";
                    saveFileDialog1.FileName = tb_onvan_masale.Text + " مراحل ";
                    saveFileDialog1.FilterIndex = 1;

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        xlWorkbook.SaveAs(saveFileDialog1.FileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        MessageBox.Show("فایل مراحل اکسل در محل انتخابی با موفقیت ذخیره گردید");
                    }
                    #endregion

                    #region "فعال سازی دگمه های فرم"
                    progressBar1.Visible = false;//نداشتن نمایش پیشرفت نوار
                    btn_save_excel_complite.Enabled = true;//فعال سازی کلید
                    btn_save_excel_complite.Text = "ذخیره تمام مراحل";//تغییر متن کلید ذخیره کامل اکسل
                    #endregion

                    #region "بستن اکسل"
                    xlWorkbook.Close(0, Type.Missing, Type.Missing);
                    xlWorkbook = null;
                    xlApp.Quit();
                    xlApp = null;
                    #endregion
                }
                #region "تشخیص خطا"
                catch (Exception ex)
                {
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار آفیس برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                    btn_save_excel_complite.Enabled = true;
                    btn_save_excel_complite.Text = "ذخیره تمام مراحل";
                    progressBar1.Visible = false;
                    if (xlWorkbook != null) xlWorkbook.Close(0, Type.Missing, Type.Missing);
                    if (xlApp != null) xlApp.Quit();
                }
                #endregion
            }
        }
        #endregion
    }
}
