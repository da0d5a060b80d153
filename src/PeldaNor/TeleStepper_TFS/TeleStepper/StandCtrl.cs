using System;
using System.IO.Ports;
using System.Text;
using System.Linq;
using System.Threading;
using System.Timers;

namespace TeleStepper
{
    /// <summary>
    /// When an instance of StandEvent is raised, this contains information about the cause.
    /// </summary>
    public class StandEventArgs : EventArgs
    {
        /// <summary>
        /// Values for standStatus, which only GetStandStatus sets.
        /// </summary>
        public const int STAND_IDLE = 0;
        public const int STAND_MOVING_UP = 1;
        public const int STAND_MOVING_DOWN = 2;

        /// <summary>
        /// Where we are and what we did
        /// </summary>
        public int thisEvent { get; set; }
        /// <summary>
        /// Stand that generated the event
        /// </summary>
        public byte standNum { get; set; }
        public int standStatus;
        /// <summary>
        /// Index 0 is stand 1. Entries are position indexes 0..24 from FindPos, not step counts,
        /// and keep their old value until that stand is read again.
        /// </summary>
        public int[] standPos = new int[8];
    }

    /// <summary>
    /// Stand controller
    /// </summary>
    public class StandCtrl
    {
        #region "Constants"

        /// <summary>
        /// Values placed in StandEventArgs.thisEvent. The return codes OK, INVALID_ARG and FAIL
        /// share numbers with the first three but mean something else.
        /// </summary>
        public const int STAND_FOUND = 0;
        public const int STAND_NOT_FOUND = 1;
        public const int MOVE_STAND_POS = 2;
        public const int GET_STANDS_POS = 3;
        public const int GET_STAND_STATUS = 4;
        public const int STANDS_INIT = 5;
        public const int STANDS_ARE_INIT = 6;
        public const int STANDS_NOT_INIT = 7;
        public const int ALL_STANDS_IDLE = 8;
        public const int STAND_CMD = 9;
        public const int STAND_ERROR = 10;

        /// <summary>
        /// A stand's slot in standPos and posWant is its address minus STAND1_ADDR, e.g. 0x33 gives
        /// 2.
        /// </summary>
        public const byte STAND1_ADDR = 0x31;
        public const byte STAND2_ADDR = 0x32;
        public const byte STAND3_ADDR = 0x33;
        public const byte STAND4_ADDR = 0x34;
        public const byte STAND5_ADDR = 0x35;
        public const byte STAND6_ADDR = 0x36;
        public const byte STAND7_ADDR = 0x37;
        public const byte STAND8_ADDR = 0x38;
        public const byte STAND_ALL_ADDR = 0x5F;
        /// <summary>
        /// Group addresses, each covering the pair named. Like STAND_ALL_ADDR they get no reply, so
        /// commands to them are never acknowledged.
        /// </summary>
        public const byte STAND_1_2_ADDR = 0x41;
        public const byte STAND_3_4_ADDR = 0x43;
        public const byte STAND_5_6_ADDR = 0x45;
        public const byte STAND_7_8_ADDR = 0x47;
        #endregion
        
        #region "Data"

        /// <summary>
        /// One instance is reused for every event, so handlers get the same object each time.
        /// Fields the current event does not set (standPos, standStatus, standNum) keep values from
        /// earlier events. InitStands and WaitForStandsIdle also read thisEvent back after
        /// PollForStandsIdle.
        /// </summary>
        private StandEventArgs eventArgs;
        
        /// <summary>
        /// Static, so shared by every StandCtrl. Values above 8 behave as 8, and 0 or less means no
        /// stand is queried.
        /// </summary>
        private static int numStands;

        /// <summary>
        /// Written by serPortDataReceived on the serial port's event thread and read by the waiting
        /// thread. Null means nothing has arrived since the last send.
        /// </summary>
        private static volatile string rxString;
        /// <summary>
        /// Set by every send. Cleared only by a reply whose status byte has bit 0x20, or when a
        /// command finally times out.
        /// </summary>
        private bool standBusy;
        private bool standRcvTimeout;
        /// <summary>
        /// Starts false. Becomes true on any broadcast send or any reply whose status is not 'g' or
        /// 'G', and false on those two.
        /// </summary>
        private bool standInit;
        private static System.Timers.Timer ackTimer;
        private const int ACK_RCV_TIMEOUT = 1000;
        private static volatile bool timeOut;
        /// <summary>
        /// Consecutive missed replies for the current command: 1 triggers one resend, 2 gives up
        /// and resets it.
        /// </summary>
        private int ackTimeOutRetry;
        private string lastCmd;
        private byte lastAddr;
        private byte statusByte;
        private volatile bool cancelSearch;
        /// <summary>
        /// Payload of the last reply, null when the reply carried none. Broadcast sends leave it
        /// unchanged.
        /// </summary>
        private string queryRespStr;
        /// <summary>
        /// The Mono runtime defines this type, so the check is true only there.
        /// </summary>
        private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

