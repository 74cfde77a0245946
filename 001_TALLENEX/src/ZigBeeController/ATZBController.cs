/*
 * Talks to a radio module in AT command mode over a connection. Each request is built as ASCII
 * text and written, then the reply is polled in 20 ms steps and split at carriage returns into
 * PairAtValue records. Each record is returned and also raised through ResponseReceived.
 * EnterToCommandMode uses the same path with +++ and reports whether the first reply is OK. ND is
 * handled apart: its records end at a blank line, and the wait restarts after each record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZigBeeController
{
    public class ATZBController : ZBController
    {
        public override event EventHandler<ResponseReceivedEventArgs> ResponseReceived;

        public ATZBController() { }

        public override bool EnterToCommandMode()
        {
            // Pauses one second before the escape sequence, and sends +++ without a carriage
            // return.
            System.Threading.Thread.Sleep(1000);
            bool init = false;
            PairAtValue[] res = SendRequest(_connection, "+++", null, 1800, ref init);
            // Returns false when the first reply is anything but OK; no reply at all throws from
            // SendRequest instead.
            return (res.Length > 0 && res[0].status == "OK");
        }

        public override void LeaveToCommandMode()
        {
            return;
        }

        public override PairAtValue[] SendRequest(TALLENEX.CustomControls.Con.Connection connection, string cmd, string param, int waitTime, ref bool stopWaitFlag)
        {
            List<byte> data = new List<byte>();
            List<PairAtValue> result = new List<PairAtValue>();
            byte[] request = GetRequest(cmd, param);
            connection.Write(request, 0, request.Length);
            // ND replies span several lines, so they are framed by a blank line rather than a
            // single carriage return.
            bool ND = (cmd.ToUpper() == "ND");
            bool isCompletePackFound = false;
            // i counts the remaining milliseconds, so a waitTime of 1800 allows at most 90 polls.
            // stopWaitFlag is checked before each poll.
            for (int i = waitTime; i > 0 & stopWaitFlag == false; )
            {
                Thread.Sleep(20);
                i -= 20;
                byte[] nextBytes = connection.Read();
                if(nextBytes!=null)
                    foreach (byte b in nextBytes)
                    {
                        if (b == 13)
                        {
                            if (ND)
                            {
                                // In ND mode a first CR is stored in data; a second CR right after
                                // it closes the record, drops the stored CR and restarts the full
                                // wait. For example, "1234\r5678\r\r" gives "1234\r5678". A CR
                                // with nothing buffered ends the wait.
                                if (data.Count > 0 && data[data.Count - 1] == 13)
                                {
                                    data.RemoveAt(data.Count - 1);
                                    isCompletePackFound = true;
                                    i = waitTime;
                                }
                                else
                                    if (data.Count == 0)
                                        i = 0;
                            }
                            else
                            {
                                // For other commands the first CR ends both the reply and the
                                // wait; the CR itself is not kept.
                                isCompletePackFound = true;
                                i = 0;
                            }
                        }
                        if (isCompletePackFound)
                        {
                            string response = Encoding.ASCII.GetString(data.ToArray());
                            string curretValue = "", statusValue = "";
                            // OK and ERROR go to status and any other text goes to value, so at
                            // least one of the two stays empty.
                            if (response == "OK" || response == "ERROR")
                                statusValue = response;
                            else
                                curretValue = response;
                            PairAtValue commandResult = new PairAtValue(cmd, param, curretValue, statusValue);
                            result.Add(commandResult);
                            RaiseEvent<ResponseReceivedEventArgs>(ResponseReceived, new ResponseReceivedEventArgs(commandResult));
                            isCompletePackFound = false;
                            data.Clear();
                        }
                        else
                        {
                            data.Add(b);
                        }
                        // Once the wait is over, any remaining bytes of this chunk are left
                        // unread.
                        if (i == 0)
                            break;
                    }
            }
            // An empty ND result is returned as is; any other command with no record throws.
            if (result.Count == 0 && ND == false)
                throw new Exception("Device does not respond");
            return result.ToArray();
        }

        private byte[] GetRequest(string cmd, string param)
        {
            string request = "";
            // A two-letter cmd such as "id" with param "3332" becomes "ATID3332\r". Any other cmd
            // yields no bytes, so nothing is written.
            if (cmd == "+++")
                request = cmd;
            else
                if (cmd.Length == 2)
                    request = String.Format("AT{0}{1}\r", cmd.ToUpper(), (param == null) ? "" : param);
            return Encoding.ASCII.GetBytes(request);
        }
    }
    public class ResponseReceivedEventArgs : EventArgs
    {
        public readonly PairAtValue pav;

        public ResponseReceivedEventArgs(PairAtValue pairAV) { pav = pairAV; }
    }
    /// <summary>
    /// One reply record: the command and parameter sent, with the reply text in value or status.
    /// </summary>
    public class PairAtValue
    {
        public readonly string command;
        public readonly string param;
        public readonly string value;
        public readonly string status;
        public PairAtValue(string pCommand, string pParam, string pValue, string pStatus)
        {
            command = pCommand;
            param = pParam;
            value = pValue;
            status = pStatus;
        }
    }
}
