using System.IO.Ports;
using System;
using System.Text;

namespace SolneRix
{
    /// <summary>
    /// All state is static and shared. InitCom must succeed before any write, otherwise UART is
    /// null and the writers return 1.
    /// </summary>
    class TabelloneChina
    {

        public static SerialPort UART;
        public static string ComPort;
        public static string tab_type;

        public static bool InitCom()
        {
            // Returns true only when the port ends up open. Any failure, such as a busy or unknown
            // port, yields false.
            var rvalue = false;
            // Use a 2-stop bit error check
            try
            {
                if (UART == null)
                {
                    // The port is built only once, so a later change to ComPort has no effect.
                    // UART stays assigned even if Open fails, so the next call retries the same
                    // port.
                    UART = new SerialPort(ComPort, 9600, Parity.None, 8, StopBits.Two);

                    if (!UART.IsOpen)
                    {
                        UART.Open();//lock port so we are the only app can use it
                        rvalue = true;
                    }
                    else
                    {
                        rvalue = true;
                    }
                }
                else
                {
                    if (!UART.IsOpen)
                    {
                        UART.Open();
                        rvalue = true;
                    }
                    else
                    {
                        rvalue = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return rvalue;
        }

        public static int StartTab()
        {
            var cmdarray = "E2000000";

            try
            {
                // Passes on WriteString's result: 0 when sent, 1 on failure.
                return WriteString(cmdarray);
            }
            catch
            {
                return 1;
            }
        }

        public static int WriteStringOra(string ora)
        {
            try
            {
                // Text shorter than 58 characters makes Remove throw, so nothing is written and 1
                // is returned.
                string ora_corr = ora.Remove(58);

                // this display needs to account for this
                // TxBuffer[number of character in cmd string to end of footer][second character][Goup][Address(page)]
                //                                                                This is the cmd area-->[STX]
                var header = new byte[] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x1, 0xFF, 0xFF, 0xFF, 0xFF, 0x2, 0x57 };

                var somestring = GetBytes(ora);

                // count               [ETX][  BCC] ending
                var footer = new byte[] { 0x3, 0x4 };

                // we need a buffer
                byte[] rv = new byte[header.Length + somestring.Length + footer.Length];

                // The frame is 12 header bytes, the text, then 2 footer bytes. 60 characters give
                // 74 bytes.
                System.Buffer.BlockCopy(header, 0, rv, 0, header.Length);
                System.Buffer.BlockCopy(somestring, 0, rv, header.Length, somestring.Length);
                System.Buffer.BlockCopy(footer, 0, rv, header.Length + somestring.Length, footer.Length);
                UART.Write(rv, 0, rv.Length);

                return 0;
            }
            catch
            {
                return 1;
            }
        }



        /// <summary>
        /// The frame is 11 header bytes, the ASCII text and a 2-byte footer that stays the same for
        /// every text. "W000000" goes out as 20 bytes.
        /// </summary>
        public static int WriteString(string testo)
        {
            try
            {
                // this display needs to account for this
                // TxBuffer[number of character in cmd string to end of footer][second character][Goup][Address(page)]
                //                                                                This is the cmd area-->[STX]
                var header = new byte[] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x1, 0xFF, 0xFF, 0xFF, 0xFF, 0x02 };

                //
                var somestring = GetBytes(testo);

                // count               [ETX][  BCC] ending
                var footer = new byte[] { 0x3, 0x4 };

                // we need a buffer
                byte[] rv = new byte[header.Length + somestring.Length + footer.Length];

                //
                System.Buffer.BlockCopy(header, 0, rv, 0, header.Length);
                System.Buffer.BlockCopy(somestring, 0, rv, header.Length, somestring.Length);
                System.Buffer.BlockCopy(footer, 0, rv, header.Length + somestring.Length, footer.Length);
                UART.Write(rv, 0, rv.Length);
                
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Builds the same frame as WriteString but returns it instead of writing it. On failure,
        /// such as null text, it returns a 2-byte zeroed array rather than null.
        /// </summary>
        public static byte[] WriteStringTCP(string testo)
        {
            try
            {
                // this display needs to account for this
                // TxBuffer[number of character in cmd string to end of footer][second character][Goup][Address(page)]
                //                                                                This is the cmd area-->[STX]
                var header = new byte[] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x1, 0xFF, 0xFF, 0xFF, 0xFF, 0x02 };

                //
                var somestring = GetBytes(testo);

                // count               [ETX][  BCC] ending
                var footer = new byte[] { 0x3, 0x4 };

                // we need a buffer
                byte[] rv = new byte[header.Length + somestring.Length + footer.Length];

                //
                System.Buffer.BlockCopy(header, 0, rv, 0, header.Length);
                System.Buffer.BlockCopy(somestring, 0, rv, header.Length, somestring.Length);
                System.Buffer.BlockCopy(footer, 0, rv, header.Length + somestring.Length, footer.Length);
                
                return rv;
            }
            catch
            {
                return new byte[2];
            }
        }

        //
        public static byte[] GetBytes(string str)
        {
            // One byte per character, and characters outside ASCII become '?', so the payload
            // length equals the string length.
            return System.Text.Encoding.ASCII.GetBytes(str);
        }

        public static int AzzeraContatore()
        {
            var cmdarray = "W000000";

            try
            {
                return WriteString(cmdarray);
            }
            catch
            {
                return 1;
            }
        }


        public static int CloseCom()
        {
            try
            {


                // UART is closed but kept, so InitCom reopens the same port. Called before
                // InitCom, UART is null and 1 is returned.
                UART.Close();
                

                return 0;


            }
            catch
            {
                return 1;
            }
        }


        //===================PPP================
        public static int WriteString_V2(string testo)
        {

            // This frame differs from WriteString: a 7-byte header, the text, 0x09, then a
            // checksum byte. "AB" gives 11 bytes.
            try
            {
                // this display needs to account for this
                // TxBuffer[number of character in cmd string to end of footer][second character][Goup][Address(page)]
                //                                                                This is the cmd area-->[STX]
                var header = new byte[] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x1F, 0x30 };

                //
                var somestring = GetBytes(testo);

                // count               [ETX][  BCC] ending
                var hexsum = HexSum(somestring);

                // we need a buffer
                byte[] rv = new byte[header.Length + somestring.Length + 2];

                System.Buffer.BlockCopy(header, 0, rv, 0, header.Length);
                System.Buffer.BlockCopy(somestring, 0, rv, header.Length, somestring.Length);

                rv[rv.Length - 2] = 0x9;
                // The checksum covers the text plus an extra 0x30, not the header.
                rv[rv.Length - 1] = hexsum;
                
                UART.Write(rv, 0, rv.Length);
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        public static string ByteArrayToString(byte[] ba)
        {
            // Upper-case hex, two characters per byte, no separators: { 0x1F, 0x30 } gives "1F30".
            return BitConverter.ToString(ba).Replace("-", "");
        }

        /// <summary>
        /// Returns a new array one byte longer and leaves the input untouched. head puts the new
        /// byte first, otherwise it goes last.
        /// </summary>
        public static byte[] addByteToArray(bool head, byte[] bArray, byte newByte)
        {
            byte[] newArray = new byte[bArray.Length + 1];
            bArray.CopyTo(newArray, head ? 1 : 0);

            if (head)
                newArray[0] = newByte;
            else
                newArray[newArray.Length - 1] = newByte;
            return newArray;
        }

        /// <summary>
        /// Adds 0x30 and every byte, keeping only the low byte. "AB" gives 0x30 + 0x41 + 0x42 =
        /// 0xB3, and a sum of 0x1B3 also gives 0xB3.
        /// </summary>
        public static byte HexSum(byte[] hexsum)
        {
            byte value = 0x0;
            hexsum = addByteToArray(true, hexsum, 0x30);
            Int32 counter = 0;
            foreach (int x in hexsum)
            {
                counter += x;
            }

            // array[0] is the least significant byte because BitConverter is little-endian on
            // Windows x86 and x64.
            byte[] array = BitConverter.GetBytes(counter);
            if(array.Length > 0)
                value = array[0];
            return value;
        }
    }
    
}
