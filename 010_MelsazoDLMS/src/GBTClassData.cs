/*
 * Runs a DLMS general block transfer over an HDLC link: a request already split into block strings
 * is sent block by block, and the server's reply blocks are collected into GBT. SendAnaRevcWindow,
 * the only public method, drives the steps in order: FirstWindowSend, then DataWindowSend and
 * DataWindowResponse until no blocks remain, then DataWindowRevc answered by SendOneWindowResponse
 * or an acknowledgement frame. The steps pass state through fields (the block counters and the
 * _SET and _GET numbers and windows), and nothing resets _Index or the lists, so an instance
 * serves one transfer. Frames travel through GBTDataSend and GBTDataRecv, which convert between
 * GeneralBlockTransfer objects, XML text and PDUs.
 */
using System;
using System.Collections.Generic;


namespace Melsazo.DLMS
{
    public class GBTClassData
    {
        private HdlcLayer _hdlcLy = null; //通信对象
        private string[] _BlockDatas;     //拆分后的包

        //GBT传输过程中使用的变量
        private int _TotalBlockNumber;    //总块数
        private int _LeaveBlockNumber;    //剩余块数
        private ushort _BN_SET = 1;        //客户机最近接收的一帧数据的序号
        private ushort _BNA_SET;           //客户机最近接收的一帧数据的之前的一帧数据的序号
        private ushort _BNA_GET;           //服务器最近接收的一帧数据的之前的一帧数据的序号
        private ushort _BN_GET;            //服务器最近接收的一帧数据的序号
        private byte _W_SET = 1;           //窗口大小
        private byte _W_GET = 1;           //窗口大小
        private byte _W_DEF = 3;          //窗口大小
        /// <summary>
        /// Position in _BlockDatas of the next block to send; advanced by FirstWindowSend and
        /// DataWindowSend and never reset.
        /// </summary>
        private int _Index;

        /// <summary>
        /// _ACK_W, _ACK_BN and _ACK_BNA are filled by DataWindowRevc just before it returns
        /// FST_ReAck, and are read only by SendAnaRevcWindow to build the acknowledgement frame.
        /// </summary>
        private byte _ACK_W;
        private UInt16 _ACK_BN;
        private UInt16 _ACK_BNA;
        /// <summary>
        /// Every block sent by FirstWindowSend or DataWindowSend, kept so DataRecoveryWindowData
        /// can resend by block number and DataWindowResponse can compare the server's ack with the
        /// last one.
        /// </summary>
        private List<GeneralBlockTransfer> _GbtHasSends = new List<GeneralBlockTransfer>();
        /// <summary>
        /// Reply blocks from the server in arrival order, exposed through GBT.
        /// </summary>
        private List<GeneralBlockTransfer> _GbtDataRevcs = new List<GeneralBlockTransfer>();

        private bool _TotalResult;
        private bool _IsOver;

        public List<GeneralBlockTransfer> GBT
        {
            get { return _GbtDataRevcs; }
        }

        public GBTClassData(HdlcLayer hdlcObj, string[] blocks)         
        {
            _hdlcLy = hdlcObj;
            _BlockDatas = blocks;
            // blocks must not be null; its length fixes the total and remaining counts, and its
            // order is the sending order.
            this._TotalBlockNumber = this._BlockDatas.Length;
            this._LeaveBlockNumber = this._TotalBlockNumber;
        }

        private int CheckRspWindowData(List<GeneralBlockTransfer> gbts)
        {
            byte LB = 0;byte STR = 0;byte W = 0;
            if (gbts.Count == 1)
            {
                GeneralBlockTransfer gbt = gbts[0];
                LB = gbt.LB;
                STR = gbt.STR;
                W = gbt.W;
                if (String.IsNullOrEmpty(gbt.BlockData) && (LB == 0x80) && (W == 0x01))
                {//收到一个响应帧
                    
                }
            }

            return GBTConst.FST_Error;
        }

        private bool RecvOneWidowData()
        {
            List<GeneralBlockTransfer> _GBTs = new List<GeneralBlockTransfer>();
            for (byte i = 1; i <= this._W_SET; i++)
            {
                GeneralBlockTransfer gbt = new GeneralBlockTransfer();
                if (this.GBTDataRecv(ref gbt).ErrorCode == 0)
                    _GBTs.Add(gbt);
            }

            return false;
        }

