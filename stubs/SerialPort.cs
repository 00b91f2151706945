// Stand-in for System.IO.Ports.SerialPort, compiled into LanvoVo Setup Software where '$(OS)' is not
// Windows_NT (see README). Mono 6.8's own class cannot serve the program: setting ReceivedBytesThreshold
// throws NotImplementedException, DtrEnable makes Open fail on a pseudo-terminal, and DataReceived is
// never raised. This one has only the members that the program calls. It works on the device file that
// PortName names, with the line set raw, 8N1, at BaudRate; bytes stay in the device until the program
// reads them, and DataReceived is raised from the port's own thread, one event at a time.
namespace System.IO.Ports
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort
    {
        private const int O_RDWR = 0x2;
        private const int O_NOCTTY = 0x100;
        private const int TCSANOW = 0;
        private const int TCIFLUSH = 0;
        private const int FIONREAD = 0x541B;
        private const short POLLIN = 0x1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string strPath, int nFlags);
        [DllImport("libc")]
        private static extern int close(int nFd);
        [DllImport("libc")]
        private static extern IntPtr read(int nFd, byte[] byBuffer, IntPtr nCount);
        [DllImport("libc")]
        private static extern IntPtr write(int nFd, byte[] byBuffer, IntPtr nCount);
        [DllImport("libc")]
        private static extern int poll([In, Out] PollFd[] fds, uint nFds, int nTimeout);
        [DllImport("libc")]
        private static extern int ioctl(int nFd, int nRequest, out int nValue);
        [DllImport("libc")]
        private static extern int tcgetattr(int nFd, byte[] byTermios);
        [DllImport("libc")]
        private static extern int tcsetattr(int nFd, int nActions, byte[] byTermios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] byTermios);
        [DllImport("libc")]
        private static extern int cfsetspeed(byte[] byTermios, uint nSpeed);
        [DllImport("libc")]
        private static extern int tcflush(int nFd, int nQueue);

        private int m_nFd = -1;
        // The thread that raises DataReceived for the open port; Close clears it, which ends that thread.
        private Thread m_thrEvents;

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int ReadTimeout { get; set; } = -1;
        // The line is always 8N1 without handshake, which is what the program asks for.
        public int DataBits { get; set; }
        public Handshake Handshake { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        // A pseudo-terminal has no modem lines: both are kept and not applied.
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }
        public int ReceivedBytesThreshold { get; set; } = 1;

        public bool IsOpen
        {
            get { return m_nFd >= 0; }
        }

        public int BytesToRead
        {
            get
            {
                int nCount;
                return ioctl(m_nFd, FIONREAD, out nCount) == 0 ? nCount : 0;
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Lists the serial devices of this machine
        //--------------------------------------------------------------------------------------------------------------
        public static string[] GetPortNames()
        {
            List<string> lstPorts = new List<string>();
            foreach (string strPattern in new string[] { "ttyS*", "ttyUSB*", "ttyACM*" })
            {
                lstPorts.AddRange(Directory.GetFiles("/dev", strPattern));
            }
            return lstPorts.ToArray();
        }// GetPortNames

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Opens the device, sets the line raw at BaudRate and starts raising DataReceived
        //--------------------------------------------------------------------------------------------------------------
        public void Open()
        {
            int nFd = open(PortName, O_RDWR | O_NOCTTY);
            if (nFd < 0)
            {
                throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ")");
            }

            byte[] byTermios = new byte[256];
            tcgetattr(nFd, byTermios);
            cfmakeraw(byTermios);
            // glibc takes the rate itself as well as its B constant
            if (cfsetspeed(byTermios, (uint)BaudRate) != 0 || tcsetattr(nFd, TCSANOW, byTermios) != 0)
            {
                close(nFd);
                throw new IOException("Cannot set " + PortName + " to " + BaudRate + " baud");
            }

            m_nFd = nFd;
            m_thrEvents = new Thread(this.RaiseDataReceived);
            m_thrEvents.IsBackground = true;
            m_thrEvents.Start();
        }// Open

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Closes the device; its event thread stops at once and reads nothing more
        //--------------------------------------------------------------------------------------------------------------
        public void Close()
        {
            if (m_nFd >= 0)
            {
                m_thrEvents = null;
                close(m_nFd);
                m_nFd = -1;
            }
        }// Close

        public void DiscardInBuffer()
        {
            tcflush(m_nFd, TCIFLUSH);
        }

        public string ReadExisting()
        {
            int nCount = BytesToRead;
            if (nCount == 0)
            {
                return "";
            }
            byte[] byBuffer = new byte[nCount];
            return Encoding.ASCII.GetString(byBuffer, 0, Read(byBuffer, 0, nCount));
        }// ReadExisting

        public int ReadByte()
        {
            byte[] byBuffer = new byte[1];
            Read(byBuffer, 0, 1);
            return byBuffer[0];
        }// ReadByte

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Reads what is there, up to nCount bytes, waiting up to ReadTimeout for the first one
        //--------------------------------------------------------------------------------------------------------------
        public int Read(byte[] byBuffer, int nOffset, int nCount)
        {
            PollFd[] pfd = new PollFd[] { new PollFd { fd = m_nFd, events = POLLIN } };
            if (poll(pfd, 1, ReadTimeout) <= 0)
            {
                throw new TimeoutException("The operation has timed out.");
            }

            byte[] byRead = new byte[nCount];
            int nRead = (int)read(m_nFd, byRead, (IntPtr)nCount);
            if (nRead <= 0)
            {
                throw new IOException("Cannot read " + PortName);
            }
            Array.Copy(byRead, 0, byBuffer, nOffset, nRead);
            return nRead;
        }// Read

        public void Write(byte[] byBuffer, int nOffset, int nCount)
        {
            byte[] byWrite = new byte[nCount];
            Array.Copy(byBuffer, nOffset, byWrite, 0, nCount);
            if ((int)write(m_nFd, byWrite, (IntPtr)nCount) != nCount)
            {
                throw new IOException("Cannot write " + PortName);
            }
        }// Write

        //--------------------------------------------------------------------------------------------------------------
        // Description:  The port's own thread: raises DataReceived whenever new bytes arrived, at least
        //               ReceivedBytesThreshold of them wait and a handler is subscribed.  The handler runs on this
        //               thread, so one event ends before the next one starts; the bytes are read by the handler.
        //--------------------------------------------------------------------------------------------------------------
        private void RaiseDataReceived()
        {
            // Bytes that were waiting when the last handler returned
            int nSeen = 0;
            while (m_thrEvents == Thread.CurrentThread)
            {
                int nWaiting = BytesToRead;
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null && nWaiting > nSeen && nWaiting >= ReceivedBytesThreshold)
                {
                    handler(this, new SerialDataReceivedEventArgs());
                    nSeen = BytesToRead;
                }
                else
                {
                    if (nWaiting < nSeen)
                    {
                        nSeen = nWaiting;
                    }
                    Thread.Sleep(10);
                }
            }
        }// RaiseDataReceived
    }// SerialPort

}// System.IO.Ports
