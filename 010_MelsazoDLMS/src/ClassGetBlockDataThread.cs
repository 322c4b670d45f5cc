/*
 * Collects the blocks of a block-transfer GET on a background thread and joins their raw data into
 * one PDU. The PDU is converted to XML through the native CosemAPI, written to the file named by
 * ProtocolManager.CosemXmlName and parsed into Result. The constructor supplies the first block's
 * fields in ValueList, and each later block comes from ProtocolManager.GetNextBlockData. The
 * worker clears and then sets the ProtocolManager's PduData_GetBlockData and
 * XmlBuffer_GetBlockData. Failures set Result to null and, where a reason is known, put it in
 * ClassDLMS.resMessage.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;

namespace Melsazo.DLMS
{
    class ClassGetBlockDataThread
    {
        private ProtocolManager protocolManager;
        private Hashtable ValueList;
        private List<ObjectInstance> ObjInstList;

        public ProtocolManager ProtocolManager
        {
            get { return protocolManager; }
            set { protocolManager = value; }
        }
        private Hashtable result;
        public Hashtable Result
        {
            get { return result; }
            set { result = value; }
        }


        public ClassGetBlockDataThread(ProtocolManager _protocolManager, Hashtable _ValueList, List<ObjectInstance> _ObjInstList)
        {
            this.protocolManager = _protocolManager;
            this.ValueList = _ValueList;
            this.ObjInstList = _ObjInstList;
            // Result starts as an empty table, not null.
            this.result = new Hashtable();
           
        }

        Thread thread = null;

        /// <summary>
        /// Starts the worker only when no live thread exists, so a call made while one is running
        /// does nothing. Result is written from that thread and nothing here signals when it ends,
        /// so callers must know it has finished before reading Result.
        /// </summary>
        public void StartRead()
        {
            try
            {
                if (thread == null ||
                    thread.ThreadState == System.Threading.ThreadState.Stopped ||
                    thread.ThreadState == System.Threading.ThreadState.Aborted ||
                    !thread.IsAlive)
                {
                    //Create new thread
                    thread = new Thread(new ThreadStart(this.GetBlockDataThread));

                    //Thread will close if main thread close
                    thread.IsBackground = true;

                    //Start thread
                    thread.Start();
                }
            }
            catch (Exception Ex)
            {
                ClassDLMS.resMessage = Ex.ToString();
            }
        }

        public void GetBlockDataThread()
        {
            int blockNumber = 1;
            Hashtable Value = ValueList;
            List<string> rawDataList = new List<string>();
            bool lastBlockData = false;
            protocolManager.PduData_GetBlockData = null;
            protocolManager.XmlBuffer_GetBlockData = IntPtr.Zero;
            // Each pass stores the current block and then asks for the next one. When
            // GetNextBlockData returns false, lastBlockData becomes true; the loop runs one more
            // pass to store the block that call delivered, then breaks.
            while (true)
            {
                if (Value != null)
                {
                    // BlockNumber is hex text, so "000A" is block 10. A number past the current
                    // count is appended; otherwise the block is inserted at index number−1,
                    // shifting later entries. For example, block 2 arriving while three are held
                    // goes to index 1.
                    blockNumber = Convert.ToInt32(((string)Value["BlockNumber"]), 16);
                    if (blockNumber > rawDataList.Count)
                        rawDataList.Add((string)Value["RawData"]);
                    else
                        rawDataList.Insert(blockNumber - 1, (string)Value["RawData"]);
                }
                else
                {
                    // blockNumber still holds the last number parsed, or 1 if none was, so the
                    // message names that block.
                    ClassDLMS.resMessage = "Read fail at block [" + blockNumber.ToString() + "]";
                    this.result = null;
                }
                if (lastBlockData == true) break;
                lastBlockData = (!protocolManager.GetNextBlockData(ref Value, blockNumber));
            }

            GC.Collect();
            // A null last block, or one carrying an Error key, marks the read failed; the PDU is
            // still assembled and converted below.
            if (Value == null) this.result = null;
            else if (Value.ContainsKey("Error")) this.result = null;

            byte[] xmlPdu = UsefulFunction.RawDataToPdu(rawDataList);
            rawDataList.Clear();
            rawDataList = null;
            int lenPdu = xmlPdu.Length;
            IntPtr unmanagedArray = Marshal.AllocHGlobal(lenPdu + 10);
            try
            {
                Marshal.Copy(xmlPdu, 0, unmanagedArray, lenPdu);
                protocolManager.PduData_GetBlockData = xmlPdu;
                xmlPdu = null;
                GC.Collect();
                IntPtr stringDLMS_Out = new IntPtr();
                CosemAPI.XmlPduStatus Error_Out = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_PduToXml(unmanagedArray, lenPdu, ref stringDLMS_Out, ref Error_Out);
                // The native XML buffer is not freed here; its pointer is left in
                // XmlBuffer_GetBlockData.
                protocolManager.XmlBuffer_GetBlockData = stringDLMS_Out;
                // The unmanaged copy is freed as soon as conversion returns and is then zeroed, so
                // the finally block does not free it twice; if an exception comes earlier, finally
                // frees it instead.
                Marshal.FreeHGlobal(unmanagedArray);
                unmanagedArray = IntPtr.Zero;
                if (Error_Out.ErrorKind != CosemAPI.XMLPDU_NO_ERROR)
                {
                    ClassDLMS.resMessage = Error_Out.ErrorMessage;
                    UsefulFunction.SaveLog(("KFCosem_PduToXml Error:").PadRight(30) + Error_Out.ErrorMessage, "", true); 
                    this.result = null;
                }
                // The write and parse steps run even after a conversion error. Exceptions from
                // writing the file are discarded, while a parse exception sets result to null with
                // its message in resMessage.
                try
                {
                    CosemAPI.LargePtrToFile(ref stringDLMS_Out, this.ProtocolManager.CosemXmlName);
                    try
                    {
                        ParseXML.ParseJustData(this.ObjInstList, ref this.result, this.ProtocolManager.CosemXmlName);
                    }
                    catch(Exception ex)
                    {
                        ClassDLMS.resMessage = ex.Message;
                        this.result = null;
                    }
                }
                catch { }
                return;
            }
            catch
            {
                // Any other exception ends the worker without a message, leaving result as it was.
                return;
            }
            finally
            {
                if(unmanagedArray!=IntPtr.Zero)
                    Marshal.FreeHGlobal(unmanagedArray);
            }
        }

    }
}
