/*
 * Holds the main form's state for a scoring and ranking workflow: the per-stage numeric arrays,
 * the references to every control on the form, and a few flags that steer event handling. The
 * constructor builds the controls, and button1_Click hands its work to build_matris. All arrays
 * start out null and are shared by whatever code fills them. Because they are plain fields on one
 * form instance, each stage reads what an earlier stage left behind, so the stages must run in
 * order. Several interop namespaces are imported next to Windows Forms, which is why the
 * declarations below are fully qualified.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms.DataVisualization.Charting;
using Excel = Microsoft.Office.Interop.Excel;

namespace topsis3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// These four counters are public and mutable, so any code holding the form can change them
        /// between calculation steps. All of them start at zero.
        /// </summary>
        public int y = 0, x = 0, z=0, ragham_ashar = 0;

        //آرایه شاخص ویکور هر گزینه
        double[] array_shakhes_vikor;

        //رنج آرایه داده ها
        double[,,] array_matris_asli;

        //آر.ایه میانگین وزن های خبرگان
        double[] array_vazn;

        /// <summary>
        /// A string per entry, kept as a parallel array. Its length has to match the other
        /// per-criterion arrays wherever they are read together by index.
        /// </summary>
        string[] array_Alamat_Meysar;

        //آر.ایه وزن تصمیم گیرنده ها
        int[] array_setvalue_khebrehha;
        /// <summary>
        /// The three two-dimensional arrays share one shape, so an index valid in one is expected
        /// to be valid in the others. Reading any of them, including Length, before it is assigned
        /// throws NullReferenceException.
        /// </summary>
        double[,] array_miangin;
        double[,] arr_normal;
        double[,] arr_zarb;
        /// <summary>
        /// Four one-dimensional arrays declared together. Each is null until assigned, and code
        /// that pairs them by index depends on them having equal lengths.
        /// </summary>
        double[] arr_behineh_mosbat, arr_behineh_manfi, arr_fasele_mosbat, arr_fasele_manfi;

        /// <summary>
        /// Control fields are written fully qualified so that a name such as Button or Label cannot
        /// resolve to a same-named type from the imported Office interop namespaces. Each is null
        /// until InitializeComponent runs.
        /// </summary>
        private System.Windows.Forms.Button btn_createMatris;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.Button btn_gozMenha;
        private System.Windows.Forms.Button btn_meyarMEnHa;
        private System.Windows.Forms.Button btn_gozBezafeh;
        private System.Windows.Forms.Button btn_meyarBezafeh;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can reach this panel and
        /// its children.
        /// </summary>
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button btn_open_excel;
        private System.Windows.Forms.ComboBox cb_khebreh;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lb_khebreh;
        private System.Windows.Forms.TextBox tb_khebreh;
        private System.Windows.Forms.Label lb_meyar;
        private System.Windows.Forms.Label lb_goz;
        private System.Windows.Forms.TextBox tb_meyar;
        private System.Windows.Forms.TextBox tb_goz;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btn_delete_listbox;
        private System.Windows.Forms.Button btn_open_listbox;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btn_menha_khebre;
        private System.Windows.Forms.Button btn_bezafeh_khebre;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// This comes from the Visual Basic Power Packs library and holds line and shape drawings
        /// rather than standard Windows Forms controls.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button btn_mohasebat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel_forsat_estefade;
        private System.Windows.Forms.Label lb_10;
        private System.Windows.Forms.TextBox tb_10;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem منوکمکیToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem سوالاتمتداولToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem آموزشتاپسیسToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem آموزشبازکردنازاکسلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem گزارشخطاToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ابزارToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماشینحسابToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تقویمToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem دربارهToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStrip toolStrip_SavePRoject;
        private System.Windows.Forms.ToolStripButton btn_excel;
        private System.Windows.Forms.ToolStripButton btn_word;
        private System.Windows.Forms.ToolStripButton btn_chart;
        private System.Windows.Forms.ToolStripButton btn_print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton ts_dd_list;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem راهحلبهینهمثبتومنفیToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem اندازهفاصلهمثبتومنفیToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btn_save_excel_complite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_Noe_Masale;
        private System.Windows.Forms.TextBox tb_onvan_masale;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStrip toolStrip4_tanzimat;
        private System.Windows.Forms.ToolStripMenuItem ts_antropy;
        private System.Windows.Forms.ToolStripMenuItem ts_dasti;
        private System.Windows.Forms.ToolStripComboBox cb_ashari2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton ts_dropdown_vazndehi;
        private System.Windows.Forms.ToolStripDropDownButton ts_dropdown_RTL_LTR;
        private System.Windows.Forms.ToolStripMenuItem ts_RTL;
        private System.Windows.Forms.ToolStripMenuItem ts_LTR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Button btn_delete_row_selected;
        private System.Windows.Forms.Button btn_delete_culmn_selected;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btn_20_excel_open;
        private System.Windows.Forms.Button btn_20_caculator;
        private System.Windows.Forms.ToolStrip ts_soft;
        private System.Windows.Forms.ToolStripButton ts_btn_ahp;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripMenuItem ارسالنظرپیشنهادوسوالToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. Its DoWork handler must not
        /// touch these controls directly, and it should report results through ProgressChanged or
        /// RunWorkerCompleted, which run on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgw_open_excel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_sabete_v;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ToolStripDropDownButton ts_dropdown_shakhes_viko;
        private System.Windows.Forms.ToolStripMenuItem ts_shakhes_nozoli;
        private System.Windows.Forms.ToolStripMenuItem ts_shakhes_soudi;

        /// <summary>
        /// create_matris: a matrix has been built; run_tester: its results have been computed;
        /// stop_combo_run: the next change of expert leaves the grid as it is.
        /// </summary>
        private bool create_matris = false;
        private bool run_tester = false;
        private bool stop_combo_run = false;
        /// <summary>
        /// The expert whose matrix the grid shows; 99999999 while none is shown, so that
        /// cb_khebreh_SelectedIndexChanged neither saves nor loads a matrix.
        /// </summary>
        private int comboindex_befor = 99999999;
        private bool delete_curent_expert = false;
        /// <summary>
        /// Container field in the Windows Forms designer pattern, typed as the IContainer
        /// interface. It is null when declared.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form has only this parameterless constructor, so every instance gets its controls
        /// only through this call.
        /// </summary>
        public Form1()
        {
            // Every control field above stays null until this call creates and wires them, so any
            // constructor code that touches controls has to come after it.
            InitializeComponent();
        }

       
        /// <summary>
        /// The handler ignores sender and e and does no work of its own. Whatever button1 does is
        /// what build_matris does, and any exception from build_matris surfaces on the UI thread
        /// inside the click event.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            build_matris();
        }



    }

}
