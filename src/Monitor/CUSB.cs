/*
 * Runs a singleton monitor for USB devices: a background loop tries each supported device command
 * until one connects, then on each pass carries out whatever operation the UI has requested.
 * Public methods such as SetParameters, Download, SetStop and UpdateFirmware only store their
 * arguments and raise a flag. The monitor thread picks up that flag on a later pass, clears it,
 * drives the device, polls the command's Flag, Error and progress tables, and reports back through
 * events. stopAllTask drops every pending request and is called after disconnects and exceptions.
 * Nothing is polled until Run starts the two background threads.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Diagnostics;

using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Devices.Usb;

namespace LanroVel.Monitor
{
    public sealed class CUSB
    {
        /// <summary>
        /// Created lazily by GetInstance.
        /// </summary>
        private static CUSB instance;	// 这个单例对象


        /// <summary>
        /// Pause in milliseconds between monitor passes, including passes where no device connects.
        /// </summary>
        public const int MONITOR_SLEEP_TIME = 10;	// 设备监控时间 {MS}
        /// <summary>
        /// Seconds setParameters waits for Flag or Error before judging the result.
        /// </summary>
        private const int TIMEOUT_READ = 10;		// 读数据超时时间 {S}
        /// <summary>
        /// Milliseconds setStop waits after a successful stop before it queues a download.
        /// </summary>
        public const int SET_PARAMETER_SLEEP_TIME = 3000;// 设置参数延迟时间

        
        /// <summary>
        /// One command per entry of USB.SupportDevice; doWork tries them in this order.
        /// </summary>
        private List<UsbCommand> cmds;      // 命令列表
        /// <summary>
        /// Non-null while a device is held by the monitor thread; dissConnect sets it back to null.
        /// </summary>
        public UsbCommand currCmd;          // 当前操作命令

        private string currDsn;             // 设备DSN
        /// <summary>
        /// Set only in connect and cleared in dissConnect; it also gates the clock in updateTime.
        /// </summary>
        private Boolean deviceConnected;    // 是否已连接

        private Boolean cancelDownload;	// 取消下载标志
        private Boolean canSetParameters;   // 可以设置参数

        private USBParameters parameters;   // 参数
        private Boolean canDownload;        // 可以下载
        
        private Boolean canSetStop;         // 可以停止设备
        
        /// <summary>
        /// Inverted sense: false means success and true means failure, the same as the commands'
        /// Error flag.
        /// </summary>
        private const Boolean SUCCESS = false;	// 成功
        private const Boolean ERROR = true;	// 失败
        
        private Boolean canFirmwareUpdate;	// 可以升级固件
        private Boolean cancelFirmwareUpdate;// 取消更新
        private byte[] binFile;             // bin文件句柄
        public static USBParameters LastSetParameters;

        /// <summary>
        /// 0 selects the parameter-setting messages in setParameters; any other value selects the
        /// quick-format messages.
        /// </summary>
        private int setParModel = 0;        // 设置参数 model
        /// <summary>
        /// Shared timeout clock for setParameters and download, both on the monitor thread.
        /// </summary>
        private Stopwatch sw = Stopwatch.StartNew();
        private static readonly object _object = new object();  // 用于算法处理内存锁
        /// <summary>
        /// Device count from the last testIsConnectionChanged; 0 means no count has been recorded
        /// yet.
        /// </summary>
        private int preDeviceCount = 0;     // 上一次设备数目
        /// <summary>
        /// Seeded from the device record on connect and advanced once a second by updateTime.
        /// </summary>
        public static DateTime DeviceTime = DateTime.Now;   // 设备当前时间
        /// <summary>
        /// When true, a firmware-update error is reported with the parameter-setting failure
        /// message.
        /// </summary>
        public static bool HoldOn = false;    // 是否是延时启动开始采集，处理延时启动的提示框屏蔽
        /// <summary>
        /// Only the two progress events are null-checked before they are raised; the others are
        /// called directly, so handlers are expected to be attached.
        /// </summary>
        public event Action<string> EDeviceDisconnected;    // 当设备断开时
        public event Action<USBParameters,string> EParametersLoaded;        // 参数下载成功
        public event Action<int, int, string> EDownloadProgress;            // 数据下载进度
        public event Action<USBParameters> EDownloadComplete;               // 数据完成
        public event Action<int, int, string> EFirmwareUpdateProgress;      // 固件升级进度
        public event Action<USBParameters> EFirmwareUpdateComplete;         // 升级完成
        public event Action<bool, string> ENotify;                          // 信息通知


        private CUSB()
        {
            initCmds();     // 初始化命令
        }

        /// <summary>
        /// Also resets the connection state, so a fresh instance starts with no device held.
        /// </summary>
        private void initCmds()
        {
            currCmd = null;
            deviceConnected = false;
            cmds = new List<UsbCommand>();
            foreach (DeviceID id in USB.SupportDevice)
            {
                UsbCommand cmd = new UsbCommand(id);
                cmds.Add(cmd);
            }
        }

        /// <summary>
        /// Returns the same instance on every call after the first.
        /// </summary>
        public static CUSB GetInstance()
        {
            if (instance == null)
            {
                instance = new CUSB();
            }
            return instance;
        }

        /// <summary>
        /// 启动
        /// </summary>
        public void Run()
        {        
            // 设备监控线程
            Thread deviceWork = new Thread(doWork);
            // Background threads, so neither loop keeps the process alive.
            deviceWork.IsBackground = true;
            deviceWork.Start();


            // 时间更新线程
            Thread updatetime = new Thread(updateTime);
            updatetime.IsBackground = true;
            updatetime.Start();
        }

        /// <summary>
        /// 后台工作
        /// </summary>
        private void doWork()
        {
            // The loop never exits; an exception only clears pending requests, and the next pass
            // continues.
            while (true)
            {
                try
                {
                    // With no device held, pending requests are dropped and each command is tried;
                    // connect sets currCmd on the first one that succeeds.
                    if (currCmd == null)
                    {
                        stopAllTask();
                        // 获取设备，判断
                        foreach (UsbCommand cmd in cmds)
                        {
                            connect(cmd);
                            if (currCmd != null)
                            {
                                break;
                            }
                        }

                        if (currCmd == null)
                        {
                            Thread.Sleep(MONITOR_SLEEP_TIME);
                            continue;
                        }
                    }

                    Boolean isDeviceChanged = testIsConnectionChanged();
                    if (isDeviceChanged)
                    {
                        // Drops any request queued before the change, so it never runs against a
                        // different device.
                        stopAllTask();
                        continue;
                    }

                    // 设置参数放到最前面
                    setParameters();
                    // 下载
                    download(currCmd);
                    // Each step returns at once unless its flag is set. After setParameters
                    // disconnects, stopAllTask has cleared the other flags, so they never touch
                    // the null currCmd. A download that setStop queues runs on the next pass.
                    setStop();
                    // 固件升级
                    firmwareUpdate(currCmd);

                    Thread.Sleep(MONITOR_SLEEP_TIME);
                }
                catch (Exception)
                {
                    // currCmd is kept here, so the next pass re-tests that connection instead of
                    // searching again.
                    stopAllTask();
                }
            }

        }

        /// <summary>
        /// 更新设备当前时间
        /// </summary>
        private void updateTime()
        {
            while (true)
            {
                try
                {
                    if (deviceConnected)
                    {
                        // Keeps an estimated device clock between reads: a device that reported
                        // 10:00:00 shows 10:01:30 after 90 ticks, until the next connect reseeds
                        // it.
                        DeviceTime = DeviceTime.AddSeconds(1);
                    }
                    Thread.Sleep(1000);
                }
                catch (Exception)
                {
                    
                }
            }
        }

        /// <summary>
        /// 断开设备
        /// </summary>
        private void dissConnect()
        {
            // stopAllTask runs before the UI is told, so no queued job starts during the close. On
            // any exception currCmd is still cleared, so doWork starts searching again.
            try
            {
                // 停止所有任务
                stopAllTask();

                // 更新状态
                deviceConnected = false;
                // 通知UI线程需要断开设备
                EDeviceDisconnected(currDsn);

                // 断开设备
                currCmd.Error = true;
                currCmd.CloseDevice();
                // 断开设备
                currCmd = null;
            }
            catch (Exception)
            {
                currCmd = null;
            }
        }

        /// <summary>
        /// 监控设备连接是否有变化
        /// </summary>
        /// <returns>发生变化为true，否则为false</returns>
        private Boolean testIsConnectionChanged()
        {
            // -1 means the device is gone; a change in count is treated as a change of device.
            int isExit = currCmd.MonitorInsertOrOut();
            int count = currCmd.GetDeviceCount();
            // The first time a device count is seen, preDeviceCount is 0, so the count is only
            // recorded and no disconnect is raised unless the device is already gone. Either way
            // the method returns true, so doWork restarts its pass.
            if (currCmd != null && (isExit == -1 || preDeviceCount != count))
            {
                    // Example: preDeviceCount 1 and count 2 disconnect and store 2; with
                    // preDeviceCount 0 and no -1, only the count is stored.
                    if (preDeviceCount != 0 || isExit == -1)
                    {
                        dissConnect();        // 设备断开
                    }
                    preDeviceCount = count;
                return true;              // 出现错误
            }
            return false;
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="cmd">指定设备命令</param>
        private void connect(UsbCommand cmd)
        {
            try
            {
                // Parameters are read only while no device is held. The command becomes current
                // only if that read set Flag without Error.
                Boolean connectionOk = cmd.GetConnection();  // 获得USB连接，并获得USB类型
                if (connectionOk)
                {
                    if (!this.deviceConnected)
                    {
                        cmd.GetParameter();// 获得设备参数
                    }
                    if (cmd.Flag && !cmd.Error && !deviceConnected)
                    {
                        this.currCmd = cmd;
                        // DeviceTime is taken from the device's own record, which restarts the
                        // ticking clock.
                        DeviceTime = cmd.RcItem.DeviceTime;
                        this.deviceConnected = true;
                        currDsn = getDsn(cmd.RcItem);
                        EParametersLoaded(cmd.RcItem, currDsn);
                    }
                  
                }
            }
            catch (Exception)
            {
            }
        }

        private string getDsn(USBParameters p)
        {
            try
            {
                // Gives "USB:" plus the serial number, or just "USB" if reading the serial throws.
                return "USB:" + p.SerialNum;
            }
            catch
            {
                return "USB";
            }
        }

        // ********************************** Usb设备操作 ***********************************//

        /// <summary>
        /// 设置参数
        /// </summary>
        private void setParameters()
        {
            try
            {
                if (!canSetParameters)
                {
                    return;
                }

                // Cleared before sending, so a failed attempt is not retried on the next pass.
                canSetParameters = false;
                currCmd.SetParameter(parameters);
                sw.Restart();
                // Polls every 10 ms for up to 10 seconds and keeps testing the connection, so a
                // removal during the wait is still noticed.
                while (sw.Elapsed < TimeSpan.FromSeconds(TIMEOUT_READ))
                {
                    if (currCmd.Error || currCmd.Flag)
                    {
                        break;
                    }
                    testIsConnectionChanged();
                    Thread.Sleep(10);
                }
                // A timeout with neither Flag nor Error set counts as failure.
                if (currCmd.Error || !currCmd.Flag)
                {
                    // Result 2 adds a start-time message before the general failure message.
                    if (currCmd.setParResult == 2)
                    {
                        ENotify(true, T._("启动时间错误，请进入配置页面修改定时启动时间"));
                    }
                    if (setParModel == 0)
                        ENotify(true, T._("参数设置失败"));
                    else 
                        ENotify(true, T._("快速格式化失败"));
                    return;
                }

                // On success the device is disconnected so it restarts; a later pass reconnects it
                // and reloads its parameters.
                if(currCmd.Flag)
                {
                    if (this.setParModel == 0)
                        ENotify(false, T._("参数设置成功"));
                    else ENotify(false, T._("快速格式化成功"));
                    // 断开USB，重启
                    dissConnect();
                }
            }
            catch (Exception)
            {
                stopAllTask();
            }
        }

        /// <summary>
        /// 设备下载
        /// </summary>
        /// <param name="cmd">指定设备命令</param>
        private void download(UsbCommand cmd)
        {
            try
            {                
                // Reset on every pass, even when idle, so a cancel pressed with nothing running
                // does not abort the next download.
                cancelDownload = false; //加此代码是应为程序员在写算法的过程中，可以主动判断下载是否已经被取消
                if (!canDownload)
                {
                    return;
                }

                canDownload = false;
                currCmd.TransmissionProgress["CurrentNumber"] = 0;
                currCmd.TransmissionProgress["TotalNumber"] = 0;


                // Refreshes the record and waits up to 3 seconds for a reply; GetRecord runs
                // whatever the outcome.
                currCmd.GetParameter();
                sw.Restart();
                while (sw.Elapsed < TimeSpan.FromSeconds(3))
                {
                    if (currCmd.Error || currCmd.Flag)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                currCmd.cancelDownload = false;
                // Starts the transfer; the loop below then polls the progress counters every 200
                // ms.
                currCmd.GetRecord(currCmd.RcItem, Public.IsDownloadShadowData);    // 获得记录
                

                int currentNumber = 0;
                int totalNumber = 0;

                while (true)
                {
                    // A removed device is marked with Error, so the error check further down ends
                    // the loop.
                    if (cmd.MonitorInsertOrOut() == -1)
                    {
                        currCmd.Error = true;
                        currCmd.CloseDevice();
                    }
                    currentNumber = Convert.ToInt32(currCmd.TransmissionProgress["CurrentNumber"]);
                    totalNumber = Convert.ToInt32(currCmd.TransmissionProgress["TotalNumber"]);

                    if (EDownloadProgress != null)
                        EDownloadProgress(currentNumber, totalNumber, currCmd.Message);

                    // Checked in this order: completion, then user cancel, then error.
                    if (currCmd.Flag)
                    {
                        cancelDownload = false;
                        break;
                    }
                    // 检查是否点击了取消按钮
                    if (cancelDownload)
                    {
                        // Forwards the cancel to the command so that its transfer stops.
                        currCmd.cancelDownload = true;
                        cancelDownload = false;
                        break;
					}

					// 读取错误
					if (currCmd.Error)
					{
						// A "no record" error ends the loop without a failure notice.
						if (currCmd.Message != "no record")
                            ENotify(true, T._("读取数据失败"));
						break;
					}

                    Thread.Sleep(200);
                }

                // 下载完成
                Thread.Sleep(500);
                // Raised after success, cancel and error alike; the handler must inspect the
                // record itself.
                EDownloadComplete(currCmd.RcItem);
            }
            catch (Exception)
            {
                stopAllTask();
            }
        }

        /// <summary>
        /// The local currCmd hides the field, so only the passed command is marked with Error when
        /// no connection is obtained.
        /// </summary>
        private void MonitorUsbDevice(Object cmd)
        {
            UsbCommand currCmd = cmd as UsbCommand;
            if (!currCmd.GetConnection())
            {
                currCmd.Error = true;
            }            
        }

        private void setStop()
        {
            try
            {
                if (!canSetStop)
                {
                    return;
                }
                // Polls Flag and Error with no pause until one of them is set.
                currCmd.StopDeviceWork(parameters);
                canSetStop = false;
                while (true)
                {
                    if (currCmd.Flag)
                    {
                        Thread.Sleep(SET_PARAMETER_SLEEP_TIME);
                        ENotify(false, T._("设备停止成功"));
                        // After a successful stop, a download with the same parameters is queued
                        // for the next pass.
                        Download(parameters);
                        break;
                    }
                    if (currCmd.Error)
                    {
                        ENotify(true, T._("设备停止失败"));
                        break;
                    }
                }
            }
            catch (Exception)
            {
                stopAllTask();
            }
        }

        private void firmwareUpdate(UsbCommand cmd)
        {
            try
            {
                // Reset on every pass for the same reason as cancelDownload.
                cancelFirmwareUpdate = false;   // 加此代码是应为程序员在写算法的过程中，可以主动判断下载是否已经被取消
                if (!canFirmwareUpdate)
                {
                    return;
                }

                canFirmwareUpdate = false;
                // Uses the image stored by UpdateFirmware.
                currCmd.FirmwareUpdate(currCmd.RcItem, binFile);

                int currentNumber = 0;
                int totalNumber = 0;

                while (true)
                {
                    if (cmd.MonitorInsertOrOut() == -1)
                    {
                        currCmd.Error = true;
                        currCmd.CloseDevice();
                    }
                    currentNumber = Convert.ToInt32(currCmd.FirmwareUpdateProgress["CurrentNumber"]);
                    totalNumber = Convert.ToInt32(currCmd.FirmwareUpdateProgress["TotalNumber"]);

                    if (EFirmwareUpdateProgress != null)
                        EFirmwareUpdateProgress(currentNumber, totalNumber, currCmd.Message);

                    if (currCmd.Flag)
                    {
                        cancelFirmwareUpdate = false;
                        break;
                    }
                    // 检查是否点击了取消按钮
                    if (cancelFirmwareUpdate)
                    {
                        currCmd.cancelFirmwareUpdate = true;
                        cancelFirmwareUpdate = false;
                        break;
                    }

					// 读取错误
					if (currCmd.Error)
					{
                        // The "update firmware fail" message is not reported; other errors are,
                        // worded by HoldOn.
                        if (currCmd.Message != "update firmware fail")
                        {
                            if (HoldOn)
                            {
                                // 参数设置失败
                                ENotify(true, T._("参数设置失败"));
                            }
                            else
                            {
                                ENotify(true, T._("固件升级失败"));
                            }
                        }						
						break;
					}

                    Thread.Sleep(200);
                }

                // 升级完成
                Thread.Sleep(500);
                // Raised after success, cancel and error alike.
                EFirmwareUpdateComplete(currCmd.RcItem);
            }
            catch (Exception)
            {
                stopAllTask();
            }
        }

        /// <summary>
        /// Usb设备下载
        /// </summary>
        /// <param name="p">参数</param>
        public void Download(USBParameters p)
        {
            // Only queues the request; the monitor thread reads these fields on its next pass.
            parameters = p;
            canDownload = true;
        }

        public void DownloadCancel()
        {
            cancelDownload = true;
        }

        public void SetParameters(USBParameters p, int model)
        {
            // Overwrites any parameters stored by an earlier request that has not yet run.
            parameters = p;
            canSetParameters = true;
            setParModel = model;
        }



        public void SetStop(USBParameters p)
        {
            parameters = p;
            canSetStop = true;
        }

        public void UpdateFirmware(USBParameters p, byte[] buff)
        {
            parameters = p;
            binFile = buff;
            // The image is kept until the next call; the flag triggers one attempt.
            canFirmwareUpdate = true;
        }


        public void CancelUpdateFirmware()
        {
            cancelFirmwareUpdate = true;
        }

        /// <summary>
        /// Setting both cancel flags also stops a transfer loop that is running, on its next poll.
        /// </summary>
        public void stopAllTask()
        {
            // 停止所有任务
            canDownload = false;            // 下载
            canFirmwareUpdate = false;      // 升级
            canSetParameters = false;       // 设置参数
            canSetStop = false;             // 停止设备
            cancelDownload = true;          // 取消下载
            cancelFirmwareUpdate = true;    // 取消升级
        }

    }
}
