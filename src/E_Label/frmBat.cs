/*
 * Prints a label file without user interaction, driven by command-line switches. The constructor
 * parses the switches into fields, and the Load handler passes them to InitLabel, which opens the
 * file in the designer control, prints it and may reset or save it. The form then closes itself,
 * and any exception is logged. A button stays available that previews page 1 at a rotation typed
 * into the text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using yncTechControls;

namespace E_Label
{
    public partial class frmBat : Form
    {
        string filePath = string.Empty;  //文件名
        string PrinterName = string.Empty;//打印机名字
        int    PrintCopy = 1;            //打印份数
        int LabelPrintCount = 1;   //每张打印数
        /// <summary>
        /// Only the value 1 makes InitLabel reset the serial number; any other parsed value leaves
        /// it alone.
        /// </summary>
        int ResetSerialNo = 0;  //是否重置打印计数
        /// <summary>
        /// Defaults to 1, so the file is saved after printing unless a switch sets another value.
        /// </summary>
        int UpdateSerialNo = 1; //是否更新打印计数

        public frmBat(string[] args)
        {
            InitializeComponent();
            KeyUp += new KeyEventHandler(Form1_KeyUp);

            foreach (string arg in args)
            {
                if (arg.StartsWith("-file:") || arg.StartsWith("-f:"))
                {
                    // Both prefixes are stripped and '#' becomes a space, so a path with spaces
                    // can be passed as one argument: "-f:C:\My#Labels\a.lbl" gives "C:\My
                    // Labels\a.lbl".
                    filePath = arg.Replace("-file:", "").Replace("-f:", "").Replace('#', ' ');
                }
                else if (arg.StartsWith("-pn:") || arg.StartsWith("-printername:"))
                {
                    PrinterName = arg.Replace("-pn:", "").Replace("-printername:", "").Replace('#', ' ');
                }
                else if (arg.StartsWith("-pc:") || arg.StartsWith("-printcopy:"))
                {
                    int Value;
                    // If the value is not a number, the default of 1 is kept.
                    if (int.TryParse(arg.Replace("-pc:", "").Replace("-printcopy:", ""), out Value))
                    {
                        PrintCopy = Value;
                    }
                }
                else if (arg.StartsWith("-lpc:"))
                {
                    int Value;
                    if (int.TryParse(arg.Replace("-lpc:", ""), out Value))
                    {
                        LabelPrintCount = Value;
                    }
                }
                else if (arg.StartsWith("-resn:"))
                {
                    int Value;
                    if (int.TryParse(arg.Replace("-resn:", ""), out Value))
                    {
                        ResetSerialNo = Value;
                    }
                }
                else if (arg.StartsWith("-usn:"))
                {
                    int Value;
                    if (int.TryParse(arg.Replace("-usn:", ""), out Value))
                    {
                        UpdateSerialNo = Value;
                    }
                }
            }
        }


        void Form1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                InitLabel(filePath, PrinterName, PrintCopy);
            }
            catch (System.Exception ex)
            {
                LogHelper.Current.WriteError(ex, "");
            }
            finally
            {
                // This is in finally, so the form closes after both success and a logged failure.
                this.Close();
            }
        }
        /// <summary>
        /// 打印标签
        /// </summary>
        public void InitLabel(string file, string printerName , int copy)
        {
            SystemConfig.ThrowMessage = true;

            this.designer1.Open(file);
            
            // The reset is applied after the file is opened and before printing.
            if(ResetSerialNo == 1)
            {
                this.designer1.ResetSerialNoValue();
            }
            this.designer1.LabelConfigInstance.PrinterName = printerName;
            this.designer1.IsCustomDataSource = true;
            this.designer1.UseDriverPrintLabel = true;
            this.designer1.ShowPrintInfo = false;
            this.designer1.OnEndPrint += new System.Drawing.Printing.PrintEventHandler(Designer1_OnEndPrint);
            // A copy count of zero or less is raised to 1, so for example "-pc:0" still prints one
            // copy.
            if (copy < 1) copy = 1;            
            this.designer1.LabelPrintCount = LabelPrintCount;
            // This overrides the true value set in InitializeComponent.
            designer1.AsyncPrint = false;
            this.designer1.PrintPage(copy);
            // Save runs only after PrintPage has returned.
            if (UpdateSerialNo == 1)
            {
                this.designer1.Save();
            }
        }

 

        void Designer1_OnEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
        }

        private void button1_Click_3(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text makes int.Parse throw, and the empty catch ignores it, so the
                // preview stays unchanged.
                this.designer1.PrintRotation = int.Parse(this.textBox1.Text);

                pictureBox1.Image = designer1.GetPreviewImage(1);
            }
            catch { }
        }
    }
}
