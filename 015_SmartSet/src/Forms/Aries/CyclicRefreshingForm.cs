/*
 * Reads a list of DLMS data items over and over on background threads, shows each item's name,
 * OBIS code and value in the list view, and then draws phase voltages, currents and angles on the
 * meter control. A Start click runs CreateReadThreadMethod, which starts ReadThreadMethod once per
 * interval. That method runs ReadCommonList, which reads each item, refreshes its row through
 * FillListItem and finally calls ShowDiagram, which pulls numbers back out of the rows with
 * GetDataitemValue. The StopTimer flag is shared by the click handlers and both thread methods,
 * and every change to a control is marshalled to the UI thread with Invoke. Export saves a screen
 * capture of the diagram together with the list rows to an .xlsx file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using System.Threading;
using SmartSet.Forms.Opal;
using System.Runtime.InteropServices;
using System.IO;
using SmartSet.Forms.Read;
using System.Drawing.Drawing2D;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Aries
{
    public partial class CyclicRefreshingForm : BasicForm
    {
        /// <summary>
        /// The same DataItem objects become the Tags of the list view rows in LoadCommList, so a
        /// Result written by a read is what GetDataitemValue later finds through the row.
        /// </summary>
        List<DataItem> dataItemList = new List<DataItem>();
        DLMSOperator    dlmsOper;
        /// <summary>
        /// The INI file holds scaler, unit and digit settings per section; only
        /// LoadProfile_ParseValue reads it.
        /// </summary>
        IniFile inifile = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");
        /// <summary>
        /// The reader thread of the current cycle; each new cycle and each Stop abort it before it
        /// is replaced.
        /// </summary>
        private Thread ReadThread;
        /// <summary>
        /// True means idle. Start sets it false, Stop sets it true, and the timer loop, the read
        /// loop and Export all poll it.
        /// </summary>
        private bool StopTimer = true;
        public CyclicRefreshingForm(DLMSOperator dlmsoper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null list the form keeps its empty list and shows no rows.
        /// </summary>
        public CyclicRefreshingForm(CommonListClass commonListClass, DLMSOperator dlms)
        {
            InitializeComponent();
            if (commonListClass != null)
            {
                dataItemList = commonListClass.dataItemList;
            }
            dlmsOper = dlms;
        }

        /// <summary>
        /// Scans every row rather than the data list, and the last row with a matching OBIS and a
        /// usable value wins; with no match the result is 0, so a missing item draws as zero on the
        /// diagram.
        /// </summary>
        private double GetDataitemValue(string obis)
        {
            double dvalue=0;
            foreach (ListViewItem item in lv_DataItems.Items)
            {
                DataItem di = (DataItem)item.Tag;
                if (di.OBIS == obis && di.ResultNoUnit != "--" && di.ResultNoUnit != Const.S_ReadNullValue)
                {
                    // Text that is not a number in the current culture is skipped. This runs inside
                    // the Invoke in ShowDiagram.
                    double parsed;
                    if (double.TryParse(di.ResultNoUnit, out parsed)) dvalue = parsed;
                }
            }

            return dvalue;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null) onDelagateClose();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // The button's localized text serves as the running state, so Start and Stop must
            // match the strings set here and in CreateReadThreadMethod.
            if (btn_read.Text == Lang.Get("Start") )
            {
                btn_read.Text = Lang.Get("Stop");
                Thread t = new Thread(CreateReadThreadMethod) { IsBackground = true };
                // The decimal from the spinner (1 to 600, default 60) is passed boxed and is taken
                // as seconds by CreateReadThreadMethod.
                t.Start(nudInterval.Value);
                StopTimer = false;
            }
            else if (btn_read.Text == Lang.Get("Stop"))
            {
                // Only raises the flag; the timer thread notices it within half a second and puts
                // the button text back to Start itself.
                StopTimer = true;
            }
        }

        private void ShowStatusText(DataItem dataitem)
        {
            // A Result of "--" or the read-null constant counts as a failed read and is shown as
            // an error.
            if (dataitem.Result != "--" && dataitem.Result != Const.S_ReadNullValue)
                ShowStatusText("Read " + dataitem.Name + " OK", en_state.en_normal);
            else
                ShowStatusText("Read " + dataitem.Name + " failed", en_state.en_error);
        }

        private void CyclicRefreshingForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where there is no device and no item list.
            if (this.DesignMode == false)
            {
                meterControl1.Phase = "ABC";
                meterControl1.Str_UA = "UL1";
                meterControl1.Str_UB = "UL2";
                meterControl1.Str_UC = "UL3";
                meterControl1.Str_IA = "IL1";
                meterControl1.Str_IB = "IL2";
                meterControl1.Str_IC = "IL3";
                LoadCommList();
            }
        }

        private void LoadCommList()
        {
            lv_DataItems.Items.Clear();
            foreach (DataItem item in dataItemList)
            {
                ListViewItem li = new ListViewItem();

                // The Tag links the row to its DataItem; both FillListItem overloads and
                // GetDataitemValue cast it back.
                li.Tag = item;
                li.Checked = true;

                // The row is added before it is filled because the shading test needs its Index; a
                // row not yet added has Index -1, and -1 % 2 is -1, so it would never be shaded.
                lv_DataItems.Items.Add(li);

                FillListItem(li);
            }
            // Runs after the rows exist so the language pass covers the whole form.
            Global.InitFormLanguage(this);

        }
        protected virtual void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DataItem dataItem = (DataItem)item.Tag;

                // Invoke keeps this usable from the reader thread; called on the UI thread during
                // Load, it runs at once.
                lv_DataItems.Invoke(new Action(
                ()=>
                {
                     // Clearing and then setting Text before adding two subitems gives the column
                     // order Item, OBIS, Value, so the value always sits at SubItems[2], which
                     // ReadThreadMethod relies on.
                     item.SubItems.Clear();
                        //Add the name to the Cyclic Refreshing Info box
                        item.Text = dataItem.Name;

                        //Add the OBIS to the Cyclic Refreshing Info box
                        item.SubItems.Add(dataItem.OBIS);

                        //Add the Value to the Cyclic Refreshing Info box
                        item.SubItems.Add(dataItem.ResultNoUnit);

                        // Rows 0, 2, 4 and so on get a light yellow background, giving stripes.
                        if (item.Index % 2 == 0)
                        {
                            item.BackColor = Color.LightYellow;
                        }
                }));
            }
        }
        protected virtual void FillListItem(DataItem item)
        {
            lv_DataItems.Invoke(new Action(
            () =>
            {
                foreach(ListViewItem lvitem in lv_DataItems.Items)
                {
                    // Rows are matched by OBIS, so when two items share a code every matching row
                    // takes this item's name and value.
                    if(((DataItem)lvitem.Tag).OBIS==item.OBIS)
                    {
                        // Unlike the other overload, this one passes the name through Lang.Get.
                        lvitem.SubItems.Clear();
                        //Add the name to the Cyclic Refreshing Info box
                        lvitem.Text = Lang.Get(item.Name);
            
                        //Add the OBIS to the Cyclic Refreshing Info box
                        lvitem.SubItems.Add(item.OBIS);

                        //Add the Value to the Cyclic Refreshing Info box
                        lvitem.SubItems.Add(item.ResultNoUnit);

                        if (lvitem.Index % 2 == 0)
                        {
                            lvitem.BackColor = Color.LightYellow;
                        }
                    }
                }
            }));
        }

        private string LoadProfile_ParseValue(DataItem item)
        {
            string resultvalue = item.Result;
            int scaler = 0;
            string unit = string.Empty;
            int numdigit = 255;
            try
            {
                string section = string.Empty;
                // A code that already has a dot after its first character is used as is; otherwise
                // it is converted from hex. The section name adds the class ID and the attribute.
                if (item.OBIS.IndexOf(".") > 0)
                {
                    section = item.OBIS+"-"+item.ClassID+"-"+item.Attribute;
                }
                else
                {
                    section = Common.Common.Hex2OBISCode(item.OBIS) + "-" + item.ClassID + "-" + item.Attribute;
                }

                // Without a section the raw Result comes back with no unit.
                if (!inifile.IsExistsSection(section))
                {
                    return resultvalue;
                }

                scaler = inifile.ReadInteger(section, "scaler", 0);
                unit = inifile.ReadString(section, "Unit", "");
                // 255 marks the digit count as unset.
                numdigit = inifile.ReadInteger(section, "numDigits", 255);

                if (scaler != 0)
                {
                    // With Result "2305" and scaler -1 this gives 230.5; the digit count is unset,
                    // so it becomes 1 and the value is formatted to one decimal.
                    resultvalue = Convert.ToString(Convert.ToDouble(item.Result) * Math.Pow(10, scaler));
                    if (numdigit == 255 && scaler < 0)
                    {
                        numdigit = Math.Abs(scaler);
                    }
                    if (numdigit == 255)
                    {
                        numdigit = 0;
                    }
                    resultvalue = Global.GetFormatValuebyDigits(resultvalue, numdigit);
                    // ResultNoUnit changes only when a scaler is applied; with scaler 0 the raw
                    // Result is returned with the unit appended.
                    item.ResultNoUnit = resultvalue;
                    return resultvalue + " " + unit;
                }
                return resultvalue + " " + unit;
            }
            catch
            {
                // Any failure, such as a Result that is not a number, falls back to the raw
                // Result.
                return resultvalue;
            }
        }

        private void ReadCommonList()
        {
            
            foreach (DataItem item in dataItemList)
            {
                // Checked before each item so Stop ends a long cycle early; an early return also
                // skips ShowDiagram.
                if (StopTimer)
                    return;
                // Resetting first means a failed read leaves "--", which the status check and
                // GetDataitemValue treat as no value.
                item.Result = "--";

                if (item.Read(dlmsOper))
                {
                    FillListItem(item);
                    ShowStatusText("Read " + item.Name + " " + Const.S_Succ);
                }
                else
                {
                    // On failure the row keeps the "--" written by ReadThreadMethod.
                    ShowStatusText("Read " + item.Name + " " + Const.S_Fail + " " + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }



            // Drawn once per cycle, after every item has been read.
            ShowDiagram();
        }

        //Update the diagram controller
        private void ShowDiagram(bool isInit = false)
        {
            // GetDataitemValue reads the list view, so it must run inside this Invoke on the UI
            // thread.
            meterControl1.Invoke(new Action(
                () =>
                {
                    if (Global.ProjectVersion == "Leo01")
                    {
                        //Phase U
                        meterControl1.UA = GetDataitemValue("1.0.32.7.0.255");

                        meterControl1.UB = GetDataitemValue("1.0.52.7.0.255");

                        meterControl1.UC = GetDataitemValue("1.0.72.7.0.255");
                        //Phase I
                        meterControl1.IA = GetDataitemValue("1.0.31.7.0.255");

                        meterControl1.IB = GetDataitemValue("1.0.51.7.0.255");

                        meterControl1.IC = GetDataitemValue("1.0.71.7.0.255");
                        //Angles
                        meterControl1.UAChangeValue = 0;

                        // Angles are summed from UL1. With uab 120 and ubc 120, UL3 is drawn at
                        // 240, and a current lagging its own phase by 10 degrees on UL2 is drawn
                        // at 130.
                        var uab = GetDataitemValue("1.0.81.7.10.255");
                        var ubc = GetDataitemValue("1.0.81.7.21.255");
                        meterControl1.UBChangeValue = uab; //Pa-Pb

                        meterControl1.UCChangeValue = uab + ubc;//Pa-Pc

                        meterControl1.IAChangeValue = GetDataitemValue("1.0.81.7.4.255");//Pa-Ia

                        meterControl1.IBChangeValue = uab + GetDataitemValue("1.0.81.7.15.255"); //Pa-Ib

                        meterControl1.ICChangeValue = uab + ubc + GetDataitemValue("1.0.81.7.26.255"); //Pa-Ic
                    }
                    else
                    {
                        //Phase U
                        meterControl1.UA = GetDataitemValue("1.0.32.7.0.255");

                        // This branch reads UL2, IL2 and the three current angles from other codes
                        // than the Leo01 branch.
                        meterControl1.UB = GetDataitemValue("1.0.52.27.0.255");

                        meterControl1.UC = GetDataitemValue("1.0.72.7.0.255");
                        //Phase I
                        meterControl1.IA = GetDataitemValue("1.0.31.7.0.255");

                        meterControl1.IB = GetDataitemValue("1.0.51.27.0.255");

                        meterControl1.IC = GetDataitemValue("1.0.71.7.0.255");
                        //Angles
                        meterControl1.UAChangeValue = 0;
                        // Here too UL2-UL3 is the angle between neighbours and each current's angle
                        // is from its own phase voltage, so the angles from UL1 are built by summing.
                        var uab = GetDataitemValue("1.0.81.7.10.255");
                        var ubc = GetDataitemValue("1.0.81.7.21.255");
                        meterControl1.UBChangeValue = uab;

                        meterControl1.UCChangeValue = uab + ubc;

                        meterControl1.IAChangeValue = GetDataitemValue("1.0.81.7.40.255");

                        meterControl1.IBChangeValue = uab + GetDataitemValue("1.0.81.7.51.255");

                        meterControl1.ICChangeValue = uab + ubc + GetDataitemValue("1.0.81.7.62.255");
                    }
                }));
           
        }

        private void CreateReadThreadMethod(object interval)
        {
            try
            {
                // The spinner's range of 1 to 600 fits in Int16.
                int nInterval = Convert.ToInt16(interval);
                // The wait below sleeps in 500 ms steps, so 60 seconds becomes 120 steps.
                nInterval = nInterval * 2;

                while (true)
                {
                    // A reader still running when the interval ends is aborted, so at most one
                    // cycle runs at a time.
                    if (ReadThread != null) ReadThread.Abort();

                    ReadThread = new Thread(ReadThreadMethod);
                    ReadThread.IsBackground = true;
                    ReadThread.Start();

                    for (int i = 0; i < nInterval; i++)
                    {
                        if (StopTimer)
                        {
                            // On Stop it waits a second for the current read to finish, then
                            // aborts the reader anyway.
                            System.Threading.Thread.Sleep(1000);
                            if (ReadThread != null) ReadThread.Abort();
                            return;
                        }
                        else
                            System.Threading.Thread.Sleep(500);
                    }
                }
            }
            finally
            {
                // Runs however the loop ends, including by an exception, so the button always
                // returns to Start.
                btn_read.Invoke(new Action(
                ()=>
                {
                    btn_read.Text = Lang.Get("Start");
                }));
            }
        }
        private void ReadThreadMethod()
        {
            // Every value cell is blanked on the UI thread before the cycle begins, so stale
            // values don't stay on screen.
            lv_DataItems.Invoke(new Action(()=>
            {
                foreach (ListViewItem item in lv_DataItems.Items)
                {
                    item.SubItems[2].Text = "--";
                }
            }));
            // The device reads run on this background thread; only the UI updates inside are
            // marshalled.
            ReadCommonList();
        }

        /// <summary>
        /// Export lv_dataitems and diagram ctr to excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export is refused while a cycle could change the rows and the diagram.
            if (StopTimer == false)
            {
                ShowStatusText("Reading now", en_state.en_warning);
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel files|*.xlsx";
            sfd.DefaultExt = "xlsx";
            // The default name is the group box title plus a timestamp, e.g. "Cyclic Refreshing
            // Info(2024-01-31 142500)".
            sfd.FileName = groupBox2.Text + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")";

            if (sfd.ShowDialog() != DialogResult.OK) return;
            //------------Save an image of the diagram ctr---------------
            double scalingFactor = GetScreenScalingFactor();

            // The bitmap and the capture origin are both multiplied by GetScreenScalingFactor so
            // size and position agree in screen pixels.
            Bitmap bmp = new Bitmap((int)(meterControl1.Width * scalingFactor), (int)(meterControl1.Height * scalingFactor));
            Graphics memoryGrahics = Graphics.FromImage(bmp);
            memoryGrahics.CompositingQuality = CompositingQuality.HighQuality;

            Point pt = meterControl1.PointToScreen(Point.Empty); // getting absolute location of your Ctrl in screen
            Point ptScaled = new Point((int)(pt.X * scalingFactor), (int)(pt.Y * scalingFactor)); // getting absolute location of your Ctrl in screen

            Size capturesize = new Size((int)(meterControl1.Width * scalingFactor), (int)(meterControl1.Height * scalingFactor));

            // Copies whatever pixels are on screen at the control's location, so the diagram must
            // be visible when exporting.
            memoryGrahics.CopyFromScreen(ptScaled, Point.Empty, capturesize);

            // The image goes through a file in the program directory because the export call takes
            // a path.
            bmp.Save(AppDomain.CurrentDomain.BaseDirectory + "Temp.png");
            //---------------------------
            ExportExcelClass exportExcelCls = new ExportExcelClass();
           exportExcelCls.ExportListViewWithImage(lv_DataItems, sfd.FileName, AppDomain.CurrentDomain.BaseDirectory + "Temp.png", 15);
            // Deleted after the export so the temp file is not left behind.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Temp.png"))
            {
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "Temp.png");
            }
            ShowStatusText("Export success:" + sfd.FileName);
        }

        private double GetScreenScalingFactor()
        {
            // The physical screen height in pixels. Dividing it by the logical height from Screen
            // gives the display scaling factor. Under X11 a program's coordinates are not scaled,
            // so the screen's bounds are its pixels.
            int physicalScreenHeight = Screen.FromControl(meterControl1).Bounds.Height;

            var logicalScreenHeight = Screen.FromControl(meterControl1).Bounds.Height;
           
            return physicalScreenHeight / (double)logicalScreenHeight;
        }
    }
}
