/*
 * Repeatedly runs a connection test on a background thread against the devices ticked on the form
 * (meter, gas, hub), taken in that fixed order: for each, connect, read its version data item,
 * disconnect, then pause 3 seconds, looping round until a connection fails or the thread is
 * aborted. The Begin, Suspend, Stop and Exit handlers start or resume, pause and abort that one
 * worker thread, which is held in threadTest. Before each connection ConnectDevice rewrites shared
 * Global and base-form state (MAC address, user level, SAP id, application context name) and then
 * puts the user level back. The worker reaches the list box and labels only through helpers that
 * marshal onto the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.CGI;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TestForm
{
    public partial class CGIConnectionTest : GGIForm
    {
        public CGIConnectionTest()
        {
            InitializeComponent();
        }

        public CGIConnectionTest(BLL.DLMSOperator dlms, DeviceClass device)
            : base(dlms,device)
        {
            // Points the ListBoxMessage property at this form's list box; the parameterless
            // constructor leaves it null.
            InitializeComponent();
            this.ListBoxMessage = this.listBox1; 
           
        }

        public ListBox ListBoxMessage { get; set; }
        /// <summary>
        /// Counts passes over the whole device list, not single connections; lb_count shows it.
        /// </summary>
        int count = 0;//定义一个变量来判断测试进行的次数
        bool errorFlag = false;
        /// <summary>
        /// Worker thread running BeginTesting; null or finished means Begin may start a new one.
        /// </summary>
        Thread threadTest;  
        /// <summary>
        /// The three version items differ only in their display name and the hex logical name given
        /// to Hex2OBISCode; ReadVersionNo chooses one by device index.
        /// </summary>
        DataItem meterVersion = new DataItem("Meter version no", Common.Common.Hex2OBISCode("0100000200FF"), 1, 2, 0, "null");
        DataItem hubVersion = new DataItem("Hub version no", Common.Common.Hex2OBISCode("0000000200FF"),1,2,0,"null");
        DataItem gasVersion = new DataItem("Gas version no", Common.Common.Hex2OBISCode("0700000200FF"), 1, 2, 0, "null");
         
       
        /// <summary>
        /// 对所选设备进行连接测试
        /// </summary>
        private void BeginTesting()
        {
            // Cleared only when a connection fails, which ends the outer loop after the current
            // for loop breaks.
            bool threadFlag = true;
            //connectedObjects: a list of object that need to be connected. The object can be in the 
            //order of ConnectedObjects enum type:  [Meter,Gas, Hub]    
            List<deviceEntity> connectedObjects =  GetConnectedObjects();
            // With nothing ticked the thread ends at once, so btn_begin_Click will start a fresh
            // thread on the next click.
            if (connectedObjects.Count <= 0) return;
            ShowMessage("Start thread...");
            // Drops any session left open so the first ConnectDevice starts from a disconnected
            // state.
            if (dlmsOper.GetClassDLMS.Connected) Diconnect();
            try
            {
                while(threadFlag)
                {
                    // Each while pass tests every selected device once; for example, with Meter
                    // and Hub ticked, count 3 means up to six connections have been attempted.
                    count++;
                    ShowCount();
                    for (int i = 0; i < connectedObjects.Count; i++)
                    {
                        try
                        {
                            int deviceIndex = connectedObjects[i].deviceIndex;
                            ShowMessage(deviceIndex,"****** Start testing ******");
                            ShowStatusText("Start testing");
                            // Index values 0, 1 and 2 match the ConnectedObjects enum and the
                            // switch cases in GetConnectedObjectName, ReadVersionNo, UpdateSapId
                            // and UpdateMacAddr.
                            if (ConnectDevice(deviceIndex))
                            {
                                ReadVersionNo(deviceIndex);
                                ShowMessage(deviceIndex, "Read version no...");
                                errorFlag = false;
                                Diconnect();
                                ShowMessage(deviceIndex, "Disconnect device");
                            }
                            else
                            {
                                errorFlag = true;
                                ShowStatusText(" Connection Error:" + dlmsOper.GetClassDLMS.ErrorMessage);
                                ShowMessage(deviceIndex, dlmsOper.GetClassDLMS.ErrorMessage);
                                ShowMessage(deviceIndex, "Connection Error");
                                // MessageBox.Show is called on the worker thread and blocks the
                                // loop until the user closes it.
                                MessageBox.Show("Connection Error");
                                threadFlag = false;
                                break;
                            }
                            ShowMessage(deviceIndex, "****** End testing ******");
                            // Sleep is where an abort or suspend most often lands; an abort raised
                            // here is caught below, and the runtime raises it again at the end of
                            // that catch block.
                            Thread.Sleep(3000);
                            ShowMessage(deviceIndex, "Sleep 3 seconds");
                        }
                        catch (ThreadAbortException)
                        {
                            // Exceptions from one device are logged and the loop goes on to the
                            // next device, so only a failed connection or an abort ends the test.
                            ShowStatusText("Stop testing", en_state.en_error);
                        }
                        catch (Exception ex)
                        {
                            ShowStatusText(ex.Message, en_state.en_error);
                        }
                    }
                   
                }
            }
            catch (ThreadAbortException)
            {
                // Cancels the re-raised abort so the thread ends normally instead of finishing
                // with an unhandled abort.
                Thread.ResetAbort();
            }
            catch (Exception)
            {
                threadFlag = false;
            }
        }
      
        private void btn_begin_Click(object sender, EventArgs e)
        {
            if (dlmsOper == null) return;
            // Starts a new thread only when none is running, resetting the pass count; a paused
            // thread is resumed instead and keeps its count.
            if (threadTest == null||!threadTest.IsAlive )
            {
                count = 0;
                threadTest= new Thread(new ThreadStart(BeginTesting));
                threadTest.IsBackground = true;
                threadTest.Start();
                return;
            }
            if ((threadTest.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
            { 
                threadTest.Resume();
            }

        }

        private void Diconnect()
        {
          
            // Runs on the worker thread; the status text is shown only once deviceClass no longer
            // reports ConnectOk.
            if (deviceClass != null)
            {
                deviceClass.CGIDeviceDisconnect(dlmsOper);
                if (deviceClass.connected != ConnectResult.ConnectOk)
                {
                    ShowStatusText(Const.S_DisconnSucc);
                }
            }
        }


        /// <summary>
        /// Maps a device index to the name used as the message prefix; any index outside 0 to 2
        /// gives an empty name.
        /// </summary>
        private string GetConnectedObjectName(int i)
        {
            string objName = "";
            //[Meter, Gas, Hub]
            switch (i)
            {
                case 0:
                    objName = "meter";
                    break;
                case 1:
                    objName = "Gas";
                    break; 
                case 2:
                    objName = "Hub";
                    break;
                default:
                    objName = "";
                    break;
            }
            return objName;
        }

        private void ShowMessage(int i, string message)
        {
            string objName = GetConnectedObjectName(i);
            // Invoke is synchronous, so the worker waits until the UI thread has added the line.
            if (InvokeRequired)
            {
               Invoke((MethodInvoker)(() =>{ ShowMessage(i, message); }));
                return;
            }
            // Newest lines go to the top, formatted as "[time]name:message", e.g.
            // "[time]Hub:connection Ok".
            this.listBox1.Items.Insert(0, "[" +System.DateTime.Now.ToShortTimeString()+"]" +objName +":"+ message); 
        }
         private void ShowMessage( string message)
        {      
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => {  ShowMessage( message); }));
                return;
            }
            this.listBox1.Items.Insert(0, "[" + System.DateTime.Now.ToShortTimeString() + "]" +  message);
            
        }
        
        /// <summary>
        /// Relabels the shared version box for the device just read and converts the raw
        /// octet-string result with Global.OctetStringToString before showing it.
        /// </summary>
        private void ShowVersionNo(int i, string versionNo)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => { ShowVersionNo( i, versionNo); }));
                return;
            }
            tb_version.Text = "";  
            string objName = GetConnectedObjectName(i); 
            label1.Text = objName + " version no.:";
            string versNo = Global.OctetStringToString(versionNo);
            tb_version.Text = versNo;
            ShowMessage("Version no:" +versNo);
        }

        private void ShowCount()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => {  ShowCount(); }));
                return;
            }
            this.lb_count.Text = count.ToString();
        }


        /// <summary>
        /// Read is given the shared dlmsOper, so it must run between ConnectDevice and Diconnect;
        /// an unknown index reads nothing.
        /// </summary>
        private void ReadVersionNo(int index)
        {
            switch (index)
            {
                case 0://meter
                    this.meterVersion.Read(dlmsOper, true);
                     ShowVersionNo(index, this.meterVersion.Result);
                    break;
                case 1://gas
                    this.gasVersion.Read(dlmsOper, true);
                     ShowVersionNo(index, this.gasVersion.Result);
                    break;
                case 2://hub
                    this.hubVersion.Read(dlmsOper, true);
                     ShowVersionNo(index, this.hubVersion.Result);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Order matters: UpdateMacAddr sets the user level that UpdateApplicationContextName then
        /// reads to choose "LN" or "LNC", and all three settings must be in place before CGIConnect
        /// sends the request.
        /// </summary>
        private bool ConnectDevice(int index)
        {
            if (deviceClass != null  )
            {
                // -1 marks "no user manager", so the finally block restores nothing in that case.
                int permission = -1;
                if (Global.userman != null)
                {
                    permission = Global.userman.UserLevel;
                }
                try
                {
                    UpdateMacAddr(index);
                    UpdateSapId(index);
                    UpdateApplicationContextName(dlmsOper);
                    deviceClass.CGIConnect(dlmsOper, Global.commType);
                    ShowMessage(index, "Send connection request");
                    // Global._connected follows the DLMS link state, while success is judged by
                    // deviceClass.connected.
                    Global._connected = dlmsOper.GetClassDLMS.Connected? ConnectResult.ConnectOk : ConnectResult.ConnectFailed ; 
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        ShowStatusText(Const.S_ConnSucc);
                        ShowMessage(index,"connection Ok");
                        return true;
                    }
                }
                finally
                {
                    // Puts back the level the user had before UpdateMacAddr set the device's one,
                    // as GGIForm does, also when the connect fails or throws.
                    if (Global.userman != null && permission != -1)
                    {
                        Global.userman.UserLevel = (byte)permission;
                    }
                }
            }
            ShowMessage(index, "connection failed");
            return false;
        }

        /// <summary>
        /// Caches on first call whether the operator started with context "LNC" (1) or anything
        /// else (0); only in the LNC case is the context then switched per device, e.g. user level
        /// 0 (meter) gives "LN" and level 2 (gas, hub) gives "LNC".
        /// </summary>
        private void UpdateApplicationContextName(BLL.DLMSOperator dlmsOper)
        {
              
           // The cached value is a static on GGIForm, so it is shared with every form built on it
           // and is decided only once.
           if (GGIForm.ApplicationContextName == -1)
           {
               if (dlmsOper != null)
               {
                   if (dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName == "LNC")
                   {
                       GGIForm.ApplicationContextName = 1;
                   }
                   else
                   {
                       GGIForm.ApplicationContextName = 0;
                   }
               }
             
           } 

           if (GGIForm.ApplicationContextName == 1)
           {
               if (Global.userman != null)
               {
                   if (Global.userman.UserLevel == 0)
                   {
                       dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN"; 
                   }
                   else if (Global.userman.UserLevel == 2)
                   {
                       dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC"; 
                   } 

               }
             
           }

              
        }
        

        /// <summary>
        /// Update SapId value  0=PUBLIC, 1=METER, 2= HUB,3=GAS
        /// </summary>
        /// <param name="index"> object index. [Meter, Gas, Hub] </param>
        private void UpdateSapId(int index)
        {
            if (deviceClass != null)
            {
                // Device index to SapId, e.g. gas (index 1) gives SapId 3, hub (index 2) gives 2.
                switch (index)
                {
                    case 0://meter
                        deviceClass.SapId = 1;
                        break;
                    case 1://gas
                        deviceClass.SapId = 3;
                        break;
                    case 2://hub
                        deviceClass.SapId = 2;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Update macaddr value 
        /// </summary>
        /// <param name="index"> object index. [Meter, Gas, Hub] </param>
        private void UpdateMacAddr(int index)
        {
            // Sets the global HLS MAC address and the user level for the device index; the meter
            // case sets only the level, so MeterHLSMacAddr keeps whatever value it already held.
            switch (index)
            {
                case 0://meter
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 0;
                    }
                    break;
                case 1://gas
                    Global.MeterHLSMacAddr = 0x20;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    break;
                case 2://hub
                    Global.MeterHLSMacAddr = 0x30;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    break;
                // Indexes 3 and 4 are never produced by GetConnectedObjects.
                case 3://10 port
                    Global.MeterHLSMacAddr = 0x40;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    break;
                case 4://11 port
                    Global.MeterHLSMacAddr = 0x50;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    break;
                default:
                    break;
            }
        }

   

        /// <summary>
        /// Order is fixed as Meter, Gas, Hub whatever the layout of the boxes, and each entry's
        /// index is the enum value.
        /// </summary>
        private List<deviceEntity> GetConnectedObjects()
        {
            List<deviceEntity> list = new List<deviceEntity>();
            if (ckb_meter.Checked)
                list.Add(new deviceEntity( "Meter",(int)ConnectedObjects.Meter));
            if (ckb_gas.Checked)
                list.Add(new deviceEntity("Gas", (int)ConnectedObjects.Gas));
            if (ckb_hub.Checked)
                list.Add(new deviceEntity("Hub", (int)ConnectedObjects.Hub));
            return list;
        }

       
        private void btn_suspend_Click(object sender, EventArgs e)
        {
            // Suspends only a live thread not already suspended or about to be, so repeated clicks
            // do nothing.
            if (threadTest != null && threadTest.IsAlive && (threadTest.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
            {
                ShowMessage("Suspend thread...");       
                threadTest.Suspend();
            }
             
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            // Clearing threadTest lets the next Begin click create a new thread rather than resume
            // the aborted one.
            if (threadTest != null && threadTest.ThreadState != ThreadState.Aborted)
            {
                ShowMessage("Abort thread...");   
                threadTest.Abort();
                threadTest = null;
            }
            
        }

        private void CGIConnectionTest_Load(object sender, EventArgs e)
        {
            // Hides the base form's header group and label, which this test does not use.
            this.gb_Header.Visible = false;
            this.label3.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.listBox1.Items.Clear();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing through the exit button first aborts any running test.
            btn_stop_Click(sender, e); 
        }
        enum ConnectedObjects
        { 
            Meter,
            Gas,
            Hub
        }

        /// <summary>
        /// Pairs a display name with the device index used across the form's switch statements.
        /// </summary>
        struct deviceEntity
        {
            public string device;
            public int deviceIndex;
            public deviceEntity(string dev,int index)
            {
                this.device = dev;
                this.deviceIndex=index;
            }
        }
    }
}
