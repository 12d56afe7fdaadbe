/*
 * Serial-port version of ComBase. Open sets up a port named "COM" plus Port at 9600 baud with 8
 * data bits and 200 ms timeouts, and returns false instead of throwing. Open must succeed before
 * SetReadTimeOut, SendData or RevData, because those use the port field directly.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace BellaTor
{
    public class ComSerial : ComBase
    {
        SerialPort serialPort;
        public override bool Open()
        {
            bool b = true;
            try
            {
                // An existing SerialPort is reused, so calling Open again reapplies the settings
                // to the same object.
                if (serialPort != null)
                {
                }
                else
                {
                    serialPort = new SerialPort();
                }
                serialPort.BaudRate = 9600;
                serialPort.PortName = string.Format("COM{0}",Port);
                serialPort.DataBits = 8;
                serialPort.WriteTimeout = 200;
                serialPort.ReadTimeout = 200;
                serialPort.Open();
                
            }
            catch (Exception)
            {
                b = false;
            }

            return b;
        }

        public override void SetReadTimeOut(int mes)
        {
            serialPort.ReadTimeout = mes;
        }
        public override int SendData(byte[] buf, int len)
        {

            serialPort.Write(buf, 0, len);
            // This returns 0 whatever Write sent, and a write timeout throws to the caller.
            return 0;
        }

        public override int RevData(byte[] buf, int len)
        {
            int ct = 0;
            // The loop polls every 100 ms and gives up after 10 tries, about one second. If len is
            // 8 and only 5 bytes have arrived by then, it returns -1.
            while (serialPort.BytesToRead < len)
            {
                ct++;
                Thread.Sleep(100);
                if(ct>=10)
                        return -1;
            }
            int j = serialPort.Read(buf, 0, len);
            // Any bytes received beyond len are thrown away, so each call starts from an empty
            // input buffer.
            serialPort.DiscardInBuffer();
            return j;
        }


    }
}