        //发送一窗口的响应数据
        private void SendOneWindowResponse()
        {
            // Acknowledges an accepted reply window with an empty final frame offering window
            // _W_DEF; for example _BNA_GET 4 and _BN_GET 2 give BlockNumber 5 and BlockNumberAck
            // 3. Only FirstWindowSend and DataWindowResponse set those two fields, so within the
            // receive phase every such frame carries the same numbers.
            byte LB = 0; byte STR = 0; byte W = 0;
            GeneralBlockTransfer SendedGbt = null;

            SendedGbt = new GeneralBlockTransfer();
            LB = 0x80; STR = 0x00; W = this._W_DEF;
            SendedGbt.LB = LB; SendedGbt.STR = STR; SendedGbt.W = W; 
            SendedGbt.BlockNumber = (ushort)(this._BNA_GET + 1);
            SendedGbt.BlockNumberAck = (ushort)(this._BN_GET + 1);
            SendedGbt.BlockData = "";
            this.GBTDataSend(SendedGbt);
        }

        //发送单帧
        private void SendOneFrameData(byte LB,byte STR,byte W,ushort BNA,ushort BN ,string DATA)
        {
            // Sends one frame exactly as given, without adding it to _GbtHasSends, so
            // DataRecoveryWindowData can never resend it.
            GeneralBlockTransfer SendedGbt = null;
            SendedGbt = new GeneralBlockTransfer();
            SendedGbt.LB = LB; SendedGbt.STR = STR; SendedGbt.W = W;
            SendedGbt.BlockNumber = BN;
            SendedGbt.BlockNumberAck = BNA;
            SendedGbt.BlockData = DATA;
            this.GBTDataSend(SendedGbt);
        }

        //发送一窗口的请求数据
        private void SendOneWindowData()
        {
            int j = 1;
            do
            {
                byte LB = 0; byte STR = 0; byte W = 0;
                ushort Bn = 0; ushort BNA = 0;
                if (this._LeaveBlockNumber == 1)
                {
                    LB = 0x80; STR = 0x00; W = this._W_GET;
                }
                else if (this._LeaveBlockNumber == this._TotalBlockNumber)
                {
                    STR = 0x00; W = 0x01; LB = 0x00;
                }
                else
                {
                    if (j == this._W_GET)
                        STR = 0x00;
                    else
                        STR = 0x40;

                    W = this._W_GET; LB = 0x00;
                }

                BNA = (ushort)(this._BNA_GET + j);
                Bn = (ushort)(this._BN_GET + 1);
                this.SendOneFrameData(LB, STR, W, Bn, BNA, _BlockDatas[_Index]);
                this._LeaveBlockNumber--;               
            }while(!this._IsOver);
        }

        private void DataRecoveryWindowData()
        {
            // Resends what the server's last ack asks for: for each ik below _W_GET, any sent
            // block numbered _BNA_GET + ik + 1 goes out again; for example _BNA_GET 4 and _W_GET 2
            // resend blocks 5 and 6, and numbers that were never sent are skipped.
            for (byte ik = 0; ik < this._W_GET; ik++)
            {
                foreach (GeneralBlockTransfer gbt in this._GbtHasSends)
                {
                    if (gbt.BlockNumber == this._BNA_GET + ik + 1)
                    {
                        GeneralBlockTransfer SendedGbt = gbt.Clone();//克隆一个新的对象，将此对象的窗口数改为1 
                        SendedGbt.W = 1;
                        this.GBTDataSend(SendedGbt);//再发送一次
                    }
                }
            }
        }

        //发送第一个窗口的请求数据
        private int FirstWindowSend()
        {
            // Sends the first block, numbered _BN_SET with ack _BNA_SET, then reads a single
            // reply; LB is 0x80 only when the request has just this one block.
            byte LB = 0; byte STR = 0; byte W = 0;
            ushort BN = 0; ushort BNA = 0;
            if (this._LeaveBlockNumber == 1)
                LB = 0x80;
            else
                LB = 0x00;
            STR = 0x00; W = 0x01;
            GeneralBlockTransfer SendedGbt = null;

            SendedGbt = new GeneralBlockTransfer();
            // These flags keep the LB worked out above, and the first block goes out with a
            // window of 1.
            STR = 0x00; W = 0x01;
            SendedGbt.LB = LB; SendedGbt.STR = STR; SendedGbt.W = W;
            SendedGbt.BlockNumber = _BN_SET; SendedGbt.BlockNumberAck = _BNA_SET;
            SendedGbt.BlockData = _BlockDatas[_Index++];

            // A failed send returns before the remaining count drops and before the block is
            // recorded.
            if (this.GBTDataSend(SendedGbt).ErrorCode != 0)
                return GBTConst.FST_Error;
            else
                _LeaveBlockNumber--; 

            this._GbtHasSends.Add(SendedGbt);

            SendedGbt = new GeneralBlockTransfer();

            if (GBTDataRecv(ref SendedGbt).ErrorCode != 0)
                return GBTConst.FST_Error;

            LB = SendedGbt.LB; STR = SendedGbt.STR; W = SendedGbt.W;
            BN = SendedGbt.BlockNumber; BNA = SendedGbt.BlockNumberAck;

            // A reply with no block data is FST_Error; a final reply (LB 0x80, STR 0) is stored
            // and completes the whole transfer at once.
            if (String.IsNullOrEmpty(SendedGbt.BlockData))
            {
                return GBTConst.FST_Error;
            }
            else if ((LB == 0x80) && (STR == 0x00))
            {
                this._GbtDataRevcs.Add(SendedGbt);
                return GBTConst.FST_Complete;
            }
            else
            {
                // Any other reply is stored and its window and numbers become _W_GET, _BNA_GET and
                // _BN_GET, which DataWindowSend uses to number the next window.
                this._W_GET = W; this._BNA_GET = BNA; this._BN_GET = BN;
                this._GbtDataRevcs.Add(SendedGbt);

                return GBTConst.FST_Part;
            }
        }

