/*
 * Controls a ZigBee module through binary API frames rather than a text command mode, so entering
 * and leaving command mode need no work. SendRequest builds an AT command frame, remote when
 * remoteFlag is set and local otherwise, writes it, then polls the connection every 20 ms.
 * Incoming bytes are split into frames by a ZBPack, each frame is decoded by ResponseToString, and
 * replies whose command matches are kept. SendData and ReceiveData carry plain data to and from
 * remoteSN/remoteNA, with ReceiveData reusing one packer across calls. Dispose stops and disposes
 * the background worker inherited from ZBController.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ZigBeeAPI;
using GPGLib_Common_Core;
using TALLENEX.CustomControls.Con;
using OptProgressControl;

namespace ZigBeeController
{
    public class APIZBController : ZBController, IDisposable //AT命令的裝置
    {
        /// <summary>
        /// Guards Dispose so a second call does nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// When true, SendRequest addresses the node given by remoteSN and remoteNA instead of the
        /// local module.
        /// </summary>
        public bool remoteFlag = false;
        public ulong remoteSN = 0xffff;
        public ushort remoteNA = 0xfffe;
        /// <summary>
        /// Shared by every ReceiveData call, separate from the packer SendRequest creates for each
        /// request.
        /// </summary>
        private ZBPack receivePaker = new ZBPack();

        public APIZBController()
        { 
        
        }

        /// <summary>
        /// There is no mode switch to perform, so success is reported at once and worker_DoWork
        /// goes straight to sending.
        /// </summary>
        public override bool EnterToCommandMode()
        {
            return true;
        }

        public override void LeaveToCommandMode()
        {
        }

        public void SendData(Connection connection, byte[] data)
        {
            // SendData always addresses remoteSN and remoteNA, whatever remoteFlag holds.
            byte[] databuf = ZBPack.BuildFrame10(1, this.remoteSN, this.remoteNA, data);
            connection.Write(databuf, 0, databuf.Length);
        }

        public ReceivePacket[] ReceiveData(Connection connection)
        {
            ZBPack paker = this.receivePaker;
            List<ReceivePacket> rpList = new List<ReceivePacket>();
            // Read can return null when nothing has arrived; the method then returns an empty
            // array rather than null.
            byte[] databuf = connection.Read();

            if (databuf != null)
            {
                // A read may yield zero or more complete frames; frames that ReceivePacket.Parse
                // rejects (null) are dropped.
                List<byte[]> dataCol = paker.InStream(databuf, databuf.Length);

                foreach (byte[] item in dataCol)
                {
                    ReceivePacket rp = ReceivePacket.Parse(item);
                    if (rp != null)
                    {
                        rpList.Add(rp);
                    }
                }
            }

            return rpList.ToArray();
        }

        //cmd = AT命令, param=AT命令參數, waitTime=等待回應逾時
        //stopWaitFlag=遇到此變數設定TRUE時，停止等待回傳
        //RETURN: PairAtValue陣列
        public override PairAtValue[] SendRequest(Connection connection, string cmd, string param, 
            int waitTime, ref bool stopWaitFlag)
        {
            // A fresh packer per call, so bytes from this exchange are not mixed with those
            // handled by ReceiveData.
            ZBPack paker = new ZBPack();
            List<PairAtValue> responseCol = new List<PairAtValue>();
            byte[] reqBytes = StrParamToBytes(cmd, param);
            byte[] databuf = null;                        

            if (remoteFlag)
            {
                databuf = paker.BuildFrame17(1, cmd.ToCharArray(), reqBytes, this.remoteSN, this.remoteNA);
            }
            else
            {
                databuf = paker.BuildFrame08(1, cmd.ToCharArray(), reqBytes);
            }

            if (databuf == null)
            {
                throw new Exception("Error building frame");
            }

            connection.Write(databuf, 0, databuf.Length);

            // Only ND is treated as expecting several replies.
            bool isRcvMulti = cmd.ToUpper() == "ND";
            // Budget in milliseconds, spent 20 ms per poll; a waitTime of 1000 allows about 50
            // reads.
            int timeCounter = waitTime;

            //Receiving
            while (timeCounter > 0 && !stopWaitFlag)
            {
                System.Threading.Thread.Sleep(20);
                timeCounter -= 20;

                databuf = connection.Read();

                if (databuf != null)
                {
                    List<byte[]> dataCol = paker.InStream(databuf, databuf.Length);

                    foreach (byte[] item in dataCol)
                    {
                        var resByteString = this.ResponseToString(param, item);

                        // Frames whose decoded command differs from the request are ignored.
                        if (resByteString.command == cmd)
                        {
                            responseCol.Add(resByteString);
                            // A match ends single-reply commands by zeroing the counter. For ND
                            // the full wait restarts, so collection stops only after waitTime
                            // passes with no new reply.
                            timeCounter = (isRcvMulti) ? waitTime : 0;

                            this.RaiseEvent<ResponseReceivedEventArgs>(ResponseReceived, new ResponseReceivedEventArgs(resByteString));//監聽AT模組的回應(監聽與測試用)
                        }
                    }
                }
            }

            // An ordinary command with no reply raises an exception, while ND simply returns an
            // empty array.
            if (responseCol.Count == 0 && !isRcvMulti)
            {
                throw new Exception("Device does not respond");
            }

            return responseCol.ToArray();
        }

        protected byte[] StrParamToBytes(string cmd, string param)
        {
            byte[] parmByte = null;

            // Empty or null parameters send no bytes; NI sends its text as ASCII.
            if (param == null || param.Length == 0)//沒有參數
            {
                parmByte = new byte[0];
            }
            else if (cmd == "NI")
            {
                parmByte = Encoding.ASCII.GetBytes(param);
            }
            else
            {
                // Other parameters are parsed as hex up to 32 bits and reversed into big-endian
                // order on a little-endian host. For example "1A2B" is sent as 00 00 1A 2B, always
                // four bytes. Non-hex text throws FormatException, and values over 32 bits throw
                // OverflowException.
                parmByte = BitConverter.GetBytes(Convert.ToUInt32(param, 16));
                Array.Reverse(parmByte);
            }

            return parmByte;
        }

        protected PairAtValue ResponseToString(string param, byte[] bytes)
        {
            string resString = "";
            PairAtValueB pvb = null;

            // Byte 3 of the frame picks the parser; any other value leaves pvb null.
            if (bytes[3] == 0x88)
            {
                pvb = ZBPack.GetParamFrame88(bytes);
            }
            else if (bytes[3] == 0x97)
            {
                pvb = ZBPack.GetParamFrame97(bytes);
            }

            if (pvb == null)
            {
                // An unrecognised frame gets an empty command, so SendRequest's command match
                // rejects it for any non-empty cmd.
                return new PairAtValue("", param, resString, "");
            }

            // An empty value leaves the result string empty.
            if (pvb != null && pvb.value.Length != 0)
            {
                if (pvb.command == "NI")
                {
                    resString = Encoding.ASCII.GetString(pvb.value);
                }
                else if (pvb.command == "ND")
                {
                    resString = NodeDiscoverToString(pvb.value);
                }
                else
                {
                    // Numeric replies arrive most significant byte first; reversing (done in place
                    // on pvb.value) and resizing to four bytes keeps the low four bytes. Value 12
                    // 34 becomes 34 12 00 00, which is 0x1234 and printed "1234" with no leading
                    // zeros.
                    byte[] resByteTemp = pvb.value;
                    Array.Reverse(resByteTemp);
                    Array.Resize(ref resByteTemp, 4);
                    resString = BitConverter.ToUInt32(resByteTemp, 0).ToString("X");
                }
            }

            return new PairAtValue(pvb.command, param, resString, pvb.status);
        }

        protected string NodeDiscoverToString(byte[] resBytes)
        {
            // Emits fields separated by '\r': 2, 4 and 4 bytes as hex, then text up to a zero
            // byte, then 2, 1, 1, 2 and 2 bytes as hex. Each byte becomes two lowercase hex
            // digits, so 0x0A is "0a".
            StringBuilder returnString = new StringBuilder();
            byte[] resBytesTemp = (byte[])resBytes.Clone();

            int bytePos = 0;
            for (; bytePos < (0 + 2); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            for (; bytePos < (2 + 4); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            for (; bytePos < (6 + 4); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            // The text field ends at the first zero byte, which is skipped; input shorter than
            // this layout raises IndexOutOfRangeException.
            for (; resBytesTemp[bytePos] != 0; bytePos++)
            {
                returnString.Append((char)resBytes[bytePos]);
            }
            bytePos++;//null byte;
            returnString.Append("\r");

            for (int start = bytePos; bytePos < (start + 2); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            for (int start = bytePos; bytePos < (start + 1); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            for (int start = bytePos; bytePos < (start + 1); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            for (int start = bytePos; bytePos < (start + 2); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }
            returnString.Append("\r");

            for (int start = bytePos; bytePos < (start + 2); bytePos++)
            {
                returnString.Append(Convert.ToString(resBytes[bytePos], 16).PadLeft(2, '0'));
            }

            return returnString.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cancels the inherited worker through Stop, then disposes it; this runs only for an
        /// explicit Dispose, not from a finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Stop();
                    _worker.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Raised through RaiseEvent once for each matching reply SendRequest receives.
        /// </summary>
        public override event EventHandler<ResponseReceivedEventArgs> ResponseReceived;
    }
}
