/*
 * A Windows Forms dialog that pulls meter and DCU security keys from an HES web service page by
 * page, decrypts each key field and saves it through MeterKey.SaveKeyToDB. Download and Resume
 * each start one background thread. That thread runs the meter pass and then the DCU pass through
 * DoDownloadKey, and shares the bStop flag with the Stop button. Pages that fail, or are skipped
 * after a stop, go into lstFailMeter or lstFailDcu. SaveParameters writes these lists, the address
 * and the checkbox states to the ini file, and LoadParameters reads them back on Load so Resume
 * can retry only those pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BLL;
using DAL;
using EncryDecryLib;
using Newtonsoft.Json;
using RestSharp;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using SmartSet.Util;

namespace SmartSet
{
    public class ImportMeterKeyPage : Form
    {
        #region Model
        /// <summary>
        /// Envelope of every HES reply. DoDownloadKey and GetTotalCountFromHes treat Code 200 as
        /// success and otherwise log Describe. Data is typed object, so Newtonsoft fills it with a
        /// JSON token whose ToString gives back JSON text, which is then parsed a second time as
        /// GetKeyData.
        /// </summary>
        [Serializable]
        public class HesResult
        {
            /// <summary>
            /// code
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("code")]
            public int Code { get; set; }

            /// <summary>
            /// desc
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("desc")]
            public string Describe { get; set; }

            /// <summary>
            /// data
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("data")]
            public object Data { get; set; }
        }


        /// <summary>
        /// Paged key payload carried in HesResult.Data. Only TotalRow is read from the count
        /// request, and only PageData from page requests. PageNo, PageSize and TotalPage are not
        /// consulted, because the page count is computed locally.
        /// </summary>
        [Serializable]
        private class GetKeyData
        {
            /// <summary>
            /// pageNo
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("pageNo")]
            public int PageNo { get; set; }

            /// <summary>
            /// pageSize
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("pageSize")]
            public int PageSize { get; set; }

            /// <summary>
            /// totalPage
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("totalPage")]
            public int TotalPage { get; set; }

            /// <summary>
            /// totalRow
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("totalRow")]
            public int TotalRow { get; set; }

            /// <summary>
            /// pageData
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("pageData")]
            public List<Data> PageData { get; set; }

            /// <summary>
            /// One device's keys as sent by HES. Every non-empty key string is decrypted with
            /// DecryptKey before saving. AKey, EKey and BKey may be missing and then become empty
            /// strings, and BKey is passed to SaveKeyToDB in the kek position.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// deviceNo
                /// </summary>  
                [Newtonsoft.Json.JsonProperty("deviceNo")]
                public string DeviceNo { get; set; }

                /// <summary>
                /// key
                /// </summary>  
                [Newtonsoft.Json.JsonProperty("key")]
                public string Key { get; set; }

                /// <summary>
                /// AKey
                /// </summary>  
                [Newtonsoft.Json.JsonProperty("AKey")]
                public string AKey { get; set; }

                /// <summary>
                /// EKey
                /// </summary>  
                [Newtonsoft.Json.JsonProperty("EKey")]
                public string EKey { get; set; }

                /// <summary>
                /// BKey
                /// </summary>  
                [Newtonsoft.Json.JsonProperty("BKey")]
                public string BKey { get; set; }

            }



        }

        /// <summary>
        /// Maps a JSON object with deviceNo, fepIp and fepPort; the port arrives and stays as a
        /// string.
        /// </summary>
        public class GetFEPData
        {
            /// <summary>
            /// deviceNo
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("deviceNo")]
            public string DeviceNo { get; set; }

            /// <summary>
            /// fepIp
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("fepIp")]
            public string FepIp { get; set; }

            /// <summary>
            /// fepPort
            /// </summary>  
            [Newtonsoft.Json.JsonProperty("fepPort")]
            public string FepPort { get; set; }

        }

        /// <summary>
        /// Page count of the current pass. It is the ceiling of totalRow over the page size of 100,
        /// or on a resume the number of retried pages, and it also sets the overall progress bar's
        /// maximum.
        /// </summary>
        private int totalPage;
        /// <summary>
        /// Row count reported by HES for the current pass; reset to zero at the start of each
        /// DoDownloadKey call.
        /// </summary>
        private int totalRow;
        /// <summary>
        /// Meter page numbers that failed or were skipped after Stop in the last pass.
        /// SaveParameters persists them as a comma list, and Resume uses them as the pages to fetch
        /// again.
        /// </summary>
        private List<int> lstFailMeter;
        /// <summary>
        /// Same as lstFailMeter for DCU pages; each pass replaces the list through DoDownloadKey's
        /// ref parameter.
        /// </summary>
        private List<int> lstFailDcu;
        /// <summary>
        /// Worker for a full download; StartDownloadKey creates a new one only when none is alive.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Set by the Stop button on the UI thread and polled by the worker between pages and
        /// between rows. Download and Resume clear it before each start.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Worker for Resume, tracked in its own field. setComponentEnable disables both buttons
        /// while either worker runs.
        /// </summary>
        private Thread threadResume;
        #endregion

        #region 变量

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnStop;
        private Button btnResume;
        private ProgressBar progressBar1;
        private Button btnDownload;
        private Label label5;
        private TextBox txtEispAdd;
        private Label label3;
        private RichTextBox txtMemo;
        private Button btnExit;
        /// <summary>
        /// Key handed to EncryDecry.Decrypt for every key, AKey, EKey and KEK value before it is
        /// saved.
        /// </summary>
        private string DecryptKey = "YOUR-16-CHAR-KEY";    //解密密钥
        #endregion
        /// <summary>
        /// Copies of the checkbox states, taken on the UI thread when Download or Resume is
        /// pressed, so the worker reads fields instead of controls. They are also persisted to and
        /// restored from the ini file.
        /// </summary>
        private bool bImportMeterKey = true;
        private bool bImportDcuKey = true;
        private Panel panel1;
        private CheckBox ckDcuKey;
        private CheckBox ckMeterKey;
        /// <summary>
        /// Shows save progress within one page. Its maximum is the page's row count, it steps once
        /// per saved row, and it then returns to zero.
        /// </summary>
        private ProgressBar pb_SaveKey;            //保存参数进度

        #region 构造函数
        public ImportMeterKeyPage()
        {
            InitializeComponent();
        }
        #endregion

        #region 加载
        /// <summary>
        /// 显示log
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="status"></param>
        /// <param name="iType"></param> 0:Error 1:Result 2:Info
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            // Calls from the worker are re-dispatched synchronously onto the UI thread, so log
            // lines keep their order and the RichTextBox is touched only by its owner thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }
            // When the log passes 10000 lines the oldest 100 are dropped, so 10001 lines become
            // 9901. Trimming happens in batches of 100 rather than on every append.
            int MAXROW = 10000;
            int REMOVEROW = 100;
            if (txtMemo.Lines.Length > MAXROW)
            {
                string[] old = this.txtMemo.Lines;
                string[] news = new string[old.Length - REMOVEROW];
                Array.Copy(old, REMOVEROW, news, 0, news.Length);
                this.txtMemo.Lines = news;
            }

            //设置文本颜色  
            this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
            // Text colour follows status: green normal, orange warning, dark red error, black
            // otherwise. Background follows iType: light yellow error, azure result, light gray
            // info. Both apply to the text appended next.
            this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
            this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg);
            //换行.  
            this.txtMemo.AppendText("\r\n");
            //滚动到控件光标处  
            this.txtMemo.ScrollToCaret();
        }

        /// <summary>
        /// 设置组件是否可用
        /// </summary>
        /// <param name="isEnable"></param>
        private void setComponentEnable(bool isEnable)
        {
            // Marshals to the UI thread like showInformation, since the worker calls this from its
            // finally block.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }
            // Passing false puts the form in running mode. The address becomes read-only, the
            // checkboxes and Download, Resume and Exit are disabled, Stop is enabled and the
            // overall progress bar is shown from zero; true reverses all of it.
            this.txtEispAdd.ReadOnly = !isEnable;
            this.progressBar1.Visible = !isEnable;
            this.progressBar1.Value = 0;
            ckMeterKey.Enabled = isEnable;
            ckDcuKey.Enabled = isEnable;
            this.btnDownload.Enabled = isEnable;
            this.btnResume.Enabled = isEnable;
            this.btnStop.Enabled = !isEnable;
            this.btnExit.Enabled = isEnable;
        }
        /// <summary>
        /// 下载启动
        /// </summary>
        public void StartDownloadKey()
        {
            try
            {
                // A new worker starts only when no earlier one is alive, so a second start while a
                // run is going does nothing. As a background thread it does not keep the process
                // alive after the application's foreground threads end.
                if ((this.thread == null) || (this.thread.ThreadState == ThreadState.Stopped) || (this.thread.ThreadState == ThreadState.Aborted) || (!this.thread.IsAlive))
                {
                    this.thread = new Thread(new ThreadStart(this.DownloadKey));
                    this.thread.IsBackground = true;
                    this.thread.Start();
                }

            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// 按页下载后台数据库里key到本地
        /// </summary>
        /// <param name="pStep">进度条及值</param>
        /// <param name="value">web后台返回结果</param>
        /// <returns></returns>
        public bool DoDownLoadKeybyPage(int pStep, string value)
        {
            // Parses an XML reply through XmlUtil.CXmlToData. Table OUT must exist and its first
            // row's Result must be "0", and table MT holds one row per device with SN, KEY and
            // optional AKEY, EKEY and KEK columns. Each row with a non-empty SN is decrypted and
            // saved, failures are counted, and the overall bar advances through getProgressValue.
            // Returns false on a bad result, a missing OUT table or a stop mid-page.
            int successCount = 0;     //成功数
            int currentNum = 0;     //当前个数
            List<SnKeyModel> failLst = new List<SnKeyModel>(); //导入失败的

            DataSet retDs = XmlUtil.CXmlToData(value);

            DataTable dtOut = retDs.Tables["OUT"];
            if (dtOut != null)
            {
                // Any Result other than "0" is reported as a wrong user or password. The bar still
                // moves by pStep before returning, as it does when OUT is missing.
                if (!dtOut.Rows[0]["Result"].ToString().Equals("0"))
                {
                    showInformation("Error:The user or password is wrong.", en_state.en_error, 0);
                    ProgressPos(pStep);
                    return false;
                }

                currentNum = 0;
                DataTable dtKey = retDs.Tables["MT"];

                MeterKey keyBLL = MeterKey.GetInstance(Global.dbaccess); //实例化

                int allNum = dtKey.Rows.Count;
                showInformation("All Key Row Count = " + allNum.ToString() + " , Save Key to DB ......", en_state.en_normal, 1);
                for (int i = 0; i < dtKey.Rows.Count; i++) //表key的行数
                {
                    // Stop is honoured between rows here, leaving the rest of the page unsaved and
                    // the summary unlogged.
                    if (bStop)
                    {
                        return false;
                    }
                    if ((dtKey.Rows[i]["SN"] != null) && (dtKey.Rows[i]["KEY"] != null))
                    {
                        string sn = dtKey.Rows[i]["SN"].ToString();

                        // A DBNull cell becomes an empty string through ToString, so rows without
                        // a serial number are skipped and not counted in currentNum.
                        if (!string.IsNullOrEmpty(sn))
                        {
                            string key = dtKey.Rows[i]["KEY"].ToString();

                            // An empty key value is passed on as it is; only non-empty ones go
                            // through Decrypt.
                            if (!string.IsNullOrEmpty(key))
                            {
                                key = EncryDecry.Decrypt(key, DecryptKey);
                            }

                            //消息认证AKEY
                            string akey = "";    //非必需节点
                            if (dtKey.Rows[i]["AKEY"] != null)
                            {
                                akey = dtKey.Rows[i]["AKEY"].ToString();
                                if (!string.IsNullOrEmpty(akey))
                                {
                                    akey = EncryDecry.Decrypt(akey, DecryptKey);
                                }
                            }

                            //加密EKEY
                            string ekey = "";   //非必需节点
                            if (dtKey.Rows[i]["EKEY"] != null)
                            {
                                ekey = dtKey.Rows[i]["EKEY"].ToString();
                                if (!string.IsNullOrEmpty(ekey))
                                {
                                    ekey = EncryDecry.Decrypt(ekey, DecryptKey);
                                }
                            }

                            //密钥KEK加密对称密钥
                            string kek = "";      //非必需节点
                            if (dtKey.Rows[i]["KEK"] != null)
                            {
                                kek = dtKey.Rows[i]["KEK"].ToString();
                                if (!string.IsNullOrEmpty(kek))
                                {
                                    kek = EncryDecry.Decrypt(kek, DecryptKey);
                                }
                            }

                            // A failed save puts the serial and key into failLst, which is only
                            // used for the failure count in the summary.
                            if (keyBLL.SaveKeyToDB(sn, key, akey, ekey, kek))
                            {
                                successCount++;
                            }
                            else
                            {
                                SnKeyModel model = new SnKeyModel();
                                model.Sn = sn;
                                model.Value = key;
                                failLst.Add(model);
                            }

                            currentNum++;
                            // getProgressValue returns 1 once currentNum times pStep reaches
                            // allNum and then restarts the counter, so the bar advances in single
                            // steps spread over the rows.
                            ProgressPos(getProgressValue(allNum, ref currentNum, pStep));
                        }
                    }

                }
                if (failLst.Count > 0)
                {
                    showInformation("Import Success Count = " + successCount.ToString() + " , Import Failed Count = " + failLst.Count.ToString(), en_state.en_normal, 1);
                }
                else
                {
                    showInformation("Import Success Count = " + successCount.ToString(), en_state.en_normal, 1);
                }
                return true;
            }
            else
            {
                showInformation("Error:invalid result data.", en_state.en_error, 0);
                ProgressPos(pStep);
                return false;
            }
        }

        public void ProgressPos(int val)
        {
            // Adds val to progressBar1 on the UI thread; Increment keeps the value within Minimum
            // and Maximum.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    ProgressPos(val);
                }));
                return;
            }

            try
            {
                this.progressBar1.Increment(val);
            }
            catch (Exception ex)
            {
                showInformation("ProgressPos Exception:" + ex.Message, en_state.en_error, 0);
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        public void DownloadKey()
        {
            try
            {
                // Meter keys are always handled before DCU keys.
                if (bImportMeterKey)
                {
                    showInformation("---------- Import Meter Key Start ----------", en_state.en_normal, 2);
                    DoDownloadKey(true, true, ref lstFailMeter);
                    showInformation("----------  Import Meter Key End  ----------", en_state.en_normal, 2);
                }

                // A Stop during the meter pass skips the DCU pass entirely, leaving lstFailDcu as
                // it was. The return still runs the finally block, so parameters are saved and
                // controls re-enabled.
                if (this.bStop)
                    return;

                if (bImportDcuKey)
                {
                    showInformation("---------- Import Dcu Key Start ----------", en_state.en_normal, 2);
                    DoDownloadKey(false, true, ref lstFailDcu);
                    showInformation("----------  Import Dcu Key End  ----------", en_state.en_normal, 2);
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
            finally
            {
                // Runs on every exit, including errors and Stop, so this run's failure lists reach
                // the ini file before the buttons come back.
                SaveParameters();
                setComponentEnable(true);
            }

        }


        /// <summary>
        /// Runs one pass for meters (bMeter true) or DCUs. With bStart true it asks HES for the row
        /// count and fetches every page. With bStart false it fetches the pages in lstFail, or all
        /// pages if that list is empty. On return lstFail holds the pages that failed, threw or
        /// were skipped after Stop.
        /// </summary>
        public void DoDownloadKey(bool bMeter, bool bStart, ref List<int> lstFail)
        {
            string flag = "";
            if (bMeter)
                flag = "[Meter] ";
            else
                flag = "[DCU] ";
            try
            {
                // Both counters are shared fields and start from zero, so a failed count request
                // leaves no value from the last pass.
                totalPage = 0;
                totalRow = 0;
                List<int> todownlist = new List<int>();
                if (bStart)
                {
                    if (!GetTotalCountFromHes(bMeter, out totalRow))
                        return;
                    // Ceiling division by the page size of 100 used in GetKeysFromHes: 250 rows
                    // give 2 + 1 = 3 pages, and 200 rows give 2. Zero rows end the pass early with
                    // lstFail untouched.
                    totalPage = totalRow / 100 + ((totalRow % 100) == 0 ? 0 : 1);
                    if (totalPage == 0)
                    {
                        return;
                    }
                    for (int i = 1; i <= (totalPage); i++)
                    {
                        todownlist.Add(i);
                    }
                }
                else
                {
                    // With no saved failures the resume falls back to a full download; the message
                    // is logged in error style.
                    if (lstFail == null || lstFail.Count == 0)
                    {
                        showInformation(flag + "Not history download information now.Start Download.......", en_state.en_error, 0);
                        if (!GetTotalCountFromHes(bMeter, out totalRow))
                            return;
                        totalPage = totalRow / 100 + ((totalRow % 100) == 0 ? 0 : 1);
                        if (totalPage == 0)
                        {
                            return;
                        }
                        for (int i = 1; i <= (totalPage); i++)
                        {
                            todownlist.Add(i);
                        }
                    }
                    else
                    {
                        // Only the saved page numbers are retried, and the bar's scale becomes
                        // their count.
                        todownlist = lstFail;
                        totalPage = todownlist.Count;
                    }
                }
                lstFail = new List<int>();
                // Maximum is the page count plus 2, and the bar starts at 2 for the count request.
                // With 3 pages the bar runs from 2 to 5, one step per page.
                progressBar1.Invoke(new Action(() => { progressBar1.Value = 0; progressBar1.Maximum = (totalPage) + 2; }));
                ProgressPos(2); //上一个比较耗时，加2个

                int step = 1;
                foreach (int pageNo in todownlist)
                {
                    // After Stop the loop keeps going but only records each remaining page as
                    // failed, so Resume fetches them later.
                    if (bStop)
                    {
                        lstFail.Add(pageNo);
                        showInformation(flag + "Stop. Page " + pageNo.ToString() + " not download.", en_state.en_error, 0);
                        continue;
                    }
                    showInformation(flag + "Get Keys of Page " + pageNo.ToString() + "......", en_state.en_normal, 2);
                    string retXml = string.Empty;
                    // GetKeysFromHes returns true whenever the request did not throw; whether HES
                    // accepted it is decided from the JSON below.
                    if (GetKeysFromHes(bMeter, pageNo, out retXml))
                    {
                        HesResult result = null;

                        try
                        {
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<HesResult>(retXml);
                            // Any code but 200 fails the page with the description HES sent.
                            if (result.Code != 200)  //接口调不通
                            {
                                lstFail.Add(pageNo);
                                showInformation(flag + "Page " + pageNo.ToString() + " download failed:" + result.Describe, en_state.en_error, 0);
                            }
                            else
                            {
                                // Data holds a JSON token, so its ToString is JSON text that can
                                // be parsed again into GetKeyData.
                                GetKeyData keyData = Newtonsoft.Json.JsonConvert.DeserializeObject<GetKeyData>(result.Data.ToString());
                                // An empty or missing page is treated as failed, so it stays in
                                // the retry list.
                                if (keyData.PageData == null || keyData.PageData.Count == 0)
                                {
                                    lstFail.Add(pageNo);
                                    showInformation(flag + "Page " + pageNo.ToString() + " download failed:pageData is null", en_state.en_error, 0);
                                }
                                else
                                {
                                    MeterKey keyBLL = MeterKey.GetInstance(Global.dbaccess);//实例化
                                    int allNum = keyData.PageData.Count;
                                    showInformation("All Key Row Count = " + allNum.ToString() + " , Save Key to DB ......", en_state.en_normal, 2);
                                    // pb_SaveKey is rescaled to this page's row count. It steps
                                    // once per row that has a device number, so skipped rows leave
                                    // it short of full.
                                    pb_SaveKey.Invoke(new Action(() => { pb_SaveKey.Maximum = (allNum); }));
                                    bool bSaveFail = false;
                                    foreach (var item in keyData.PageData)
                                    {
                                        string meterNo = item.DeviceNo;

                                        // Rows without a device number are skipped silently: they
                                        // are neither saved nor counted as a failure.
                                        if (!string.IsNullOrEmpty(item.DeviceNo))
                                        {
                                            string key = item.Key;

                                            // An empty key is saved as it came; only non-empty
                                            // values are decrypted.
                                            if (!string.IsNullOrEmpty(item.Key))
                                            {
                                                key = EncryDecry.Decrypt(key, DecryptKey);
                                            }

                                            //消息认证AKEY
                                            string akey = "";    //非必需节点
                                            // The three optional keys default to empty strings
                                            // when missing.
                                            if (item.AKey != null)
                                            {
                                                akey = item.AKey;
                                                if (!string.IsNullOrEmpty(akey))
                                                {
                                                    akey = EncryDecry.Decrypt(akey, DecryptKey);
                                                }
                                            }

                                            //加密EKEY
                                            string ekey = "";   //非必需节点
                                            if (item.EKey != null)
                                            {
                                                ekey = item.EKey;
                                                if (!string.IsNullOrEmpty(ekey))
                                                {
                                                    ekey = EncryDecry.Decrypt(ekey, DecryptKey);
                                                }
                                            }

                                            //密钥KEK加密对称密钥
                                            string kek = "";      //非必需节点
                                            if (item.BKey != null)
                                            {
                                                kek = item.BKey;
                                                if (!string.IsNullOrEmpty(kek))
                                                {
                                                    kek = EncryDecry.Decrypt(kek, DecryptKey);
                                                }
                                            }


                                            // One failed row marks the whole page failed. A Resume
                                            // then fetches the page again and calls SaveKeyToDB
                                            // for every row in it, including rows already saved.
                                            if (!keyBLL.SaveKeyToDB(meterNo, key, akey, ekey, kek))
                                                bSaveFail = true;
                                            //进度条
                                            this.Invoke(new Action(() => { pb_SaveKey.PerformStep(); }));
                                        }
                                    }
                                    //进度条归零
                                    Thread.Sleep(500);
                                    // After a half-second pause, the page bar is reset for the
                                    // next page.
                                    this.Invoke(new Action(() => { pb_SaveKey.Value = 0; }));
                                    if (bSaveFail)
                                    {
                                        lstFail.Add(pageNo);
                                        showInformation(flag + "Page " + pageNo.ToString() + " save key to DB failed", en_state.en_error, 0);
                                    }
                                    else
                                        showInformation("Save Key to DB success", en_state.en_normal, 1);
                                }
                            }
                            // Moves the overall bar by its Step of 1 for each page that got a
                            // parsed reply, whether it was saved or rejected.
                            this.Invoke(new Action(() => { progressBar1.PerformStep(); }));
                        }
                        catch (Exception ex)
                        {
                            // A parse or save exception fails only this page. The continue skips
                            // the bar step, and the loop goes on with the next page.
                            lstFail.Add(pageNo);
                            showInformation(flag + "Page " + pageNo.ToString() + " download failed:" + ex.Message, en_state.en_error, 0);
                            continue;
                        }
                    }
                    else
                    {
                        // A request that threw fails the page and moves the bar by one step.
                        lstFail.Add(pageNo);
                        showInformation(flag + "Page " + pageNo.ToString() + " download failed.", en_state.en_error, 0);
                        ProgressPos(step);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error outside the page loop ends the pass, and lstFail keeps whatever it held
                // when the error occurred.
                showInformation(flag + "DownloadKey Exception:" + ex.Message, en_state.en_error, 0);
            }
        }

        private void SaveParameters()
        {
            // Runs on the UI thread because it reads txtEispAdd. All values go to section
            // ImportMeterKeyFromHES of Global.ConfigIniFilePath, and write errors are ignored.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    SaveParameters();
                }));
                return;
            }
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                iniFile.WriteString("ImportMeterKeyFromHES", "IpPort", this.txtEispAdd.Text.Trim());
                // Failure lists are stored as comma lists, so pages 3, 7 and 12 become "3,7,12". A
                // null or empty list is stored as an empty string, which clears earlier failures.
                iniFile.WriteString("ImportMeterKeyFromHES", "FailPageListMeter", GetFailPageString(lstFailMeter));
                iniFile.WriteString("ImportMeterKeyFromHES", "FailPageListDcu", GetFailPageString(lstFailDcu));
                iniFile.WriteBool("ImportMeterKeyFromHES", "bImportMeterKey", bImportMeterKey);
                iniFile.WriteBool("ImportMeterKeyFromHES", "bImportDcuKey", bImportDcuKey);
            }
            catch
            { }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Joins page numbers with commas and trims the trailing one; a null or empty list gives an
        /// empty string.
        /// </summary>
        private string GetFailPageString(List<int> lstFail)
        {
            string retString = string.Empty;
            if (lstFail != null && lstFail.Count > 0)
            {
                foreach (int i in lstFail)
                {
                    retString += i.ToString() + ",";
                }
                retString = retString.Trim(',');
            }
            return retString;
        }

        /// <summary>
        /// Inverse of GetFailPageString. Parts that are not integers are dropped one by one, so
        /// "3,x,7" gives [3, 7], and an empty string splits into one empty part and gives an empty
        /// list.
        /// </summary>
        private List<int> GetFailPageList(string strFailList)
        {
            List<int> retList = new List<int>();
            string[] pageList = strFailList.Split(',');
            if (pageList.Length != 0)
            {
                foreach (string s in pageList)
                {
                    try
                    {
                        retList.Add(Convert.ToInt32(s));
                    }
                    catch
                    {
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Restores the address, both failure lists and both checkbox states from the ini file;
        /// both flags default to true. A read error skips the remaining assignments, leaving those
        /// values as they were.
        /// </summary>
        private void LoadParameters()
        {
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                this.txtEispAdd.Text = iniFile.ReadString("ImportMeterKeyFromHES", "IpPort", "");
                string fail = iniFile.ReadString("ImportMeterKeyFromHES", "FailPageListMeter", "");
                lstFailMeter = GetFailPageList(fail);
                string failDcu = iniFile.ReadString("ImportMeterKeyFromHES", "FailPageListDcu", "");
                lstFailDcu = GetFailPageList(failDcu);
                bImportMeterKey = iniFile.ReadBool("ImportMeterKeyFromHES", "bImportMeterKey", true);
                bImportDcuKey = iniFile.ReadBool("ImportMeterKeyFromHES", "bImportDcuKey", true);
                ckMeterKey.Checked = bImportMeterKey;
                ckDcuKey.Checked = bImportDcuKey;
            }
            catch { }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Everything the worker needs is taken from the controls here on the UI thread
                // before the thread starts. bStop is cleared so an earlier Stop does not end the
                // new run at once.
                this.setComponentEnable(false);
                this.txtMemo.Clear(); //清空数据

                bImportMeterKey = ckMeterKey.Checked;
                bImportDcuKey = ckDcuKey.Checked;
                bStop = false;
                showInformation("Start ......", en_state.en_normal, 2);
                this.StartDownloadKey();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0);
            }

        }


        /// <summary>
        /// Returns 1 once currentNum × pStep / allNum, in integer division, reaches 1, and then
        /// sets currentNum back to 1. With allNum 100 and pStep 10, the first step comes at row 10
        /// and each later one after 9 more rows. allNum is never zero here, since the only call
        /// comes from inside a loop over allNum rows.
        /// </summary>
        private int getProgressValue(int allNum, ref int currentNum, int pStep)
        {
            if ((currentNum * pStep) / allNum >= 1)
            {
                currentNum = 1;
                return 1;
            }
            else
            {
                return 0;
            }
        }

        private void ImportMeterKey_Load(object sender, EventArgs e)
        {
            // Loading the saved state here puts the last address, failure lists and choices in
            // place before any button can be pressed.
            LoadParameters();
        }

        /// <summary>
        /// Requests page 1 with pageSize 0 from the meter or DCU key endpoint and returns the
        /// reply's TotalRow through the out parameter, which carries a row count. A non-200 code or
        /// any exception gives false and zero.
        /// </summary>
        private bool GetTotalCountFromHes(bool bMeter, out int totalPage)
        {
            try
            {
                string hesIp = this.txtEispAdd.Text.Trim();

                string apiUrl = "";
                string flag = "";
                if (bMeter)
                {
                    apiUrl = string.Format(@"http://{0}/api/rose-service/smartSet/key/meter?pageSize=0&pageNo=1&meterNo=", hesIp);
                    flag = "[Meter] ";
                }
                else
                {
                    apiUrl = string.Format(@"http://{0}/api/rose-service/smartSet/key/dcu?pageSize=0&pageNo=1&dcuNo=", hesIp);
                    flag = "[DCU] ";
                }

                showInformation(flag + "GetTotalCountFromHes......", en_state.en_normal, 2);

                // Global.GetKpayApiData receives both the full URL and the bare address. Its reply
                // must parse as HesResult JSON, and a parse error lands in the catch below.
                HesResult result = Newtonsoft.Json.JsonConvert.DeserializeObject<HesResult>(Global.GetKpayApiData(apiUrl, hesIp));

                if (result.Code == 200)
                {
                    GetKeyData keyData = Newtonsoft.Json.JsonConvert.DeserializeObject<GetKeyData>(result.Data.ToString());
                    totalPage = keyData.TotalRow;
                    showInformation(flag + "GetTotalCount Result:" + keyData.TotalRow, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    showInformation(flag + "GetTotalCount Fail:" + result.Describe, en_state.en_normal, 0);
                    totalPage = 0;
                    return false;
                }
            }
            catch (Exception ex)
            {
                totalPage = 0;
                showInformation("GetTotalCount Exception:" + ex.Message, en_state.en_error, 0);
                return false;
            }
        }

        /// <summary>
        /// 从HES接口获取Key数据
        /// </summary>
        /// <param name="bMeter"></param>
        /// <param name="pagNo"></param>
        /// <param name="resultValue"></param>
        /// <returns></returns>
        private bool GetKeysFromHes(bool bMeter, int pagNo, out string resultValue)
        {
            // Builds the page URL with pageSize 100, which must match the 100 used to compute the
            // page count in DoDownloadKey, and returns the raw reply text. True only means the
            // call returned; false with a null result means it threw.
            try
            {
                string hesIp = this.txtEispAdd.Text.Trim();

                string apiUrl = "";
                string flag = "";
                if (bMeter)
                {
                    apiUrl = string.Format(@"http://{0}/api/rose-service/smartSet/key/meter?pageSize=100&pageNo={1}&meterNo=", hesIp, pagNo);
                    flag = "[Meter] ";
                }
                else
                {
                    apiUrl = string.Format(@"http://{0}/api/rose-service/smartSet/key/dcu?pageSize=100&pageNo={1}&dcuNo=", hesIp, pagNo);
                    flag = "[DCU] ";
                }

                showInformation(flag + "GetKeysFromHes......", en_state.en_normal, 2);

                string result = Global.GetKpayApiData(apiUrl, hesIp);
                resultValue = result;
                return true;
            }
            catch (Exception ex)
            {
                resultValue = null;
                showInformation("GetKeysFromHes Exception:" + ex.Message, en_state.en_error, 0);
                return false;
            }
        }

        /// <summary>
        /// Left-pads oldString with addChar until it is len long, so "7", 3, "0" gives "007". A
        /// string already len or longer is returned unchanged.
        /// </summary>
        private string getFixLenString(string oldString, int len, string addChar)
        {
            string retStr = "";
            for (int i = 0; i < len - oldString.Length; i++)
            {
                retStr += addChar;
            }
            return retStr + oldString;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The worker notices it at the next page or row, and its finally
            // block then saves the failure lists.
            bStop = true;
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            try
            {
                // Same preparation as Download, but the resume worker retries the saved lists in
                // lstFailMeter and lstFailDcu.
                this.setComponentEnable(false);
                this.txtMemo.Clear(); //清空数据

                bImportMeterKey = ckMeterKey.Checked;
                bImportDcuKey = ckDcuKey.Checked;
                bStop = false;
                showInformation("Start ......", en_state.en_normal, 2);
                this.StartResumeDownloadKey();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0);
            }

        }

        /// <summary>
        /// 续传启动
        /// </summary>
        public void StartResumeDownloadKey()
        {
            try
            {
                // Same single-instance check as StartDownloadKey, applied to the resume thread
                // only.
                if ((this.threadResume == null) || (this.threadResume.ThreadState == ThreadState.Stopped) || (this.threadResume.ThreadState == ThreadState.Aborted) || (!this.threadResume.IsAlive))
                {
                    this.threadResume = new Thread(new ThreadStart(this.ResumeDownloadKey));
                    this.threadResume.IsBackground = true;
                    this.threadResume.Start();
                }

            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// 续传
        /// </summary>
        private void ResumeDownloadKey()
        {
            // Mirrors DownloadKey with bStart false, so each pass retries its own failure list or
            // falls back to a full download when that list is empty.
            try
            {
                if (bImportMeterKey)
                {
                    showInformation("---------- Resume Import Meter Key Start ----------", en_state.en_normal, 2);
                    DoDownloadKey(true, false, ref lstFailMeter);
                    showInformation("----------  Resume Import Meter Key End  ----------", en_state.en_normal, 2);
                }

                if (this.bStop)
                    return;
                if (bImportDcuKey)
                {
                    showInformation("---------- Resume Import Dcu Key Start ----------", en_state.en_normal, 2);
                    DoDownloadKey(false, false, ref lstFailDcu);
                    showInformation("----------  Resume Import Dcu Key End  ----------", en_state.en_normal, 2);
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
            finally
            {
                SaveParameters();
                setComponentEnable(true);
            }
        } 

        #endregion



        #region //退出

        private void btnExit_Click(object sender, EventArgs e)
        {
            // On a form shown modally, setting DialogResult closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 自动生成

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-column table: the address label and box on the first row, the checkboxes
        /// and address format hint on the second, the four buttons on the third and the overall bar
        /// on the fourth. The log fills the space below and pb_SaveKey sits at the bottom. It also
        /// wires the button handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportMeterKeyPage));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnResume = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEispAdd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckDcuKey = new System.Windows.Forms.CheckBox();
            this.ckMeterKey = new System.Windows.Forms.CheckBox();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.pb_SaveKey = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnStop, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnResume, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnDownload, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtEispAdd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(580, 136);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // progressBar1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.progressBar1, 4);
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(5, 106);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(570, 25);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 15;
            this.progressBar1.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExit.Location = new System.Drawing.Point(437, 64);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(138, 34);
            this.btnExit.TabIndex = 18;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStop
            // 
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop.Location = new System.Drawing.Point(293, 64);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(136, 34);
            this.btnStop.TabIndex = 17;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnResume
            // 
            this.btnResume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnResume.Location = new System.Drawing.Point(149, 64);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(136, 34);
            this.btnResume.TabIndex = 16;
            this.btnResume.Text = "Resume";
            this.btnResume.UseVisualStyleBackColor = true;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDownload.Location = new System.Drawing.Point(5, 64);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(136, 34);
            this.btnDownload.TabIndex = 14;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label5, 2);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(293, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(282, 25);
            this.label5.TabIndex = 9;
            this.label5.Text = "Format- IP:Port (Example:192.168.100.100:8080) ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEispAdd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtEispAdd, 3);
            this.txtEispAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEispAdd.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEispAdd.Location = new System.Drawing.Point(149, 5);
            this.txtEispAdd.Name = "txtEispAdd";
            this.txtEispAdd.Size = new System.Drawing.Size(426, 24);
            this.txtEispAdd.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(5, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 30);
            this.label3.TabIndex = 7;
            this.label3.Text = "HES IP Port:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.ckDcuKey);
            this.panel1.Controls.Add(this.ckMeterKey);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 34);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(286, 25);
            this.panel1.TabIndex = 19;
            // 
            // ckDcuKey
            // 
            this.ckDcuKey.AutoSize = true;
            this.ckDcuKey.Checked = true;
            this.ckDcuKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDcuKey.Location = new System.Drawing.Point(149, 4);
            this.ckDcuKey.Name = "ckDcuKey";
            this.ckDcuKey.Size = new System.Drawing.Size(108, 16);
            this.ckDcuKey.TabIndex = 1;
            this.ckDcuKey.Text = "Import DCU Key";
            this.ckDcuKey.UseVisualStyleBackColor = true;
            // 
            // ckMeterKey
            // 
            this.ckMeterKey.AutoSize = true;
            this.ckMeterKey.Checked = true;
            this.ckMeterKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMeterKey.Location = new System.Drawing.Point(11, 4);
            this.ckMeterKey.Name = "ckMeterKey";
            this.ckMeterKey.Size = new System.Drawing.Size(120, 16);
            this.ckMeterKey.TabIndex = 0;
            this.ckMeterKey.Text = "Import Meter Key";
            this.ckMeterKey.UseVisualStyleBackColor = true;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 136);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(580, 225);
            this.txtMemo.TabIndex = 27;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // pb_SaveKey
            // 
            this.pb_SaveKey.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pb_SaveKey.Location = new System.Drawing.Point(0, 361);
            this.pb_SaveKey.MarqueeAnimationSpeed = 10;
            this.pb_SaveKey.Name = "pb_SaveKey";
            this.pb_SaveKey.Size = new System.Drawing.Size(580, 23);
            this.pb_SaveKey.Step = 1;
            this.pb_SaveKey.TabIndex = 28;
            // 
            // ImportMeterKeyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 384);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.pb_SaveKey);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportMeterKeyPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Meters Key";
            this.Load += new System.EventHandler(this.ImportMeterKey_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