        //处理一个窗口的响应数据
        private int DataWindowRevc()
        {
            // Reads up to _W_SET frames, dropping any that fail to arrive or parse, and checks
            // them against _BNA_SET, the block number expected first from the server.
            List<GeneralBlockTransfer> GBTs = new List<GeneralBlockTransfer>();
            GeneralBlockTransfer gbt = null;
            byte i;

            for (i = 1; i <= this._W_SET; i++)
            {
                gbt = new GeneralBlockTransfer();
                if (this.GBTDataRecv(ref gbt).ErrorCode == 0)
                    GBTs.Add(gbt);
            }

            if (GBTs.Count == 0) 
                return GBTConst.FST_Error;

            // A single frame is accepted only if numbered _BNA_SET: LB 0x80 completes whatever STR
            // is, STR 0 is stored and moves _BNA_SET on by one, anything else is FST_Error.
            if (GBTs.Count == 1)
            {//只接到一个包
                gbt = GBTs[0];
                if ((gbt.LB == 0x80) && (gbt.BlockNumber == this._BNA_SET))
                {
                    this._GbtDataRevcs.AddRange(GBTs.ToArray()); return GBTConst.FST_Complete;
                }
                else if ((gbt.STR == 0x00) && (gbt.BlockNumber == this._BNA_SET))
                {
                    this._GbtDataRevcs.AddRange(GBTs.ToArray()); this._BNA_SET++; return GBTConst.FST_Part;
                }
                else
                {
                    return GBTConst.FST_Error;
                }
            }
            else
            {//接到多个包
                // delt counts the frames that run in sequence from _BNA_SET; with _BNA_SET 5 and
                // frames 5, 6, 8 the loop stops at 8 with delt 2.
                ushort delt = 0;
                bool r_inorder = true;
                foreach (GeneralBlockTransfer gbt_tmp in GBTs)
                {
                    if (gbt_tmp.BlockNumber != (this._BNA_SET + delt))
                    {
                        r_inorder = false;
                        break;
                    }

                    delt++;
                }

                // When every block is in order, the last one decides below whether the reply is
                // complete, the window is done or the rest of the window is asked for again.
                gbt = GBTs[GBTs.Count - 1];
                
                if (!r_inorder)
                {
                    // The ack points at the first frame that broke the sequence: with _W_SET 3 and
                    // delt 2, _ACK_W is 1 and both numbers come from frame 8; none of the frames
                    // is stored.
                    this._ACK_W = (byte)(this._W_SET - delt);
                    this._ACK_BN = GBTs[delt].BlockNumberAck;
                    this._ACK_BNA = GBTs[delt].BlockNumber;
                    return GBTConst.FST_ReAck;
                }

                if (gbt.LB == 0x80)
                {//最后一包
                    this._GbtDataRevcs.AddRange(GBTs.ToArray()); return GBTConst.FST_Complete;
                }
                else if (gbt.STR == 0x00)
                {//一窗口结束
                    // delt equals the frame count here, so _BNA_SET moves past the whole window.
                    this._GbtDataRevcs.AddRange(GBTs.ToArray()); this._BNA_SET += delt; return GBTConst.FST_Part;
                }
                else
                {
                    // In order but the window is still open: ask for the _W_SET - delt frames not
                    // yet received, using the last frame's numbers; nothing is stored.
                    this._ACK_W = (byte)(this._W_SET - delt);
                    this._ACK_BN = gbt.BlockNumberAck;
                    this._ACK_BNA = gbt.BlockNumber;
                    return GBTConst.FST_ReAck;
                }
            }            
        }

