/*
 * Drives a request-and-reply exchange with a HID data logger. Each public request resets state
 * through Initval, sets CmdType and sends a first report. Device_DataReceived then answers every
 * 64-byte reply, either by sending the next packet or by finishing the request. Results are shared
 * through fields rather than return values: RcItem holds the parameters and the downloaded record
 * table, Message holds status text, and callers watch Flag for success and Error for failure.
 * Requests share the same counters and lists, so starting a new one resets any exchange still in
 * progress.
 */
using LanroVel.Language;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;

namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// USB
    /// </summary>
    public class UsbCommand
    {
        /// <summary>
        /// /USB参数
        /// </summary>
        public Models.USBParameters RcItem;

        /// <summary>
        /// 设备
        /// </summary>
        public hid DeviceHID;
        /// <summary>
        /// 命令类型
        /// </summary>
        public RcCommandType CmdType;
        /// <summary>
        /// 数据表
        /// </summary>
        System.Data.DataTable dt = Consts.Public.CreateTable();
        /// <summary>
        /// 参数集合
        /// </summary>
        List<byte[]> _paramlist;
        /// <summary>
        /// 数据集合
        /// </summary>
        List<byte[]> _datalist;
        /// <summary>
        /// 设置集合
        /// </summary>
        List<byte[]> _setParamsList;
        /// <summary>
        /// 获取参数 状态
        /// </summary>
        bool _readParamResult = false;
        /// <summary>
        /// Public so a caller can stop a record download between replies; the next reply then skips
        /// further requests and parses only the packets received so far.
        /// </summary>
        public bool cancelDownload = false;
        /// <summary>
        /// Set by GetRecord; when true, the shadow records are counted into the packet total, and
        /// CalculateParameters is used after the download.
        /// </summary>
        bool IsUpLoadShadow = false;
        /// <summary>
        /// 已接收的数据包数
        /// </summary>
        int _upPacketCount = 0;
        /// <summary>
        /// 单包长度
        /// </summary>
        int _packetLen = 6;
        /// <summary>
        /// 从仪器获取数据的总包数
        /// </summary>
        int _dataPacketSum = 0;
        /// <summary>
        /// 最后一包数据个数
        /// </summary>
        int _packetLenLast = 0;
        /// <summary>
        /// 参数总个数
        /// </summary>
        int _setParCount = 5;
        /// <summary>
        /// 当前参数个数
        /// </summary>
        int _setParNow = 0;

        /// <summary>
        /// Status text, overwritten at each step of a request, so it only shows the latest stage
        /// reached.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 完成标记
        /// </summary>
        public bool Flag { get; set; }
        /// <summary>
        /// 错误标记
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// save cancel flag
        /// </summary>
        public bool cancelFirmwareUpdate = false;

        /// <summary>
        /// check device write command result
        /// </summary>
        public int setParResult { get; set; }

        /// <summary>
        /// download progress
        /// </summary>
        public Dictionary<string, int> TransmissionProgress { get; set; }

        /// <summary>
        /// firmware update progress
        /// </summary>
        public Dictionary<string, int> FirmwareUpdateProgress { get; set; }

        /// <summary>
        /// bin文件
        /// </summary>
        byte[] _binFile;
        /// <summary>
        /// firmware package list to send
        /// </summary>
        List<byte[]> _firmwarePkgSendBuffList;
        /// <summary>
        /// firmware package total number
        /// </summary>
        int _firmwarePkgTotal;
        /// <summary>
        /// firmware package sent count
        /// </summary>
        int _firmwarePkgSendCount;

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public UsbCommand()
        {
            // No device is given here, so Init subscribes to nothing. A DeviceHID assigned later
            // through the public field will not deliver replies to this object's handler.
            Init();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="device"></param>
        public UsbCommand(DeviceID device)
        {
            // DeviceHID must exist before Init runs, because Init attaches Device_DataReceived to
            // its DataReceived event.
            DeviceHID = new hid(device);
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            // DeviceHID is only assigned in the DeviceID constructor; the parameterless
            // constructor has no device to listen to.
            if (DeviceHID != null) DeviceHID.DataReceived += new EventHandler<report>(Device_DataReceived);
            // A default item is needed here because Initval reads RcItem.ProtocolVersion, and
            // GetParameter calls Initval without assigning an item first.
            RcItem = new Models.USBParameters();
            CmdType = RcCommandType.GetParam;
            Flag = false;
            Error = false;
            _paramlist = new List<byte[]>();
            _datalist = new List<byte[]>();
            _setParamsList = new List<byte[]>();
            // Both dictionaries start with both keys, so readers can index CurrentNumber and
            // TotalNumber before any transfer has begun.
            TransmissionProgress = new Dictionary<string, int> { { "CurrentNumber", 0 }, { "TotalNumber", 100 } };
            FirmwareUpdateProgress = new Dictionary<string, int> { { "CurrentNumber", 0 }, { "TotalNumber", 100 } };
        }
        #endregion

        #region Private function

        /// <summary>
        /// 仪器断开连接的时候（暂不开启该功能）
        /// </summary>
        void Device_OnDisConnected()
        {
            Message = "disconnected";
            this.Error = true;
        }

        /// <summary>
        /// 仪器已通电连接的时候（暂不开启该功能）
        /// </summary>
        void Device_OnConnected()
        {
            Message = "connected";
        }

        /// <summary>
        /// HidDevice数据接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Device_DataReceived(object sender, EventArgs e)
        {
            try
            {

                // Reports are dropped while the static open flag is false, so nothing advances
                // until the device is open.
                if (!hid.deviceOpened) return;

                // A non-report argument makes this cast throw, and the outer catch turns that into
                // Error.
                report recBuf = (report)e;

                // Only full 64-byte reports count toward any request; shorter ones neither advance
                // nor fail it.
                if (recBuf.reportBuff.Length != 64)  //判断是否接收到64个字节
                {
                    return;
                }
                //告警测试模式下可完成获取参数
                if (CmdType == RcCommandType.GetParam)
                {
                    // Every reply is kept until exactly readCFGPacketNumber have arrived, and only
                    // then are they parsed together. Replies beyond that count are stored but
                    // never parsed again.
                    Message = "reading parameters...";

                    _paramlist.Add(recBuf.reportBuff);  //添加数据
                    _readParamResult = true;
                    if (_paramlist.Count == DataFactory.readCFGPacketNumber)
                    {
                        // This replaces the item that was assigned before the request.
                        RcItem = DataFactory.ParseParameter(_paramlist);

                        // An incompatible device is refused through Error, so callers waiting on
                        // either flag finish.
                        if (!RcItem.IsCompatible)
                        {
                            Flag = false;
                            Error = true;
                            return;
                        }

                        Message = "read parameter succeed";
                        Flag = true;
                    }
                }
                //下载记录
                else if (CmdType == RcCommandType.GetRecord)
                {
                    Message = "reading record...";
                    _datalist.Add(recBuf.reportBuff);  //添加数据
                    _upPacketCount = _upPacketCount + 1;
                    // Example: 20 records in packets of 6 give _dataPacketSum 4. Replies 1 to 3
                    // each request another packet, and reply 4 falls through to parsing.
                    if (_upPacketCount < _dataPacketSum && !cancelDownload)
                    {
                        // Integer percent: after reply 1 of 4, this shows 1*100/4 = 25%.
                        Message = "sending record(" + _upPacketCount + "/" + _dataPacketSum + ") (" + (_upPacketCount * 100 / _dataPacketSum) + "%) ";
                        // The public setter may have replaced the dictionary, so the key is
                        // re-added if missing rather than indexed blindly.
                        if (!TransmissionProgress.ContainsKey("CurrentNumber"))
                            this.TransmissionProgress.Add("CurrentNumber", _upPacketCount * _packetLen);
                        else
                            this.TransmissionProgress["CurrentNumber"] = _upPacketCount * _packetLen;
                        // Requests the next packet by record offset, not by packet index: after
                        // reply 3 the offset is 3*6 = 18 and the length is 6.
                        byte[] cmd = DataFactory.GetListForRecord(_upPacketCount * _packetLen, _packetLen);
                        SendCommand(cmd);
                    }
                    //数据下载完成 进行解析
                    else
                    {
                        // Full packets plus the short last one: (4-1)*6 + 2 = 20 for the 20-record
                        // example, matching TotalNumber.
                        if (!TransmissionProgress.ContainsKey("CurrentNumber"))
                            this.TransmissionProgress.Add("CurrentNumber", (_upPacketCount - 1) * _packetLen + _packetLenLast);
                        else
                            this.TransmissionProgress["CurrentNumber"] = (_upPacketCount - 1) * _packetLen + _packetLenLast;
                        // RecordsNumberActual includes the shadow records when uploadPacketNumber
                        // added them, so the table is built over the combined count.
                        dt = DataFactory.ListToDataTable(_datalist, RcItem.RecordsNumberActual, RcItem);
                        RcItem.RecordDT = dt;
                        Message = "data all received!";

                        #region 下载阴影数据后，根据需求整理数据
                        //根据下载的数据计算记录数参数
                        if (IsUpLoadShadow || (RcItem.FirmwareVersionValue < 13 && RcItem.ModelValue == 12293) || RcItem.IsConvertCOMToUSB())
                        {
                            // Shadow downloads, and the listed model, firmware or converter cases,
                            // derive the record count and times from the downloaded data.
                            RcItem.CalculateParameters();
                        }
                        else
                        {
                            // Otherwise the count and the first and last times come straight from
                            // the table, and only when records exist and the device state is 7 or
                            // above; the first row's Time must parse as a date.
                            if (RcItem.RecordsNumberActual > 0 && RcItem.DeviceStateValue >= 7)
                            {
                                RcItem.RecordCount = RcItem.RecordDT.Rows.Count;
                                RcItem.FirstRecordTimeValue = Convert.ToDateTime(RcItem.RecordDT.Rows[0]["Time"]);
                                RcItem.LastRecordTimeValue = Convert.ToDateTime(RcItem.RecordDT.Rows[RcItem.RecordDT.Rows.Count - 1]["Time"]);
                            }
                        }
                        #endregion

                        // Any failure in the elapsed-time or reasonable-time steps is swallowed,
                        // so the mark list and Flag are still produced.
                        try
                        {
                            // Elapsed time is the span from the first to the last record, rounded
                            // to whole seconds by Convert.ToInt64.
                            double totalSeconds = (RcItem.LastRecordTimeValue - RcItem.FirstRecordTimeValue).TotalSeconds;//总秒数
                            RcItem.ElapsedTimeDesc = Consts.Public.TimeToString(Convert.ToInt64(totalSeconds), false);

                            #region 部分使用COMa的Temtop产品，无法计算合理设定值时间，自算之
                            // For this model and firmware range, the reasonable-time settings are
                            // computed from the item rather than taken from the device.
                            if (RcItem.ModelValue == 0xD008 && RcItem.FirmwareVersionValue <= 13)
                            {
                                int reasonableTimeTemp = -1;//加载温度设定的合理时间
                                int reasonableTimeHumi = -1;//加载湿度设定的合理时间
                                // The -1 defaults mean "not found"; the stored values are only
                                // overwritten when the parser returns 0 or more.
                                DataFactory.ReasonableTimeValueParse(RcItem, out reasonableTimeTemp, out reasonableTimeHumi);
                                if (reasonableTimeTemp >= 0)
                                    RcItem.ReasonableTimeTempValue = reasonableTimeTemp;
                                if (reasonableTimeHumi >= 0)
                                    RcItem.ReasonableTimeHumiValue = reasonableTimeHumi;
                            }
                            #endregion
                        }
                        catch (Exception)
                        {
                        }


                        //处理时间点 以及显示数据
                        RcItem.MarkRecord.Clear();
                        // The mark list is rebuilt from MarkRecordList after the table is set,
                        // because GetMarkString reads RecordDT's first row.
                        RcItem.MarkRecord = GetMarkString(RcItem);
                        Flag = true;
                    }

                }
                //开始记录
                else if (CmdType == RcCommandType.SetParam)
                {
                    Message = "setting parameters...";
                    // SetParameter has already sent packet 0, so each reply advances the index and
                    // sends the packet it now points to. With _setParCount 5, packets 0 to 4 go
                    // out, and the fifth reply leads to the format command.
                    _setParNow = _setParNow + 1;
                    if (_setParNow < _setParCount)
                    {
                        SendCommand(_setParamsList[_setParNow]);
                    }
                    else
                    {
                        // CmdType is switched before the format command is sent, so its reply
                        // matches no branch and is ignored.
                        CmdType = RcCommandType.Format;
                        SendCommand(DataFactory.FormatCommand());
                        Message = "setting succeed";
                        Flag = true;
                    }
                }
                //下载固件升级指令的发送后仪器返回的数据
                else if (CmdType == RcCommandType.FirmwareUpdate)
                {
                    Message = "update firmware...";

                    Console.WriteLine(recBuf.reportBuff);

                    /** process reply */

                    FirmwareUpdateProgress["CurrentNumber"] = _firmwarePkgSendCount;

                    /** send next package */
                    _firmwarePkgSendCount++;

                    // The count is stored before incrementing, so progress lags one package until
                    // the last reply sets it to the total.
                    if (_firmwarePkgSendCount == _firmwarePkgTotal)
                    {
                        // all package send complete
                        FirmwareUpdateProgress["CurrentNumber"] = _firmwarePkgTotal;
                        Flag = true;
                        return;
                    }

                    // Cancelling only stops further sends; neither Flag nor Error is set, so a
                    // caller waiting on those flags must also watch the cancel field.
                    if (cancelFirmwareUpdate)
                    {
                        return;
                    }

                    // Each reply releases exactly one more package, so packages go out strictly
                    // one at a time.
                    SendCommand(_firmwarePkgSendBuffList[_firmwarePkgSendCount]);
                }
            }
            catch (Exception)//发送失败1 USB无反应 2 COM正常
            {
                // Any exception while handling a reply, including a failed send, ends the request
                // through Error.
                Error = true;
            }
        }

        /// <summary>
        /// Every outgoing packet goes through here. The write's outcome is not read; progress comes
        /// only from later replies in Device_DataReceived.
        /// </summary>
        private void SendCommand(byte[] b)
        {
            report report = new report(0, b);
            DeviceHID.Write(report, T._("读取数据"));
        }
        #endregion

        #region Public function

        /// <summary>
        /// 获取当前仪器的连接状态
        /// </summary>
        /// <returns></returns>
        public bool GetConnection()
        {
            // Results 0 and 1 both count as connected, and any other value fails. The request
            // methods instead refuse only values above 1.
            int device_result = DeviceHID.CheckDevicePresent();
            if (device_result == 0)
            {
                Message = "is connected";
                return true;
            }
            else if (device_result == 1)
            {
                Message = "connect succeed";
                return true;
            }
            else
            {
                Message = "connect faild";
                return false;
            }
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns></returns>
        public void GetParameter()
        {
            // Initval resets Flag, Error and the packet list, so each call collects a fresh set of
            // configuration replies.
            Initval();
            CmdType = RcCommandType.GetParam;
            _readParamResult = false;
            // A presence result above 1 ends the request through Error before anything is sent.
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
            }
            else
            {
                // All parameter commands are sent up front, with an 80 ms pause after each, which
                // blocks the calling thread for that time. Replies are gathered by the GetParam
                // branch.
                List<byte[]> Cmd_List = DataFactory.GetListForParameter();
                foreach (byte[] c in Cmd_List)
                {
                    SendCommand(c);
                    Thread.Sleep(80);
                }
            }
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="item"></param>
        public void GetRecord(Models.USBParameters item, bool isShadow)
        {
            // This reset runs against the previous RcItem, before the new item is assigned.
            Initval();

            CmdType = RcCommandType.GetRecord;
            IsUpLoadShadow = isShadow;

            // The caller's item is used and changed in place: the shadow flag, the record count
            // and the record table are written into it.
            RcItem = item;

            if (RcItem != null) RcItem.IsDownloadShadowData = isShadow;

            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
            }

            else if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
            }
            else
            {
                // A download starts when there are normal or shadow records; with neither, the
                // request fails with "no record".
                if (RcItem.RecordsNumberActual > 0||RcItem.ShadowNumber>0)
                {
                    // The first request always starts at record 0, with one packet's length.
                    byte[] StartCmd = DataFactory.GetListForRecord(0, _packetLen);
                    if (RcItem.RecordsNumberActual > 0||RcItem.ShadowNumber>0)
                    {
                        // The packet total must be computed before the progress dictionary below,
                        // because in shadow mode it adds ShadowNumber to RecordsNumberActual,
                        // which becomes TotalNumber.
                        uploadPacketNumber(IsUpLoadShadow);
                    }
                    this.TransmissionProgress = new Dictionary<string, int> { { "CurrentNumber", 0 }, { "TotalNumber", RcItem.RecordsNumberActual } };
                    // Only the first packet is sent here; each following one is requested by the
                    // GetRecord branch as its reply arrives.
                    SendCommand(StartCmd);
                }
                else
                {
                    Message = "no record";
                    Error = true;
                }
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="item"></param>
        public void SetParameter(Models.USBParameters item)
        {
            // Presence is checked before Initval, so a failure here leaves the previous request's
            // Flag and counters untouched.
            int device_result = DeviceHID.CheckDevicePresent();
            if (device_result != 0 && device_result != 1)
            {
                Message = "disconnect";
                Error = true;
                return;
            }

            // The item must be assigned before Initval, because Initval sizes _setParCount from
            // it.
            RcItem = item;
            Initval();
            CmdType = RcCommandType.SetParam;
            // Item1 holds the settings packets, and Item2 (read on the next call) a result code.
            _setParamsList = DataFactory.GetListForSet(RcItem).Item1;

            // B 参数错误，终止设置
            setParResult = DataFactory.GetListForSet(RcItem).Item2;

            // device had disconnected
            if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
            }
            else if (setParResult == 0 && _setParamsList != null)
            {
                // Only packet 0 is sent here, since Initval reset _setParNow. When setParResult is
                // nonzero nothing is sent and neither flag changes, so callers must check
                // setParResult.
                SendCommand(_setParamsList[_setParNow]);
            }
        }

        /// <summary>
        /// 停止仪器工作
        /// </summary>
        /// <param name="item"></param>
        public void StopDeviceWork(Models.USBParameters item)
        {
            // Flag and Error are cleared first, as every other request does, so that a refused stop
            // is reported through Error alone and not as the previous request's success.
            Flag = false;
            Error = false;
            // Stopping is only allowed in device state 7; any other state is refused through
            // Error.
            if (item.DeviceStateValue == 7)//记录中 可以停止记录
            {
                if (DeviceHID.CheckDevicePresent() > 1)
                {
                    Message = "disconnect";
                    Error = true;
                    return;
                }
                // Flag is set right after sending, without waiting for a reply, and CmdType is
                // left unchanged.
                SendCommand(DataFactory.StopCommand());
                Flag = true;  //完成标记
            }
            else
            {
                Error = true;
                Message = "disable Stop";
            }
        }

        /// <summary>
        /// 固件更新
        /// </summary>
        /// <param name="item"></param>
        public void FirmwareUpdate(Models.USBParameters item, byte[] binFile)
        {
            // Initval also clears _binFile, so the file is assigned after it.
            Initval();
            CmdType = RcCommandType.FirmwareUpdate;

            RcItem = item;
            // A null binFile makes the Length check below throw.
            _binFile = binFile;

            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
            }
            else if (DeviceHID.CheckDevicePresent() > 1)
            {
                Message = "disconnect";
                Error = true;
            }
            else if (_binFile.Length != 0)
            {
                // The whole image is split into packages once; the index advances as replies
                // arrive.
                _firmwarePkgSendBuffList = DataFactory.GetListForFirmware(binFile);

                _firmwarePkgTotal = _firmwarePkgSendBuffList.Count;

                // _firmwarePkgSendCount is 0 here after Initval, so progress starts at zero of the
                // total.
                FirmwareUpdateProgress = new Dictionary<string, int> { { "CurrentNumber", _firmwarePkgSendCount }, { "TotalNumber", _firmwarePkgTotal } };

                // Only package 0 is sent here; the FirmwareUpdate branch sends the rest, one per
                // reply.
                SendCommand(_firmwarePkgSendBuffList[_firmwarePkgSendCount]);
            }
            else
            {
                Message = "no record";
                Error = true;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initval()
        {
            // Resets every per-request counter, and restores the packet size to 6 records.
            _upPacketCount = 0;
            _packetLen = 6;
            _dataPacketSum = 0;
            _packetLenLast = 0;

            // The number of settings packets depends on RcItem's protocol (SetParameter assigns the
            // item it writes first): 5 by default, 6 for protocol 22 and above, and 7 when the
            // device name can be set, which overrides the protocol value. RcItem must not be null
            // when this runs.
            if (RcItem.ProtocolVersion >= 22) _setParCount = 6;//MDHB
            else _setParCount = 5;//COM统一协议默认
            if (RcItem.DeviceNameSetAvailable)
            {
                _setParCount = 7;
            }

            _setParNow = 0;
            Flag = false;
            Error = false;
            // Clearing the shared lists drops any replies left over from an earlier or unfinished
            // request.
            _paramlist.Clear();
            _datalist.Clear();
            if (_setParamsList != null) _setParamsList.Clear();
            _binFile = null;
            _firmwarePkgTotal = 0;
            _firmwarePkgSendCount = 0;
            if (_firmwarePkgSendBuffList != null)
            {
                _firmwarePkgSendBuffList.Clear();
            }
            // Cancel flags are cleared here so a new firmware update is not stopped by an old
            // cancel. cancelDownload is not reset here.
            cancelFirmwareUpdate = false;
        }

        void uploadPacketNumber(bool isShadow)
        {
            if (isShadow == false)
            {
                // The packet total is a ceiling division by the packet size. For example, 18
                // records give 3 full packets with 6 in the last, and 20 records give 4 packets
                // with 2 in the last.
                if (RcItem.RecordsNumberActual % _packetLen == 0)//单包6 整除
                {
                    _dataPacketSum = RcItem.RecordsNumberActual / _packetLen;
                    _packetLenLast = _packetLen;
                }
                else
                {
                    _dataPacketSum = RcItem.RecordsNumberActual / _packetLen + 1;//取整 多余数据装于最后一包
                    _packetLenLast = RcItem.RecordsNumberActual % _packetLen;
                }
            }
            else
            {
                // Shadow records are downloaded after the normal ones as one run. For example, 20
                // + 5 = 25 records give 5 packets, with 1 in the last.
                if ((RcItem.RecordsNumberActual + RcItem.ShadowNumber) % _packetLen == 0)//单包6 整除
                {
                    _dataPacketSum = (RcItem.RecordsNumberActual + RcItem.ShadowNumber) / _packetLen;
                    _packetLenLast = _packetLen;
                }
                else
                {
                    _dataPacketSum = (RcItem.RecordsNumberActual + RcItem.ShadowNumber) / _packetLen + 1;//取整 多余数据装于最后一包
                    _packetLenLast = (RcItem.RecordsNumberActual + RcItem.ShadowNumber) % _packetLen;
                }
                // The combined count is written back into the item, so later steps such as
                // building the table and setting TotalNumber see it.
                RcItem.RecordsNumberActual = RcItem.RecordsNumberActual + RcItem.ShadowNumber;
            }
        }

        /// <summary>
        /// 监听仪器是否插拔
        /// </summary>
        /// <returns></returns>
        public int MonitorInsertOrOut()
        {
            // Passes the device's plug-state result straight through.
            return DeviceHID.MonitorDevice();
        }

        /// <summary>
        /// 获取仪器数量
        /// </summary>
        /// <returns></returns>
        public int GetDeviceCount()
        {
            // Passes the device count straight through.
            return DeviceHID.GetDeviceCount();
        }

        /// <summary>
        /// 关闭仪器
        /// </summary>
        public void CloseDevice()
        {
            // After this, any request that uses DeviceHID depends on how the disposed device
            // behaves.
            DeviceHID.Dispose();
        }
        #endregion

        /// <summary>
        /// 获取时间点文本
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        List<string> GetMarkString(Models.USBParameters item)
        {
            // The available-mark count is rebuilt from zero on every call.
            item.MarkCountAvailable = 0;
            List<string> list = new List<string>();
            for (int i = 0; i < item.MarkRecordList.Count; i++)
            {
                string temp = string.Empty;
                string humi = string.Empty;
                string tempHumi = string.Empty;

                StringBuilder sbAddData = new StringBuilder();
                // Each entry reads as index, time, then readings, for example "1:<time> 25.3<unit>
                // 60.1<unit>", with the index counted from 1.
                sbAddData.Append((i + 1).ToString() + ":");

                sbAddData.Append(item.MarkRecordList[i].Time.ToString(Consts.Default.DateTimeFormat) + " ");
                #region
                // A paused mark is labelled as paused regardless of its temperature value.
                if (item.MarkRecordList[i].Pause == 1)
                {
                    temp = T._("暂停" );
                }
                else if (item.MarkRecordList[i].Temp == -1010f)
                {
                    // These fixed sentinel values are shown as translated labels instead of
                    // numbers.
                    temp = T._("USB");
                }
                else if (item.MarkRecordList[i].Temp == Consts.Default.ErrorValueSoftware)
                {
                    temp = T._("NC");
                }
                else if (item.MarkRecordList[i].Temp == -1110f)
                {
                    temp = T._("低电压");
                }
                else
                {
                    // Any other value is shown as the number followed by the first sensor's unit.
                    temp = item.MarkRecordList[i].Temp.ToString() + Consts.Public.Sensor1Unit;
                }

                // The second reading is only added when the second sensor is available; otherwise
                // humi stays empty.
                if (item.Sensor2AlarmAviable)
                {
                    if (item.MarkRecordList[i].Hum == -1010f)
                    {
                        humi = T._("USB");
                    }
                    else if (item.MarkRecordList[i].Hum == Consts.Default.ErrorValueSoftware)
                    {
                        humi = T._("NC");
                    }
                    else if (item.MarkRecordList[i].Hum == -1110f)
                    {
                        humi = T._("低电压");
                    }
                    else
                    {
                        humi = item.MarkRecordList[i].Hum.ToString() + Consts.Public.Sensor2Unit;
                    }
                }
                // With no second reading, this leaves a trailing space, which Trim removes.
                tempHumi = temp + " " + humi;
                #endregion
                sbAddData.Append(tempHumi.Trim());
                list.Add(sbAddData.ToString());
                // Marks at or after the first record's time are counted as available. RecordDT
                // must have at least one row whenever there are marks, or this indexing throws.
                if (item.MarkRecordList[i].Time >= Convert.ToDateTime(item.RecordDT.Rows[0]["Time"])) {

                    item.MarkCountAvailable += 1;
                }
                

            }
            return list;
        }


    }
}
