/*
 * Holds the service settings, which are split across two files beside the executable. items.xml
 * supplies the modem COM port number and the data endpoint. config.ini supplies the connection
 * string, SNTP server, log level, IP list flags and the number embedded in slf_id. The constructor
 * sets defaults and then calls Load, which reads the XML and then the INI; Save rewrites the XML
 * from a fixed template and then the INI. Read failures are written to the console and leave the
 * current values in place.
 */
using System;
using System.Xml;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using IniParser;
using System.Data.Odbc;

namespace brilavio.SvcSettings {
    public class XmlToolModel
    {
        private static readonly string mXmlFilePath = Path.Combine(
            brilavio.Controls.RegSettings.GlobalParam.ExePath, "items.xml");
        private static readonly string mConfigFilePath = Path.Combine(
            brilavio.Controls.RegSettings.GlobalParam.ExePath, "config.ini");

        private IPEndPoint mDiagIpEp;
        private IPEndPoint mDataIpEp;
        /// <summary>
        /// Stays -1 until items.xml gives a valid COM port.
        /// </summary>
        private int mDataPortN;
        public string OdbcConStr = "";
        public string SntpServer = "";
        /// <summary>
        /// Stays -1 unless config.ini holds a well-formed slf_id.
        /// </summary>
        private int mCCCCCC = 0;
        public string logLvl = "0";
        public string useIpWhiteList = "0";
        public string useIpBlackList = "0";

        public XmlToolModel()
        {
            // Kept only when config.ini cannot be read; a readable file without the key yields an
            // empty string instead.
            OdbcConStr = "DSN=;UID=;PWD=;";
            mDiagIpEp = new IPEndPoint(new IPAddress(new byte[4]), 0);
            mDataIpEp = new IPEndPoint(new IPAddress(new byte[4]), 0);
            mDataPortN = -1;
            mCCCCCC = -1;
            logLvl = "0";
            useIpWhiteList = "0";
            useIpBlackList = "0";
            Load();
        }

        ~XmlToolModel()
        {
        }

        /// <summary>
        /// gsm modem port
        /// </summary>
        public int DataPortNumber
        {
            get { return mDataPortN; }
            // Values outside 0 to 254 are ignored, so setting 300 keeps the old number.
            set { if (value >= 0 && value < 255) mDataPortN = value; }
        }

        public IPEndPoint DataEndPoint
        {
            get { return mDataIpEp; }
            set { mDataIpEp = value; }
        }

        public IPEndPoint DiagEndPoint
        {
            // Nothing after the constructor assigns this, so it stays at the all-zero address with
            // port 0.
            get { return mDiagIpEp; }
        }

        public int CCCCCC
        {
            get { return mCCCCCC; }
            set 
            { 
                // Accepts 0 to 1000000 inclusive; -5 or 1000001 leave the value unchanged.
                if (value >= 0 && !(value > 1000000)) mCCCCCC = value; 
            }
        }
        public string ServerId
        {
            // With 42 this gives 1000200004200010, which is 16 characters. Values of 1000000 or -1
            // (formatted as -000001) give 17 characters, which LoadODBCCfg reads back as -1.
            get { return "10002" + mCCCCCC.ToString("000000") + "00010"; }
        }