        //处理一个窗口的响应数据
        private int DataWindowResponse()
        {
            // Reads one acknowledgement after a window was sent; it must carry no block data and
            // must have LB 0x80 or STR 0x00, otherwise FST_Error.
            byte LB = 0; byte STR = 0; byte W = 0;
            ushort BN = 0; ushort BNA = 0;
            GeneralBlockTransfer gbt = new GeneralBlockTransfer();
            if (GBTDataRecv(ref gbt).ErrorCode != 0) return GBTConst.FST_Error;

            if (!String.IsNullOrEmpty(gbt.BlockData))
            {
                return GBTConst.FST_Error; 
            }
            else
            {
                LB = gbt.LB; STR = gbt.STR; W = gbt.W;
                BN = gbt.BlockNumber; BNA = gbt.BlockNumberAck;
                if ((LB != 0x80) && (STR != 0x00))
                {
                    return GBTConst.FST_Error;
                }
                else
                {
                    // The ack's window and numbers replace _W_GET, _BNA_GET and _BN_GET for the
                    // next DataWindowSend or a recovery.
                    this._W_GET = W;
                    this._BNA_GET = BNA;
                    this._BN_GET = BN;
                    // If BlockNumberAck is not the number of the last block sent, FST_Recovery
                    // leads to a resend starting at _BNA_GET + 1; the list is not empty here
                    // because FirstWindowSend recorded a block before returning FST_Part.
                    int i = this._GbtHasSends.Count;
                    if (BNA != this._GbtHasSends[i - 1].BlockNumber)
                    {
                        return GBTConst.FST_Recovery;
                    }
                    else
                    {
                        return GBTConst.FST_Response; 
                    }
                }
            }      
        }

        //发送一个窗口的请求数据
        private void DataWindowSend()
        {
            // Sends up to _W_GET next blocks numbered from _BNA_GET + 1, each acknowledging
            // _BN_GET; _BNA_GET 1 and _W_GET 3 give blocks 2, 3 and 4, and the loop stops early
            // once the last block is out.
            byte LB = 0; byte STR = 0; byte W = 0;
            for (byte j = 1; j <= this._W_GET; j++)
            {
                // LB 0x80 marks the final block of the whole request.
                if (this._LeaveBlockNumber == 1)
                {
                    LB = 0x80;
                    W = this._W_DEF;
                }
                else
                {
                    LB = 0x00;
                }

                // STR 0x00 closes the window on its last slot and 0x40 marks the others; both
                // branches set W to 1, replacing the _W_DEF given to a final block above, so each
                // block goes out with window 1.
                if (j == this._W_GET)
                {
                    STR = 0x00; W = 0x01;
                }
                else
                {
                    STR = 0x40; W = 0x01;
                }

                GeneralBlockTransfer SendedGbt = null;
                SendedGbt = new GeneralBlockTransfer();
                SendedGbt.LB = LB; SendedGbt.STR = STR; SendedGbt.W = W;
                SendedGbt.BlockNumber = (ushort)(_BNA_GET + j);
                SendedGbt.BlockNumberAck = _BN_GET;
                SendedGbt.BlockData = _BlockDatas[_Index++];
                // After the loop the _SET fields hold the last block's numbers and window;
                // DataWindowRevc uses _BNA_SET as the first expected reply number and _W_SET as
                // how many frames to read.
                this._BN_SET = SendedGbt.BlockNumber; this._BNA_SET = SendedGbt.BlockNumberAck; this._W_SET = W;

                this.GBTDataSend(SendedGbt);
                this._GbtHasSends.Add(SendedGbt);
                this._LeaveBlockNumber--; if (this._LeaveBlockNumber == 0) break;
            }            
        }