        // wanted positions set by StandsGoToPos
        private int[] posWant = new int[8];

        // There are 25 positions, each an increment of MOTOR_STEP_INCR steps
        private const int MAX_MOTOR_STEPS = 38340;
        private const float MOTOR_STEP_INCR = 1597.0f;
        private int[] motorSteps = new int[MAX_MOTOR_POS + 1];

        // the stand addresses
        private const byte MASTER_ADDR = 0x30;
        
        // control characters
        private const byte STX = 0x2F;
        /// <summary>
        /// Any of these three ends the payload of a reply.
        /// </summary>
        private const byte CR = 13;
        private const byte LF = 10;
        private const byte ETX = 3;

        // error codes
        private const int OK = 0;
        /// <summary>
        /// Return codes of FindStand, StandsGoToPos and SendComCmd.
        /// </summary>
        private const int INVALID_ARG = 1;
        private const int FAIL = 2;

        public const int MAX_MOTOR_POS = 24;

        #endregion

        /// <summary>
        /// Event interface for Stand Event
        /// </summary>
        public event EventHandler<StandEventArgs> StandEvent;
        /// <summary>
        /// Invoker for Stand Event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnStandEvent(StandEventArgs e)
        {
            // The local copy keeps a handler removed on another thread, between the null check and
            // the call, from causing a null invoke.
            EventHandler<StandEventArgs> handler = StandEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        

        #region "Properties"
        /// <summary>
        /// Get and set the number of stands
        /// </summary>
        public static int NumStands
        {
            get
            {
                return numStands;
            }
            set
            {
                numStands = value;
            }
        }

        /// <summary>
        /// Get available Serial Ports
        /// </summary>
        public string[] AvailablePorts
        {
            get { return SerialPort.GetPortNames(); }
        }

        /// <summary>
        /// SerialPort for communication
        /// </summary>
        private static SerialPort serPort = new SerialPort();

        #endregion

        /// <summary>
        /// Consructor
        /// </summary>
        public StandCtrl()
        {
            // serPort is static, so every new StandCtrl reapplies these settings to the one port
            // shared by all instances.
            serPort.BaudRate = 9600;
            serPort.Parity = Parity.None;
            serPort.DataBits = 8;
            serPort.StopBits = StopBits.One;
            serPort.Handshake = Handshake.None;
            serPort.ReadTimeout = ACK_RCV_TIMEOUT;
            serPort.WriteTimeout = 500;
            serPort.RtsEnable = false;
            serPort.Encoding = System.Text.Encoding.ASCII;

            // setup the step positions
            motorSteps[0] = 0;
            for (int i = 1; i <= MAX_MOTOR_POS; i++)
            {
                // motorSteps[i] = (int)(1597 * i + 1). Index 1 is 1598, index 3 is 4792, index 24
                // is 38329.
                motorSteps[i] = (int)(MOTOR_STEP_INCR * i + 1);
            }

            // setup instance of event args to pass to event sender
            eventArgs = new StandEventArgs();
        }

        /// <summary>
        /// Opens a COM port to talk to the Stand
        /// </summary>
        /// <param name="portName">the COM port</param>
        /// <returns>true if the port was opened</returns>
        public bool OpenComPort(string portName)
        {
            try
            {
                // the port chosen takes the place of the one open until now
                if (serPort.IsOpen)
                {
                    // Setting PortName or calling Open on an open port throws, so the same name
                    // returns early with the port left as it is.
                    if (serPort.PortName == portName)
                    {
                        return true;
                    }
                    // The old port is closed before the new one opens. If the open then fails,
                    // false is returned and no port is open.
                    serPort.Close();
                }
                serPort.PortName = portName;
                serPort.Open();
                return true;
            }
            catch(Exception e)
            {
                // Any failure to open, such as an unknown name or a port in use, is reported only
                // as false.
                return false;
            }
        }

        /// <summary>
        /// Check to see if the COM port is open
        /// </summary>
        /// <returns>true if the port is open</returns>
        public bool IsComPortOpen()
        {
            try
            {
                if(serPort.IsOpen)
                {
                    return true;
                }
                return false;
            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Initializes the Stand.<br/>
        /// Raises the STAND_ERROR event if unable to talk to the Stand
        /// </summary>
        public void InitStands()
        {
            // The two TR results are not checked. The ZR check below can fail only on a closed
            // port, since broadcasts are not acknowledged. Failures of the stands themselves come
            // from PollForStandsIdle.
            SendComCmd("TR", STAND_ALL_ADDR);
            SendComCmd("TR", STAND_ALL_ADDR);
            // send a broadcast to all stands to set absolute mode 
            if (SendComCmd("ZR", STAND_ALL_ADDR) != OK)
            {
                eventArgs.thisEvent = STAND_ERROR;
                eventArgs.standNum = STAND_ALL_ADDR;
                OnStandEvent(eventArgs);
                return;
            }

            // wait for them to stop moving
            PollForStandsIdle();
            // On failure PollForStandsIdle has already raised STAND_ERROR and left it in
            // eventArgs. This test keeps a success event from following it.
            if (eventArgs.thisEvent != STAND_ERROR)
            {
                eventArgs.thisEvent = STANDS_INIT;
                eventArgs.standNum = STAND_ALL_ADDR;
                OnStandEvent(eventArgs);
            }
        }

        /// <summary>
        /// This function is necssary for false RECROD frame captures
        /// </summary>
        public void WaitForStandsIdle()
        {
            // As in InitStands, the idle event is raised only when the poll did not already report
            // an error.
            PollForStandsIdle();
            if (eventArgs.thisEvent != STAND_ERROR)
            {
                eventArgs.thisEvent = ALL_STANDS_IDLE;
                eventArgs.standNum = STAND_ALL_ADDR;
                OnStandEvent(eventArgs);
            }
        }

        /// <summary>
        /// This function searches for the closest position in the motorSteps arrya
        /// to the position passed in.
        /// </summary>
        /// <param name="pos">the queried position to find</param>
        /// <returns>the closest match index into motorSteps which is thePoisition that should be sent</returns>
        private int FindPos(int pos)
        {
            // Maps a raw step count to the nearest position index. An exact entry wins, and a
            // value between two entries goes to the nearer one, a tie to the higher index.
            // Negatives give 0, anything above 38329 gives MAX_MOTOR_POS.
            int i;
            for (i = 0; i < motorSteps.Length; i++)
            {
                if (pos == motorSteps[i])
                {
                    return i;
                }
            }

            for (i = 0; i < motorSteps.Length - 1; i++)
            {
                if (pos > motorSteps[i] && pos < motorSteps[i + 1])
                {
                    // 798 gives index 0. 799 is 799 from both neighbours, so it gives 1, and 800
                    // gives 1.
                    if (Math.Abs(pos - motorSteps[i]) < Math.Abs(pos - motorSteps[i + 1]))
                    {
                        return i;
                    }
                    else
                    {
                        return i + 1;
                    }
                }
            }

            // above the last position
            return pos > 0 ? motorSteps.Length - 1 : 0;
        }

        /// <summary>
        /// Gets the current step position each stand is at.<br/>
        /// The stand positions are placed in the standPos array in the StandEventArgs event args. <br/>
        /// The positions that are returned are converted to an integer from 0 to 24
        /// </summary>
        public void GetStandPos()
        {
            // query each stand
            if (numStands > 0)
            {
                // Stands are read in order, and the first failure raises STAND_ERROR for that
                // stand and stops. Earlier slots of standPos are already updated, later ones keep
                // old values.
                if (SendComCmd("?0", STAND1_ADDR) == OK)
                {
                    try
                    {
                        // Convert.ToInt32 gives 0 for a null string, so a reply with no payload
                        // reads as position 0. Text that is not a number, or too large, throws and
                        // is reported as STAND_ERROR.
                        eventArgs.standPos[0] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND1_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                { 
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND1_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 1)
            {
                if (SendComCmd("?0", STAND2_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[1] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND2_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND2_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 2)
            {
                // query each stand
                if (SendComCmd("?0", STAND3_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[2] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND3_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND3_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 3)
            {
                if (SendComCmd("?0", STAND4_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[3] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND4_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND4_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 4)
            {
                // query each stand
                if (SendComCmd("?0", STAND5_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[4] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND5_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND5_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 5)
            {
                if (SendComCmd("?0", STAND6_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[5] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND6_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND6_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 6)
            {
                // query each stand
                if (SendComCmd("?0", STAND7_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[6] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND7_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND7_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 7)
            {
                if (SendComCmd("?0", STAND8_ADDR) == OK)
                {
                    try
                    {
                        eventArgs.standPos[7] = FindPos(Convert.ToInt32(queryRespStr));
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND8_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND8_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            
            // Raised only when every configured stand answered.
            eventArgs.standNum = STAND_ALL_ADDR;
            eventArgs.thisEvent = GET_STANDS_POS;
            OnStandEvent(eventArgs);
        }

        /// <summary>
        /// Gets the position and status of a stand. The position gets stored in 
        /// standPos array in the StandEventArgs
        /// </summary>
        /// <param name="stand">the address of the stand</param>
        public void GetStandStatus(byte stand)
        {
            // Only addresses 0x31..0x38 are queried. For any other byte nothing is sent, and the
            // method falls through to raise GET_STAND_STATUS with whatever eventArgs held.
            int currPos = 0;

            // query stand
            if (stand == STAND1_ADDR)
            {
                eventArgs.standNum = STAND1_ADDR;
                if (SendComCmd("?0", STAND1_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        // standBusy comes from the status byte of this "?0" reply. While moving,
                        // standPos is not updated; only the direction is.
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[0])
                            {
                                // Both values are raw steps, since posWant holds the step count
                                // stored by StandsGoToPos. Above the target means moving down, and
                                // equal counts as up.
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND1_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    // standNum was set before the query, so it already names this stand.
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if (stand == STAND2_ADDR)
            {
                eventArgs.standNum = STAND2_ADDR;
                if (SendComCmd("?0", STAND2_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[1])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND2_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if (stand == STAND3_ADDR)
            {
                eventArgs.standNum = STAND3_ADDR;
                if (SendComCmd("?0", STAND3_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[2])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND3_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if (stand == STAND4_ADDR)
            {
                eventArgs.standNum = STAND4_ADDR;
                if (SendComCmd("?0", STAND4_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[3])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND4_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if (stand == STAND5_ADDR)
            {
                eventArgs.standNum = STAND5_ADDR;
                if (SendComCmd("?0", STAND5_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[4])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND5_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if (stand == STAND6_ADDR)
            {
                eventArgs.standNum = STAND6_ADDR;
                if (SendComCmd("?0", STAND6_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[5])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND6_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if (stand == STAND7_ADDR)
            {
                eventArgs.standNum = STAND7_ADDR;
                if (SendComCmd("?0", STAND7_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[6])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND7_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            else if(stand == STAND8_ADDR)
            {
                eventArgs.standNum = STAND8_ADDR;
                if (SendComCmd("?0", STAND8_ADDR) == OK)
                {
                    try
                    {
                        currPos = Convert.ToInt32(queryRespStr);
                        if (standBusy == false)
                        {
                            eventArgs.standStatus = StandEventArgs.STAND_IDLE;
                            eventArgs.standPos[stand - STAND1_ADDR] = FindPos(currPos);
                        }
                        else
                        {
                            // are we going up or down
                            if (currPos > posWant[7])
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_DOWN;
                            }
                            else
                            {
                                eventArgs.standStatus = StandEventArgs.STAND_MOVING_UP;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND8_ADDR;
                        OnStandEvent(eventArgs);
                        return;
                    }
                }
                else    // comms didn't work out
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            // Also reached for an address that none of the branches matched.
            eventArgs.thisEvent = GET_STAND_STATUS;
            OnStandEvent(eventArgs);
        }


        /// <summary>
        /// This function allows the caller to send its own command to the
        /// stand specified
        /// </summary>
        /// <param name="stand">the stand address</param>
        /// <param name="cmd">the command string to send. The proper frame structures will be supplied</param>
        /// <returns>null if there was an error, the string received on success</returns>
        public string SendCmd(byte stand, string cmd)
        {
            // There is no address check, so any byte goes out. Null also comes back when the reply
            // had no payload. For group or all-stands addresses no reply is read, so the result is
            // the previous command's payload.
            if (SendComCmd(cmd, stand) != OK)
            {
                return null;
            }

            return queryRespStr;
        }
        

        /// <summary>
        /// Function queries each stand to see if it is initialized. StandEventArgs will get 
        /// populated with a test result.<br/>
        /// The GUI should subscribe to the StandEvent event.
        /// </summary>
        public void AreStandsInit()
        {
            // Stand 1 is always checked when numStands > 0. Each later stand is checked only while
            // the last reply left standInit true, so the first stand reporting 'g' or 'G' stops
            // further checks.
            if (numStands > 0)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND1_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND1_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            if (numStands > 1 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND2_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND2_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            if (numStands > 2 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND3_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND3_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            if (numStands > 3 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND4_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND4_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            if (numStands > 4 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND5_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND5_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            if (numStands > 5 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND6_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND6_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            if (numStands > 6 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND7_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND7_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }

            if (numStands > 7 && standInit)
            {
                // check to see if the device is really there
                if (SendComCmd("D0R", STAND8_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND8_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
            }
            
            // With numStands 0 nothing is sent, and this reports the standInit left by earlier
            // commands.
            if (standInit)
            {
                eventArgs.thisEvent = STANDS_ARE_INIT;
            }
            else
            {
                eventArgs.thisEvent = STANDS_NOT_INIT;
            }

            eventArgs.standNum = STAND_ALL_ADDR;
            OnStandEvent(eventArgs);
        }


        /// <summary>
        /// Queries each stand until they all stop moving
        /// </summary>
        private void PollForStandsIdle()
        {
            // Stands are polled one after another, and the next is not queried until the previous
            // reports ready. Errors raise STAND_ERROR here; success raises nothing, which is left
            // to callers.
            int timeOutCount = 0;
            // an error left by an earlier command is not this poll's
            eventArgs.thisEvent = ALL_STANDS_IDLE;
            // check all stands
            if (numStands > 0)
            {
                // Each stand gets its own poll budget.
                timeOutCount = 0;
                if (SendComCmd("Q", STAND1_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND1_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    // The busy flag alone is not enough here. After a second missed reply,
                    // WaitForComRcv clears standBusy and sets standRcvTimeout. Without the timeout
                    // test the loop would end and an unanswered stand would pass as idle.
                    while (standBusy == true || standRcvTimeout == true)
                    {
                        // The post-increment lets the count reach 501 before it trips. So a stand
                        // gets its first Q plus up to 501 more before STAND_ERROR is raised. Each
                        // unanswered Q can take over two seconds with its one resend.
                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND1_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        
                        // The return value is not checked. A failed poll shows up through
                        // standRcvTimeout on the next pass of the loop.
                        SendComCmd("Q", STAND1_ADDR);
                    }
                }
            }

            if (numStands > 1)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND2_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND2_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {

                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND2_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        
                        SendComCmd("Q", STAND2_ADDR);
                    }
                }
            }

            if (numStands > 2)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND3_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND3_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {

                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND3_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        
                        SendComCmd("Q", STAND3_ADDR);
                    }
                }
            }

            if (numStands > 3)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND4_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND4_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {

                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND4_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        SendComCmd("Q", STAND4_ADDR);
                    }
                }
            }

            if (numStands > 4)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND5_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND5_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {
                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND5_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        SendComCmd("Q", STAND5_ADDR);
                    }
                }
            }

            if (numStands > 5)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND6_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND6_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {
                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND6_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        SendComCmd("Q", STAND6_ADDR);
                    }
                }
            }

            if (numStands > 6)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND7_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND7_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {

                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND7_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        SendComCmd("Q", STAND7_ADDR);
                    }
                }
            }

            if (numStands > 7)
            {
                timeOutCount = 0;
                if (SendComCmd("Q", STAND8_ADDR) != OK)
                {
                    eventArgs.thisEvent = STAND_ERROR;
                    eventArgs.standNum = STAND8_ADDR;
                    OnStandEvent(eventArgs);
                    return;
                }
                else
                {
                    while (standBusy == true || standRcvTimeout == true)
                    {

                        if (timeOutCount++ > 500 || standRcvTimeout == true)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = STAND8_ADDR;
                            OnStandEvent(eventArgs);
                            return;
                        }
                        SendComCmd("Q", STAND8_ADDR);
                    }
                }
            }
        }


        /// <summary>
        /// Finds a stand at the specified address. Function will send a QUERY commans<br/>
        /// The StandEvent event gets set to STAND_FOUND if its found and STAND_NOT_FOUND if not.
        /// </summary>
        /// <param name="addr">address of stand to search for</param>
        /// <returns>returns INVALID_ARG if the stand address is not valid</returns>
        public int FindStand(byte addr)
        {
            if (!CheckStandAddr(addr))
            {
                return INVALID_ARG;
            }

            // A closed port is reported as STAND_NOT_FOUND through the event, while the method
            // still returns OK.
            if (!serPort.IsOpen)
            {
                eventArgs.standNum = addr;
                eventArgs.thisEvent = STAND_NOT_FOUND;
                OnStandEvent(eventArgs);
                return OK;
            }

            cancelSearch = false;
            // The body returns on its first pass, so one query is made, plus the single resend
            // SendComCmd does. cancelSearch only matters by cutting that query's wait short.
            while (!cancelSearch)
            {
                // Group and all-stands addresses pass CheckStandAddr and are never acknowledged,
                // so with the port open they are always reported found.
                if (SendComCmd("Q", addr) == OK)
                {
                    eventArgs.standNum = addr;
                    eventArgs.thisEvent = STAND_FOUND;
                    OnStandEvent(eventArgs);
                    return OK;
                }

                eventArgs.standNum = addr;
                eventArgs.thisEvent = STAND_NOT_FOUND;
                OnStandEvent(eventArgs);
                return OK;

            }
            return OK;
        }


        /// <summary>
        /// Cancels the current search
        /// </summary>
        public void CancelSearch()
        {
            // Called from another thread while a wait spins. The flag ends the wait of whatever
            // command is in flight, not only a search. If no wait is running it stays set, so the
            // next command's wait ends at once and that command fails.
            cancelSearch = true;
        }


        /// <summary>
        /// This function relies on the caller to get the GetStandPos and then this is called.
        /// GetStandPos() function will set the motorSteps to thier correct values.
        /// Since we really only know the position by the status byte and the position.
        /// Its not precise so we need to get the stand to where we said it should be
        /// </summary>
        public int StandsGoToPos(int pos, byte standAddr)
        {
            // check the position number
            if (pos > MAX_MOTOR_POS || pos < 0)
            {
                // pos is a position index 0..24, not a step count.
                return INVALID_ARG;
            }

            if (CheckStandAddr(standAddr))
            {
                {
                    /**** point all the stands into ABSOLUTE mode ****/
                    if (SendComCmd("TR", standAddr) != OK)
                    {
                        eventArgs.thisEvent = STAND_ERROR;
                        eventArgs.standNum = STAND_ALL_ADDR;
                        OnStandEvent(eventArgs);
                        return FAIL;
                    }
                    else
                    {
                        // STAND_1_2_ADDR covers slots 0 and 1, STAND_3_4_ADDR 2 and 3,
                        // STAND_5_6_ADDR 4 and 5, STAND_7_8_ADDR 6 and 7. posWant is stored before
                        // the move is sent, so it changes even if that send fails.
                        if (standAddr == STAND1_ADDR || standAddr == STAND_1_2_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[0] = motorSteps[pos];
                        }
                        if (standAddr == STAND2_ADDR || standAddr == STAND_1_2_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[1] = motorSteps[pos];
                        }
                        if (standAddr == STAND3_ADDR || standAddr == STAND_3_4_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[2] = motorSteps[pos];
                        }
                        if (standAddr == STAND4_ADDR || standAddr == STAND_3_4_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[3] = motorSteps[pos];
                        }
                        if (standAddr == STAND5_ADDR || standAddr == STAND_5_6_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[4] = motorSteps[pos];
                        }
                        if (standAddr == STAND6_ADDR || standAddr == STAND_5_6_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[5] = motorSteps[pos];
                        }
                        if (standAddr == STAND7_ADDR || standAddr == STAND_7_8_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[6] = motorSteps[pos];
                        }
                        if (standAddr == STAND8_ADDR || standAddr == STAND_7_8_ADDR || standAddr == STAND_ALL_ADDR)
                        {
                            // store the wanted position
                            posWant[7] = motorSteps[pos];
                        }

                        // clear the RxQueue
                        SendComCmd("TR", standAddr);

                        // have to cast this to a string
                        string cmd = "A";
                        // pos 3 gives "A4792R". The longest, pos 24, gives "A38329R", 7
                        // characters, within SendComCmd's limit of 10.
                        cmd += motorSteps[pos].ToString();
                        // the last char is the case sensitive command
                        cmd += "R";
                        // For group or all-stands addresses this can fail only on a closed port,
                        // and the send marks standInit true.
                        if (SendComCmd(cmd, standAddr) != OK)
                        {
                            eventArgs.thisEvent = STAND_ERROR;
                            eventArgs.standNum = standAddr;
                            OnStandEvent(eventArgs);
                            return FAIL;
                        }

                        // The move has already been sent. STANDS_NOT_INIT replaces MOVE_STAND_POS
                        // when the last reply reported 'g' or 'G', and OK is returned either way.
                        if (!standInit)
                        {
                            eventArgs.thisEvent = STANDS_NOT_INIT;
                            eventArgs.standNum = standAddr;
                            OnStandEvent(eventArgs);
                        }
                        else
                        {
                            eventArgs.thisEvent = MOVE_STAND_POS;
                            eventArgs.standNum = standAddr;
                            OnStandEvent(eventArgs);
                        }
                    }
                }
            }
            else
            {
                return INVALID_ARG;
            }

            return OK;
        }

        
        /// <summary>
        /// Validates the stand addresses
        /// </summary>
        /// <param name="standAddr">the stand address</param>
        /// <returns>true if a valid address, falae if not</returns>
        private bool CheckStandAddr(byte standAddr)
        {
            // && binds tighter than ||, so this is the 0x31..0x38 range or one of the five group
            // addresses. MASTER_ADDR is never valid.
            if (standAddr >= STAND1_ADDR && standAddr <= STAND8_ADDR ||
                standAddr == STAND_1_2_ADDR ||
                standAddr == STAND_3_4_ADDR ||
                standAddr == STAND_5_6_ADDR ||
                standAddr == STAND_7_8_ADDR ||
                standAddr == STAND_ALL_ADDR)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Private function that sends the command string to the specified stands.
        /// Frame structures are added by the function.
        /// </summary>
        /// <param name="cmd">the command to send</param>
        /// <param name="addr">the address of the stand</param>
        /// <returns>returns INVALID_ARG if stand addr is invalid, FAIL if sending the cmd failed, OK on success</returns>
        private int SendComCmd(string cmd, byte addr)
        {
            // Holds STX, address, up to 10 command bytes, CR and LF: 14 bytes at most, which the
            // length check below guarantees.
            byte[] txt = new byte[15];
            byte[] ascii;

            // Kept so WaitForComRcv can resend a timed-out command unchanged.
            lastCmd = cmd;
            lastAddr = addr;

            // verify the command length and the port
            if (cmd.Length > 10 || !serPort.IsOpen)
            {
                return FAIL;
            }

            // convert the command to ascii
            ascii = System.Text.Encoding.ASCII.GetBytes(cmd);
            txt[0] = STX;
            // add the stand address
            txt[1] = addr;

            // output the command
            int cnt;
            for(cnt = 0; cnt < ascii.Length; cnt++)
            {
                txt[cnt + 2] = ascii[cnt];
            }
            txt[cnt + 2] = CR;
            txt[cnt + 3] = LF;

            // Force this to false because the later function called
            // to watch for a timeout will cause a timeout with multiple
            // commands
            standRcvTimeout = false;

            // standBusy stays true until a reply's status byte clears it. statusByte 0 marks that
            // no status has been read for this command yet.
            standBusy = true;
            statusByte = 0;
            // set the receive handler
            serPort.DataReceived += new SerialDataReceivedEventHandler(serPortDataReceived);
            // The handler is attached before the buffer is cleared and the frame written, so a
            // fast reply is caught. Every path that attaches it must detach it once, as the reply,
            // timeout, cancel and broadcast paths do. Otherwise it runs several times per arrival.
            serPort.DiscardInBuffer();
            // Clearing both the port buffer and rxString before the write keeps bytes from an
            // earlier exchange from being read as this reply.
            rxString = null;
            // cnt + 3 counts STX, the address, the command bytes and CR. For "ZR" cnt is 2, so 5
            // bytes are written.
            serPortWrite(txt, cnt + 3);

            // broadcast addresses from the stand master don't have a return
            if (addr != STAND_ALL_ADDR && addr != STAND_1_2_ADDR && addr != STAND_3_4_ADDR && 
                addr != STAND_5_6_ADDR && addr != STAND_7_8_ADDR)
            {
                // start a timer to watch for ack
                ackTimer = new System.Timers.Timer(ACK_RCV_TIMEOUT);
                // Single shot. Each command builds its own 1000 ms timer, and the static field
                // points at the newest one, which AckTimeOutEvent and the reply path close.
                ackTimer.AutoReset = false;
                ackTimer.Elapsed += new ElapsedEventHandler(AckTimeOutEvent);
                ackTimer.Enabled = true;
                // Cleared so a flag left by the previous command's timer does not end this wait at
                // once.
                timeOut = false;

                // message received from timeout function
                WaitForComRcv(addr);

                // register failed if if a standRcvTimeout has occured
                if (standRcvTimeout)
                {
                    // Set by WaitForComRcv when the resend also went unanswered, or when a cancel
                    // ended the wait.
                    return FAIL;
                }
            }
            else
            {
                // this is just to allow GetStandStatus to work if sent to
                // all stands
                standInit = true;
                // no reply comes, so no receive handler is needed
                serPort.DataReceived -= new SerialDataReceivedEventHandler(serPortDataReceived);
            }
            // Broadcasts return OK without any reply. For them, failure comes only from a closed
            // port or a command over 10 characters.
            return OK;
        }

        
        /// <summary>
        /// Wait for a response from the stand
        /// </summary>
        /// <param name="addr">address of the stand that should respond</param>
        private void WaitForComRcv(byte addr)
        {
            // Busy-waits without sleeping until a full reply arrives, timeOut is set by the ack
            // timer or a read timeout, or a cancel is requested.
            while (!timeOut && !cancelSearch)
            {
                // Mono never raises DataReceived, so hand on what has arrived
                if (onMono)
                {
                    serPortDataReceived(serPort, null);
                }
                if (rxString != null)
                {
                    // A byte copy of what has been appended so far is inspected, so later appends
                    // by the handler do not change it mid-parse.
                    byte[] rxChar = Encoding.ASCII.GetBytes(rxString);
                    
                    // Each of the three bytes only has to occur somewhere in what has arrived, in
                    // any order. Until all three are there the loop keeps spinning and the handler
                    // keeps appending pieces of the reply.
                    if (rxChar.Contains(STX) && rxChar.Contains(MASTER_ADDR) && rxChar.Contains(LF))
                    {
                        // Reset so the next command starts with its full retry allowance.
                        ackTimeOutRetry = 0;
                        // stop looking for receives now that we have one
                        serPort.DataReceived -= new SerialDataReceivedEventHandler(serPortDataReceived);

                        // Reply layout read below: STX, one byte, the status byte at start + 2,
                        // then the payload from start + 3 up to the first CR, LF or ETX.
                        int start = Array.IndexOf(rxChar, STX);

                        if (start == -1)
                        {
                            break;
                        }

                        // store the overall status byte
                        statusByte = rxChar[start + 2];

                        // the stand is ready when this bit is set
                        if ((statusByte & 0x20) == 0x20)
                        {
                            // Only this bit clears standBusy after a send. For example 'g' (0x67)
                            // has bit 0x20 set and counts as ready, while 'G' (0x47) does not and
                            // leaves the stand busy.
                            standBusy = false;
                        }

                        // these status bytes mean the stand is not initialized
                        if (statusByte == 'g' || statusByte == 'G')
                        {
                            standInit = false;
                        }
                        else
                        { 
                            standInit = true;
                        }

                        // grab any character sent (like a position for instance
                        // clear the command response string
                        queryRespStr = null;

                        // iterate through reply
                        for (int i = start + 3; i < rxChar.Length; i++)
                        {
                            // CR = 13, LF = 10, ETX = 3
                            if (rxChar[i] == CR || rxChar[i] == LF || rxChar[i] == ETX)
                            {
                                break;
                            }
                            else
                            {
                                // Payload bytes '1','5','9','8' followed by CR give queryRespStr
                                // "1598". With no payload bytes it stays null.
                                queryRespStr += Convert.ToChar(rxChar[i]).ToString();
                            }
                        }
                        // Stopped here so this timer cannot fire into a later command's wait.
                        ackTimer.Close();
                        // put a delay after the message. For monitors
                        Thread.Sleep(1);
                        return;
                    }
                }
            }

            // on timeout, re-request the command unless we're cancelling the search
            if (!cancelSearch)
            {
                // A first timeout resends the same command once after 200 ms, and a second
                // consecutive timeout gives up. The counter is shared with the nested call, so a
                // timeout of the resend lands in the else branch below.
                ackTimeOutRetry++;
                if (ackTimeOutRetry < 2)
                {
                    // remove the DataRecevied handler so we don't another one
                    serPort.DataReceived -= new SerialDataReceivedEventHandler(serPortDataReceived);
                    // put a wait to allow things to catch up
                    Thread.Sleep(200);
                    // resend the last command
                    SendComCmd(lastCmd, lastAddr);
                    // The nested SendComCmd has already waited for its own reply and left
                    // standRcvTimeout set or cleared. The outer SendComCmd returns according to
                    // that flag.
                    timeOut = true;
                }
                else
                {
                    ackTimeOutRetry = 0;
                    standBusy = false;
                    // standBusy is cleared because no reply will come to clear it. standRcvTimeout
                    // is what tells callers the command failed.
                    standRcvTimeout = true;

                    // remove the DataRecevied handler so we don't another one
                    serPort.DataReceived -= new SerialDataReceivedEventHandler(serPortDataReceived);
                }
            }
            else
            {
                // the search was cancelled before a reply came: no stand, and the cancel is done
                standRcvTimeout = true;
                // Cleared here so the next wait is not cut short. The command that was waiting
                // fails through standRcvTimeout.
                cancelSearch = false;
                serPort.DataReceived -= new SerialDataReceivedEventHandler(serPortDataReceived);
            }
        }

        
        /// <summary>
        /// On receiving data, this added to the SerialPort.DataReceived event handler
        /// </summary>
        private void serPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Pieces are appended, not replaced, because a reply can arrive over several
                // calls. On Mono this runs on every loop pass even with nothing waiting, hence the
                // byte count check.
                if (serPort.BytesToRead != 0)
                {
                    rxString += serPort.ReadExisting();
                    // Drops anything that arrived between ReadExisting and here.
                    serPort.DiscardInBuffer();
                }
            }
            catch (TimeoutException)
            {
                // A read timeout is treated like the ack timer firing and ends the wait.
                timeOut = true;
            }
        }


        /// <summary>
        /// Function to write the serial port
        /// </summary>
        private void serPortWrite(byte[] txt, int num)
        {
            try
            {
                // Blocks for up to the 500 ms WriteTimeout.
                serPort.Write(txt, 0, num);
            }
            catch (TimeoutException)
            {
                timeOut = true;
            }
        }

        
        /// <summary>
        /// Timeout event handler functio to be called when the ackTimer countdown expires
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void AckTimeOutEvent(object source, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread. timeOut is volatile so the spinning wait sees the
            // change.
            timeOut = true;
            ackTimer.Close();
        }
    }
}
