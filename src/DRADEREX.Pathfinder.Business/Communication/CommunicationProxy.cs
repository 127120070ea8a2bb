/*
 * The program's side of the machine controller. It opens the controller through MelneDex's
 * FoldingMachinePhysicalDevice on the transport the configured black box uses (Foldbus over
 * Ethernet/UDP, or over RS-485), and one background thread owns that device: it sends the requests
 * the ICommunicationProxy members queue, and a status request every StatusRequestInterval. Replies
 * are decoded (layouts in FoldbusFunctionCode) and raised as the interface's events on that thread.
 * An exchange that gets no fitting reply within ReplyTimeout is abandoned through the device's
 * StopCommunicating flag, and leaves IsCommEnabled false until the controller answers again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Resources;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects;
using MelneDex;
using MelneDex.CommHelperTypes;
using MelneDex.Comm_IO;
using MelneDex.Message;

namespace DRADEREX.Pathfinder.Business.Communication
{
    public class CommunicationProxy : ICommunicationProxy, IDisposable
    {
        #region Variables

        /// <summary>
        /// Milliseconds an exchange waits for its reply: the I/O layer's ten resends, after which it
        /// reports the controller offline.
        /// </summary>
        private const int ReplyTimeout = 500;

        private const int StatusLength = 41;
        private const int NoAxis = -1;

        private readonly FoldingMachinePhysicalDevice device;
        private readonly Queue<KeyValuePair<FoldbusFunctionCode, ThreadStart>> requests = new Queue<KeyValuePair<FoldbusFunctionCode, ThreadStart>>();
        private readonly AutoResetEvent wake = new AutoResetEvent(false);
        private readonly object deadlineLock = new object();
        private readonly Thread pollThread;

        private volatile bool isCommEnabled;
        private volatile bool machineIsReferenced;
        private volatile bool isCapturing;
        private volatile bool isDisposed;
        private bool awaitingReply;
        private int referencingAxis = NoAxis;
        private volatile byte[] lastStatus;

        #endregion

        #region Events

        public event EmptyDelegate NumericDisplayFormatChanged;
        public event ExpandedIODelegate ExpandedIODataFound;
        public event UInt32UInt32Delegate IOStatusAvailable;
        public event StringListDelegate InputFunctionsFound;
        public event StringListDelegate OutputFunctionsFound;
        public event SystemInfoDataDelegate SystemInfoAvailable;
        public event SERCOSDataDelegate SERCOSDataFound;
        public event ReferenceStatusDelegate ReferenceStatusAvailable;
        public event Int32Delegate EncoderAnalogDataCapture;
        public event BoolDelegate ReferenceAxisEncoderComplete;

        #endregion

        #region Constructors

        /// <summary>
        /// Opens the controller the current parameters name, and passes on changes of the numeric
        /// display format.
        /// </summary>
        public CommunicationProxy()
            : this(CreateCommDevice(CollectionManager.Instance.Parameters))
        {
            CollectionManager.Instance.ParameterChanged += OnParameterChanged;
        }

        /// <summary>
        /// Talks to the controller through the given I/O device, each request and response going to
        /// the communication log, and starts polling it.
        /// </summary>
        internal CommunicationProxy(iComm_IO commDevice)
        {
            this.device = new FoldingMachinePhysicalDevice(commDevice);
            this.device.SetCommLogRequestBinaryCallback(LoggingManager.Instance.LogCommRequest);
            this.device.SetCommLogResponseBinaryCallback(LoggingManager.Instance.LogCommResponse);
            this.pollThread = new Thread(Poll);
            this.pollThread.IsBackground = true;
            this.pollThread.Name = "CommunicationProxy";
            this.pollThread.Start();
        }

        /// <summary>
        /// Ethernet black boxes are reached over UDP at the configured address and port, the others
        /// over the RS-485 converter's COM port.
        /// </summary>
        private static iComm_IO CreateCommDevice(ParameterCollectionBase parameters)
        {
            if (parameters.ConnectUsingEthernet)
            {
                return new FoldbusEthernet_IO(parameters.ControllerIPAddress, parameters.TCPPortNumber);
            }
            return new Foldbus485_IO(new RS485_spec("COM" + parameters.ConverterPortNumber, parameters.ConverterBaudRate,
                parameters.ConverterDataBits, parameters.ConverterStopBits, parameters.ConverterParity));
        }

        #endregion

        #region Status

        public bool IsCommEnabled
        {
            get { return this.isCommEnabled; }
        }

        public bool MachineIsReferenced
        {
            get { return this.machineIsReferenced; }
        }

        /// <summary>
        /// The backgauge, bending beam, clamping beam and radius positions of the last status reply.
        /// </summary>
        public float[] AxisPositions
        {
            get
            {
                byte[] status = this.lastStatus;
                float[] positions = new float[4];
                for (int axis = 0; status != null && axis < positions.Length; axis++)
                {
                    positions[axis] = BitConverter.ToSingle(status, 11 + 4 * axis);
                }
                return positions;
            }
        }

        /// <summary>
        /// The clamping pressure of the last status reply.
        /// </summary>
        public int Pressure
        {
            get { byte[] status = this.lastStatus; return status == null ? 0 : BitConverter.ToInt32(status, 27); }
        }

        /// <summary>
        /// Steps the controller has completed since it was powered up.
        /// </summary>
        public int CompletedSteps
        {
            get { byte[] status = this.lastStatus; return status == null ? 0 : BitConverter.ToInt32(status, 36); }
        }

        /// <summary>
        /// The controller is in Halt with no axis moving and no step running.
        /// </summary>
        public bool IsIdle
        {
            get { byte[] status = this.lastStatus; return status == null || (status[0] == (byte)ControllerRunState.Halt && status[40] == 0); }
        }

        /// <summary>
        /// The power mode (0x01) and stamping mode (0x02) flags of the last status reply.
        /// </summary>
        public bool IsPowerModeActive
        {
            get { byte[] status = this.lastStatus; return status != null && (status[1] & 0x01) != 0; }
        }

        public bool IsStampingModeActive
        {
            get { byte[] status = this.lastStatus; return status != null && (status[1] & 0x02) != 0; }
        }

        #endregion

        #region ICommunicationProxy requests

        public void GetExpandedIOData()
        {
            Enqueue(FoldbusFunctionCode.ExpandedIO, delegate
            {
                byte[] data = Exchange(FoldbusFunctionCode.ExpandedIO, null, 40);
                if (data != null && ExpandedIODataFound != null)
                {
                    ExpandedIODataFound(BitConverter.ToUInt32(data, 0), BitConverter.ToUInt32(data, 4), BitConverter.ToUInt32(data, 8),
                        BitConverter.ToUInt32(data, 12), BitConverter.ToUInt32(data, 16), BitConverter.ToUInt32(data, 20), BitConverter.ToUInt32(data, 24),
                        BitConverter.ToUInt32(data, 28), BitConverter.ToUInt32(data, 32), BitConverter.ToInt32(data, 36));
                }
            });
        }

        public void GetInputFunctions()
        {
            Enqueue(FoldbusFunctionCode.InputFunctions, delegate
            {
                byte[] data = Exchange(FoldbusFunctionCode.InputFunctions, null, 24);
                if (data != null && InputFunctionsFound != null)
                {
                    List<string> names = new List<string>();
                    foreach (byte function in data)
                    {
                        names.Add(((InputFunctions)function).ToString());
                    }
                    InputFunctionsFound(names);
                }
            });
        }

        public void GetOutputFunctions()
        {
            Enqueue(FoldbusFunctionCode.OutputFunctions, delegate
            {
                byte[] data = Exchange(FoldbusFunctionCode.OutputFunctions, null, 24);
                if (data != null && OutputFunctionsFound != null)
                {
                    List<string> names = new List<string>();
                    foreach (byte function in data)
                    {
                        names.Add(((OutputFunctions)function).ToString());
                    }
                    OutputFunctionsFound(names);
                }
            });
        }

        public void GetSystemInfo()
        {
            Enqueue(FoldbusFunctionCode.SystemInfo, delegate
            {
                byte[] part0 = Exchange(FoldbusFunctionCode.SystemInfo, new byte[] { 0 }, 15);
                byte[] part1 = part0 == null ? null : Exchange(FoldbusFunctionCode.SystemInfo, new byte[] { 1 }, 16);
                if (part1 == null)
                {
                    return;
                }

                SystemInfoData info = new SystemInfoData();
                info.ModelType = BitConverter.ToInt32(part0, 0);
                info.ConfigOptions = BitConverter.ToUInt32(part0, 4);
                info.DIPSwitchConfig = BitConverter.ToUInt32(part0, 8);
                info.FusePowerStatus = BitConverter.ToUInt16(part0, 12);
                info.IsSinking = part0[14] != 0;
                int offset = 15;
                info.AppSoftwareVersion = ReadString(part0, ref offset);
                info.AppFileName = ReadString(part0, ref offset);
                info.AppCreationDate = ReadString(part0, ref offset);
                info.AppCreationTime = ReadString(part0, ref offset);
                info.OSVersion = ReadString(part0, ref offset);
                info.KeyboardVersion = ReadString(part0, ref offset);
                info.BootVersion = ReadString(part0, ref offset);
                info.BootCreationDate = ReadString(part0, ref offset);
                info.BootCreationTime = ReadString(part0, ref offset);

                info.TotalMemory = BitConverter.ToSingle(part1, 0);
                info.SystemMemory = BitConverter.ToSingle(part1, 4);
                info.TotalMemoryInUse = BitConverter.ToSingle(part1, 8);
                info.SystemMemoryInUse = BitConverter.ToSingle(part1, 12);
                offset = 16;
                info.ControllerSerialNumber = ReadString(part1, ref offset);
                info.CircuitBoard1Name = ReadString(part1, ref offset);
                info.CircuitBoard1SerialNumber = ReadString(part1, ref offset);
                info.CircuitBoard2Name = ReadString(part1, ref offset);
                info.CircuitBoard2SerialNumber = ReadString(part1, ref offset);
                info.CPUID = ReadString(part1, ref offset);

                if (SystemInfoAvailable != null)
                {
                    SystemInfoAvailable(info);
                }
            });
        }

        public void ChangeSERCOSPhase(int newPhase)
        {
            Enqueue(delegate { Exchange(FoldbusFunctionCode.SERCOSChangePhase, new byte[] { (byte)newPhase }, 0); });
        }

        public void SetSERCOSReferencePosition(float newPosition)
        {
            Enqueue(delegate { Exchange(FoldbusFunctionCode.SERCOSSetReferencePosition, BitConverter.GetBytes(newPosition), 0); });
        }

        public void GetSERCOSData()
        {
            Enqueue(FoldbusFunctionCode.SERCOSData, delegate
            {
                byte[] data = Exchange(FoldbusFunctionCode.SERCOSData, null, 4);
                if (data != null && SERCOSDataFound != null)
                {
                    SERCOSDataFound(data[0], "0x" + BitConverter.ToUInt16(data, 1).ToString("X4"), ((SERCOS_GeneralErrorCodeType)data[3]).ToString());
                }
            });
        }

        /// <summary>
        /// Starts the axis' reference run; the status poll raises ReferenceAxisEncoderComplete when the
        /// controller is back in Halt, with whether the axis got referenced.
        /// </summary>
        public void ReferenceAxisEncoder(MachineAxisType axisType)
        {
            ControllerRunState runState;
            switch (axisType)
            {
                case MachineAxisType.Backgauge:
                    runState = ControllerRunState.AutoRefBackGauge;
                    break;
                case MachineAxisType.BendingBeam:
                    runState = ControllerRunState.RefBendingBeamEncoder;
                    break;
                case MachineAxisType.RadiusAdjustment:
                    runState = ControllerRunState.RefRadiusAdjustmentEncoder;
                    break;
                default:
                    runState = ControllerRunState.RefClampingBeamEncoder;
                    break;
            }

            Enqueue(delegate
            {
                if (Exchange(FoldbusFunctionCode.RunState, new byte[] { (byte)runState }, 0) != null)
                {
                    this.referencingAxis = (int)ToJogAxis(axisType);
                }
                else if (ReferenceAxisEncoderComplete != null)
                {
                    ReferenceAxisEncoderComplete(false);
                }
            });
        }

        /// <summary>
        /// Puts the controller in calibrate mode for the axis; each status reply then carries the
        /// axis' reading, raised as EncoderAnalogDataCapture until the capture is stopped.
        /// </summary>
        public void StartCalibrationEncoderAnalogCapture(MachineAxisType axisType)
        {
            Enqueue(delegate
            {
                byte[] command = { (byte)CurrentModeCommands.CalibrateModeActive, (byte)ToJogAxis(axisType) };
                this.isCapturing = Exchange(FoldbusFunctionCode.Mode, command, 0) != null;
            });
        }

        public void StopCalibrationEncoderAnalogCapture()
        {
            this.isCapturing = false;
            Enqueue(delegate { Exchange(FoldbusFunctionCode.Mode, new byte[] { (byte)CurrentModeCommands.CalibrateModeNonActive }, 0); });
        }

        /// <summary>
        /// Sends the pedal options of the machine profile.
        /// </summary>
        public void UpdateOperationFunctions()
        {
            Enqueue(FoldbusFunctionCode.OperationFunctions, delegate
            {
                MachineProfile profile = MachineProfile.Instance;
                int functions = (profile.OperationRequireSustainedPedalToBend ? 0x01 : 0)
                    | (profile.OperationRequirePedalToFinishHemClose ? 0x02 : 0)
                    | (profile.OperationRequirePedalToStampRadius ? 0x04 : 0)
                    | (profile.OperationAllowPedalJogBendingBeam ? 0x08 : 0)
                    | (profile.OperationAllowPedalJogClampingBeamDown ? 0x10 : 0);
                Exchange(FoldbusFunctionCode.OperationFunctions, new byte[] { (byte)functions }, 0);
            });
        }

        /// <summary>
        /// Changes the controller's run state: Halt stops every move, the reference states reference an axis.
        /// </summary>
        public void ChangeRunState(ControllerRunState runState)
        {
            Enqueue(delegate { Exchange(FoldbusFunctionCode.RunState, new byte[] { (byte)runState }, 0); });
        }

        /// <summary>
        /// Turns a mode (power, stamping, reference, fast jog) on or off.
        /// </summary>
        public void ChangeMode(CurrentModeCommands command)
        {
            Enqueue(delegate { Exchange(FoldbusFunctionCode.Mode, new byte[] { (byte)command }, 0); });
        }

        /// <summary>
        /// Moves the axis in the direction until Halt or the limit.
        /// </summary>
        public void Jog(JogAxis axis, JogDirection direction, float limit)
        {
            byte[] data = new byte[6];
            data[0] = (byte)axis;
            data[1] = (byte)direction;
            BitConverter.GetBytes(limit).CopyTo(data, 2);
            Enqueue(delegate { Exchange(FoldbusFunctionCode.Jog, data, 0); });
        }

        /// <summary>
        /// Loads one step: the controller sets the backgauge, radius and clamp opening, and bends
        /// (or shears, with the shear's forward timer percentage) when the operator steps on the
        /// pedal; CompletedSteps advances when the bend is done.
        /// </summary>
        public void RunStep(float backgauge, float bendingAngle, float clampOpenPosition, float radius, int forwardTimerPercentage)
        {
            byte[] data = new byte[20];
            BitConverter.GetBytes(backgauge).CopyTo(data, 0);
            BitConverter.GetBytes(bendingAngle).CopyTo(data, 4);
            BitConverter.GetBytes(clampOpenPosition).CopyTo(data, 8);
            BitConverter.GetBytes(radius).CopyTo(data, 12);
            BitConverter.GetBytes(forwardTimerPercentage).CopyTo(data, 16);
            Enqueue(delegate { Exchange(FoldbusFunctionCode.Step, data, 0); });
        }

        /// <summary>
        /// Sends the controller every parameter it takes, with its value, as the parameter
        /// collection lists them for the black box in use.
        /// </summary>
        public void SendParameters()
        {
            foreach (KeyValuePair<int, string> parameter in CollectionManager.Instance.Parameters.SendParametersToBlackBox())
            {
                SendParameter(parameter.Key, parameter.Value);
            }
        }

        #endregion

        #region Poll thread

        /// <summary>
        /// Stops the poll thread and closes the controller's device.
        /// </summary>
        public void Dispose()
        {
            this.isDisposed = true;
            this.wake.Set();
            this.pollThread.Join();
        }

        private void Enqueue(ThreadStart request)
        {
            Enqueue(0, request);
        }

        /// <summary>
        /// Queues a request for the poll thread; a read (given by its function code) that is already
        /// waiting is not queued twice, so a silent controller does not pile up periodic reads.
        /// </summary>
        private void Enqueue(FoldbusFunctionCode readCode, ThreadStart request)
        {
            lock (this.requests)
            {
                if (readCode != 0)
                {
                    foreach (KeyValuePair<FoldbusFunctionCode, ThreadStart> waiting in this.requests)
                    {
                        if (waiting.Key == readCode)
                        {
                            return;
                        }
                    }
                }
                this.requests.Enqueue(new KeyValuePair<FoldbusFunctionCode, ThreadStart>(readCode, request));
            }
            this.wake.Set();
        }

        private void Poll()
        {
            DateTime nextStatus = DateTime.Now;
            while (!this.isDisposed)
            {
                if (!this.device.IsCommOpen())
                {
                    try
                    {
                        this.device.OpenCommDevice();
                    }
                    catch (Exception)
                    {
                        // the port is taken or missing: try again at the next status time
                        this.isCommEnabled = false;
                        this.wake.WaitOne((int)StatusRequestInterval.STATUS_REQUEST_INTERVAL);
                        continue;
                    }
                }

                ThreadStart request = null;
                lock (this.requests)
                {
                    if (this.requests.Count > 0)
                    {
                        request = this.requests.Dequeue().Value;
                    }
                }

                try
                {
                    if (request != null)
                    {
                        request();
                    }
                    else if (DateTime.Now >= nextStatus)
                    {
                        nextStatus = DateTime.Now.AddMilliseconds((int)StatusRequestInterval.STATUS_REQUEST_INTERVAL);
                        RequestStatus();
                    }
                    else
                    {
                        this.wake.WaitOne(Math.Max(0, (int)(nextStatus - DateTime.Now).TotalMilliseconds));
                    }
                }
                catch (CommException)
                {
                    // a reply too short for what it announces
                    this.isCommEnabled = false;
                }
            }
            this.device.CloseCommDevice();
        }

        private void RequestStatus()
        {
            byte[] status = Exchange(FoldbusFunctionCode.Status, null, StatusLength);
            if (status == null)
            {
                return;
            }

            this.lastStatus = status;
            ControllerRunState runState = (ControllerRunState)status[0];
            byte reference = status[2];
            this.machineIsReferenced = (reference & 0x02) != 0;

            if (IOStatusAvailable != null)
            {
                IOStatusAvailable(BitConverter.ToUInt32(status, 3), BitConverter.ToUInt32(status, 7));
            }
            if (ReferenceStatusAvailable != null)
            {
                ReferenceStatusAvailable((reference & 0x01) != 0, (reference & 0x02) != 0, (reference & 0x04) != 0, (reference & 0x08) != 0,
                    (reference & 0x10) != 0, (reference & 0x20) != 0, (reference & 0x40) != 0);
            }
            if (this.isCapturing && EncoderAnalogDataCapture != null)
            {
                EncoderAnalogDataCapture(BitConverter.ToInt32(status, 31));
            }
            if (this.referencingAxis != NoAxis && runState == ControllerRunState.Halt)
            {
                bool isReferenced = (status[35] & (1 << this.referencingAxis)) != 0;
                this.referencingAxis = NoAxis;
                if (ReferenceAxisEncoderComplete != null)
                {
                    ReferenceAxisEncoderComplete(isReferenced);
                }
            }
        }

        /// <summary>
        /// Sends one request and returns the reply's data, or null when no reply, a refusal, or a
        /// reply of another function or shorter than replyLength came back within ReplyTimeout.
        /// IsCommEnabled tells whether the controller answered.
        /// </summary>
        private byte[] Exchange(FoldbusFunctionCode code, byte[] data, int replyLength)
        {
            DRADEREX_Msg request = this.device.CreateNewEmptyMessage();
            request.Initialize((ushort)code, data ?? new byte[0]);
            DRADEREX_Msg reply = null;
            try
            {
                lock (this.deadlineLock)
                {
                    this.awaitingReply = true;
                }
                using (new Timer(OnReplyDeadline, null, ReplyTimeout, Timeout.Infinite))
                {
                    this.device.SendCommand(request);
                    lock (this.deadlineLock)
                    {
                        this.awaitingReply = false;
                    }
                }
                if (!this.device.StopCommunicating)
                {
                    reply = this.device.ReadResponse();
                }
            }
            catch (LowLayerCommException)
            {
                // the controller answered, and refused
                this.isCommEnabled = true;
                return null;
            }
            catch (CommException)
            {
                // connection lost, a malformed reply, or an exception reply without its code
            }
            catch (CommTimeoutException)
            {
                // no reply on the serial line
            }
            finally
            {
                lock (this.deadlineLock)
                {
                    this.awaitingReply = false;
                    this.device.StopCommunicating = false;
                }
            }

            this.isCommEnabled = reply != null && reply.CommandID() == (ushort)code && reply.GetDataLength() >= replyLength;
            return this.isCommEnabled ? reply.GetData() : null;
        }

        private void OnReplyDeadline(object state)
        {
            lock (this.deadlineLock)
            {
                if (this.awaitingReply)
                {
                    this.device.StopCommunicating = true;
                }
            }
        }

        #endregion

        #region Helpers

        private static JogAxis ToJogAxis(MachineAxisType axisType)
        {
            switch (axisType)
            {
                case MachineAxisType.Backgauge:
                    return JogAxis.MoveBackgaugeAxis;
                case MachineAxisType.BendingBeam:
                    return JogAxis.MoveBendingBeam;
                case MachineAxisType.RadiusAdjustment:
                    return JogAxis.MoveRadiusAdjustment;
                default:
                    return JogAxis.MoveClampingBeam;
            }
        }

        /// <summary>
        /// Reads one length-prefixed ASCII string of a reply.
        /// </summary>
        private static string ReadString(byte[] data, ref int offset)
        {
            if (offset >= data.Length || offset + 1 + data[offset] > data.Length)
            {
                throw new CommException(CommLayerError.DataFormatIncorrect);
            }
            string value = Encoding.ASCII.GetString(data, offset + 1, data[offset]);
            offset += 1 + data[offset];
            return value;
        }

        /// <summary>
        /// Queues the write of one parameter: its id and its value as a float.
        /// </summary>
        private void SendParameter(int id, string value)
        {
            byte[] data = new byte[6];
            BitConverter.GetBytes((ushort)id).CopyTo(data, 0);
            BitConverter.GetBytes(float.Parse(value)).CopyTo(data, 2);
            Enqueue(delegate { Exchange(FoldbusFunctionCode.Parameter, data, 0); });
        }

        /// <summary>
        /// A parameter the controller takes is sent to it as soon as it is changed.
        /// </summary>
        private void OnParameterChanged(object sender, int id, string currentValue, string state, bool sendToController)
        {
            if (id == (int)MathematicalParameters.NumericDisplayFormat && NumericDisplayFormatChanged != null)
            {
                NumericDisplayFormatChanged();
            }
            string value;
            if (sendToController && CollectionManager.Instance.Parameters.SendParametersToBlackBox().TryGetValue(id, out value))
            {
                SendParameter(id, value);
            }
        }

        #endregion
    }
}