        //处理单窗口的请求和响应
        public bool SendAnaRevcWindow()
        {
            // Returns true only when a final reply block arrives; FST_Error, an unexpected status
            // or a failed recovery returns false, and the receive phase starts only after every
            // request block has been sent and acknowledged.
            int ret=-1;
            //1.发送第一个请求
            ret=FirstWindowSend();
            if (ret == GBTConst.FST_Error)
                return false;

            if (ret == GBTConst.FST_Complete) return true;


            if(ret==GBTConst.FST_Part)
            {
                // Each pass sends one window and needs one acknowledgement; after FST_Recovery the
                // blocks are resent once and the next reply must be FST_Response.
                do
                {
                    this.DataWindowSend();                    
                    ret=this.DataWindowResponse();
                    if (ret == GBTConst.FST_Error) 
                        return false;
                    else if (ret == GBTConst.FST_Recovery)
                    {
                        this.DataRecoveryWindowData();
                        ret=this.DataWindowResponse();
                        if (ret != GBTConst.FST_Response) 
                            return false;
                    }
                    else if (ret != GBTConst.FST_Response) return false;
                } while (this._LeaveBlockNumber > 0);

                // b ends the receive loop, result is the value returned and j counts FST_ReAck
                // rounds since the last accepted window.
                bool b = false;
                int j=0;
                bool result = false;
                do
                {                   
                    ret=this.DataWindowRevc() ;
                    if (ret == GBTConst.FST_Complete) 
                    {
                        result = true; b = true; 
                    }
                    else if (ret == GBTConst.FST_Part) 
                    {
                        // An accepted window resets the retry count and is acknowledged before the
                        // next window is read.
                        j = 0;
                        this.SendOneWindowResponse();
                    }
                    else if (ret == GBTConst.FST_ReAck) 
                    {
                        // SendOneFrameData takes BNA before BN, so this frame's BlockNumber is
                        // _ACK_BN, the server frame's BlockNumberAck, and its BlockNumberAck is
                        // _ACK_BNA, the server frame's BlockNumber.
                        this.SendOneFrameData(0x80, 0x00, this._ACK_W, this._ACK_BNA, this._ACK_BN, "");
                        j++;
                        // The third FST_ReAck without an accepted window in between ends the loop
                        // with result still false.
                        if (j > 2) 
                        { 
                            b = true;
                        }
                    }
                    else 
                    {
                        b = true; 
                    }
                } while (!b);

                return result;              
            }


            return false;
        }

        //穿透解封
        private GBTResult GBTDataRecv(ref GeneralBlockTransfer gbt)
        {
            // Fills gbt from the next PDU: a receive failure gives code 3, an XML parse failure
            // code 1 and success code 0; callers only test for 0.
            IntPtr pduPtr = IntPtr.Zero;
            int pduLen = 0;
            CosemAPI.XmlPduStatus pduSt;
            pduSt = new CosemAPI.XmlPduStatus();

            //通过接口收接收的PDU
            if (_hdlcLy.RecvPDU(ref pduPtr, ref pduLen) != 0)
            {                                                 
                return new GBTResult(3, "RecvPDU Fail");
            }

             //把报文转换成文本
            IntPtr rspXml = new IntPtr();
            CosemAPI.KFCosem_PduToXml(pduPtr, pduLen, ref rspXml, ref pduSt);
            //解析这个报文的内容
            if (!ParseXML.ParseXMLToGbt(CosemAPI.IntPtrToString(ref rspXml), ref gbt))
                return new GBTResult(1, "Parse Xml To GBT Failed");

            return new GBTResult(0,"RecvPDU OK"); 
        }      

        //封装发送
        private GBTResult GBTDataSend(GeneralBlockTransfer gbt)
        {
            // Turns the frame into XML, the XML into a PDU buffer, then sends it over HDLC; a
            // conversion error gives code 1 and leaves its message in ClassDLMS.resMessage, a send
            // failure code 2, success code 0.
            string xmlFile = ParseXML.BuildGBTSendRequest(gbt);

           //-------------------------------------------------
            //把请求的报文文件转换成16进制字符串                
            IntPtr reqPdu;
            reqPdu = new IntPtr();
            CosemAPI.XmlPduStatus pduSt;
            pduSt = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_XmlToPdu(xmlFile, ref reqPdu, ref pduSt); 
            if(pduSt.ErrorKind!=0)
            {
                ClassDLMS.resMessage = pduSt.ErrorMessage;
                return new GBTResult(1,"KFCosem_XmlToPdu，格式错误");
            }

            //发送报文到服务器
            IntPtr pkey=new IntPtr(0);
            // Once conversion has succeeded, the PDU buffer is released whether or not the send
            // works.
            if (_hdlcLy.SendPDU(CosemAPI.KFCosem_XmlPduBufferData(reqPdu),
                                CosemAPI.KFCosem_XmlPduBufferSize(reqPdu), 500) != 0)
            {
                CosemAPI.KFCosem_XmlPduBufferRelease(ref reqPdu);
                return new GBTResult(2,"SendPDU，发送错误");
            }

            CosemAPI.KFCosem_XmlPduBufferRelease(ref reqPdu);
            return new GBTResult(0,"SendPDU，发送成功");//此后客户端需接收响应
        }

    }
}