        public void Load()
        {
            // 1) xml
            // /config/item_switch_modem[@name=Gateway]/supplier[@link=0]/connector_serial[@port_name=COM39] // gsm modem port nn,nn,nn
            // /config/item_switch_ident[@name=Common]/supplier[@link=0]/connector_socket[@ip=0.0.0.0,@port=65535] // plc line clients in port=port
            XmlDocument xmlDoc = null;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.Load(mXmlFilePath);
            }
            catch (Exception e)
            {
                System.Console.Write(e.Message);
            }
            // xmlDoc is created before loading, so it is non-null even after a failed load; the
            // empty document then matches no node and nothing changes.
            if (xmlDoc != null)
            {
                // here parsing ---->>
                XmlElement supplierNode = xmlDoc.SelectSingleNode(
                "/child::config/child::item_switch_modem[@name='Gateway']/child::supplier[@link='0']/child::connector_serial") as XmlElement;
                if (supplierNode != null)
                {
                    String portAtr = supplierNode.GetAttribute("port_name");
                    // COM39 passes and becomes 39; COM300 matches the pattern but overflows byte,
                    // so the port is left as it was.
                    if (Regex.IsMatch(portAtr, "^COM\\d{1,3}$", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                    {
                        byte pN;
                        if (byte.TryParse(portAtr.Substring(3), out pN))
                            mDataPortN = pN;

                    }
                }

                // GetAttribute returns an empty string for a missing attribute. A missing or
                // invalid ip or port therefore throws and is caught, keeping the previous
                // endpoint.
                supplierNode = xmlDoc.SelectSingleNode(
                "/child::config/child::item_switch_ident[@name='Common']/child::supplier[@link='0']") as XmlElement;
                if (supplierNode != null)
                {
                    supplierNode = supplierNode.SelectSingleNode("child::connector_socket") as XmlElement;
                    if (supplierNode != null)
                    {
                        try
                        {
                            mDataIpEp = new IPEndPoint(IPAddress.Parse(supplierNode.GetAttribute("ip")),
                                int.Parse(supplierNode.GetAttribute("port")));
                        }
                        catch (Exception e)
                        {
                            System.Console.Write(e.Message);
                        }
                    }
                }
            }

            // The INI is read even when the XML step found nothing.
            LoadODBCCfg();
        }

        private void LoadODBCCfg()
        {
            FileIniDataParser fileParser = new FileIniDataParser();
            IniParser.Model.IniData parsedData = null;
            try
            {
                // On failure parsedData stays null and every INI-backed field keeps its value.
                parsedData = fileParser.ReadFile(mConfigFilePath);
            }
            catch (Exception e)
            {
                System.Console.Write(e.Message);
            }

            if (parsedData != null)
            {
                // A key that is absent falls back to the default shown, and so does a missing
                // section, which the parser gives as an empty one.
                OdbcConStr = parsedData["db"]["connection_string"] ?? "";
                SntpServer = parsedData["time"]["sntpServer"] ?? "";
                logLvl = parsedData["manager"]["logLvl"] ?? "0";
                useIpWhiteList = parsedData["manager"]["useIpWhiteList"] ?? "0";
                useIpBlackList = parsedData["manager"]["useIpBlackList"] ?? "0";
                String slf_id = parsedData["manager"]["slf_id"];
                // slf_id is the 16-character ServerId form: CCCCCC is its six digits after the
                // first five; mCCCCCC ends up -1 when slf_id is missing, not 16 long or not a number.
                if (!(slf_id != null && slf_id.Length == 16) || !int.TryParse(slf_id.Substring(5, 6), out mCCCCCC)) mCCCCCC = -1;   
            }
        }

        public void Save()
        {
            string xmlTemplate =
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
                "<config ver=\"1.0\">\r\n" +
                "  <item_switch_modem name=\"Gateway\" active=\"true\" call_break=\"20\">\r\n" +
                "    <supplier link=\"0\">\r\n" +
                "      <connector_serial port_name=\"{0}\" baudrate=\"115200\" format=\"8;none;1\" flow_control=\"none\" />\r\n" +
                "      <protocol_proxy />\r\n" +
                "    </supplier>\r\n" +
                "  </item_switch_modem>\r\n" +
                "  <item_switch_ident name=\"Common\" active=\"true\">\r\n" +
                "    <supplier link=\"0\" ident=\"pm_v1,,\">\r\n" +
                "      <connector_socket role=\"server\" ip=\"{1}\" port=\"{2}\" />\r\n" +
                "    </supplier>\r\n" +
                "  </item_switch_ident>\r\n" +
                "</config>";

            // Port 0 writes an empty port_name and -1 writes COM-1. Neither matches Load's
            // pattern, so a fresh instance reads both back as -1.
            String portName = mDataPortN == 0 ? "" : "COM" + mDataPortN;
            StreamWriter writer = new StreamWriter(mXmlFilePath);
            // Only the port name, address and port vary. The baud rate and the other attributes
            // are fixed, so any other edits to items.xml are overwritten.
            writer.Write(String.Format(xmlTemplate, portName, mDataIpEp.Address, mDataIpEp.Port));
            writer.Close();

            SaveODBCCfg();
        }

        /// <summary>
        /// Builds a new IniData, so config.ini ends up with exactly these six keys; slf_id is
        /// written as ServerId, the form LoadODBCCfg parses back.
        /// </summary>
        public void SaveODBCCfg()
        {
            IniParser.Model.IniData iniData = new IniParser.Model.IniData();
            iniData["db"]["connection_string"] = OdbcConStr;
            iniData["time"]["sntpServer"] = SntpServer;
            iniData["manager"]["slf_id"] = ServerId;
            iniData["manager"]["logLvl"] = logLvl;
            iniData["manager"]["useIpWhiteList"] = useIpWhiteList;
            iniData["manager"]["useIpBlackList"] = useIpBlackList;

            FileIniDataParser fileParser = new FileIniDataParser();
            fileParser.WriteFile(mConfigFilePath, iniData, null);
        }
    }
}
