/*
 * Drives an SMS modem over a serial port. The constructor copies port settings from a tbl_sms
 * record. ComOpen must be called before Send, and ComClose after it. Send writes AT commands with
 * pauses between them and stores any exception message in PortError instead of throwing. Static
 * helpers list port names and the parity and stop-bit choices as ID and name pairs.
 */
using System.IO.Ports;
using System;
using BUSLayer;
using System.Collections.Generic;

namespace iSales.SmsMarketing
{
    public class DRASALIA_SMS
    {
        /// <summary>
        /// Holds the message of the last failed Send and is not cleared when a later Send succeeds.
        /// </summary>
        public string PortError = "";
        SerialPort serialPort1;
        public DRASALIA_SMS(tbl_sms def)
        {
            serialPort1 = new SerialPort();
            System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(100);
            serialPort1.PortName = def.port_com;
            System.Threading.Thread.Sleep(100);
            serialPort1.BaudRate = def.baute_rate;
            System.Threading.Thread.Sleep(100);
            // stop_bit and party are cast straight to the enums, so the stored numbers must match
            // StopBits and Parity values.
            serialPort1.StopBits = (StopBits)def.stop_bit;
            System.Threading.Thread.Sleep(100);
            serialPort1.DataBits = def.data_bit;
            System.Threading.Thread.Sleep(100);
            serialPort1.Parity = (Parity)def.party;

        }


        public static List<string> GetPort()
        {
            string[] RawPortName = null;
            int i = -1;
            string MyAntiLoop2 = null;

            List<string> obj1 = new List<string>();
            RawPortName = SerialPort.GetPortNames();
            // With no ports an empty list is returned, because the loop below would otherwise read
            // RawPortName[0] and throw.
            if (RawPortName.Length == 0)
                return obj1;
            bool goOn;
            do
            {
                i += 1;

                obj1.Add(RawPortName[i]);

                goOn = RawPortName[i] != MyAntiLoop2 && i != RawPortName.GetUpperBound(0);
            } while (goOn);

            Array.Sort(RawPortName);
            return obj1;
        }

        public static List<ComPortEnum> GetParty()
        {
            List<ComPortEnum> obj = new List<ComPortEnum>();
            foreach (var value in Enum.GetValues(typeof(System.IO.Ports.Parity)))
                obj.Add(new ComPortEnum() { ID = (int)value, Data = value.ToString().ToString() });
            return obj;
        }

        public static List<ComPortEnum> GetStopBit()
        {
            List<ComPortEnum> obj = new List<ComPortEnum>();
            // StopBits.None is not a value a serial port takes, so it is not offered.
            foreach (var value in Enum.GetValues(typeof(System.IO.Ports.StopBits)))
                if ((StopBits)value != StopBits.None)
                    obj.Add(new ComPortEnum() { ID = (int)value, Data = value.ToString().ToString() });
            return obj;
        }



        public void ComOpen()
        {
            serialPort1.Open();
        }
        public void ComClose()
        {
            serialPort1.Close();
        }
        public bool Send(string phone, string message)
        {
            try
            {
                // AT+CMGF=1 puts the modem in text mode so the following CMGS accepts plain text.
                serialPort1.Write("AT+CMGF=1\r");
                System.Threading.Thread.Sleep(100);
                serialPort1.Write(string.Format("AT+CMGS=\"{0}\"\r\n", phone));
                System.Threading.Thread.Sleep(100);
                // Character 26 (Ctrl+Z) ends the message body and tells the modem to send it.
                serialPort1.Write(string.Format("{0}" + (char)26, message));
                System.Threading.Thread.Sleep(500);

            }
            catch (Exception Error)
            {
                PortError = Error.Message;
                return false;
            }

            // True only means the writes did not throw, since the modem's reply is never read.
            return true;
        }

    }

    public class ComPortEnum
    {
        public int ID
        {
            get;
            set;
        }
        public string Data
        {
            get;
            set;
        }
    }
}
