/*
 * Serializable data holders for a device's configuration: SIM card, time, alarm, discrete, counter
 * and analog inputs, Modbus polling and a proxy channel. Nearly all of them are bare public fields
 * with no logic. The one exception is MCKCfgModbusDevice, whose constructor fills its fixed block
 * of 16 measures with defaults. ModbusTemplate pairs one MCKCfgModbusCommon with an array of such
 * devices. MCKCfgProxyChannel carries an MCKCfgSchedule object in its shd field. Instances are
 * meant to be filled in by other code and then serialized as a whole.
 */
using System;

namespace brilavio.Controls.RegSettings
{
    [Serializable]
    public class MCKCfgSimCard
    {
        // Sim card props
        public short pinCode; //настройки симкард
        public string phone;
        public string apnName;
        public String apnLogin;
        public string apnPass;
    }

    [Serializable]
    public class MCKCfgTimeC
    {
        public byte month;
        public byte week;
        public byte weekday;
        public ushort time;
        /// <summary>
        /// Signed byte, so the offset stays within -128..127.
        /// </summary>
        public sbyte offset;
    }

    [Serializable]
    public class MCKCfgAlarmC
    {
        // Alarm props
        public byte flags;
        public string phone;
        public string email;
    }
    [Serializable]
    public class MCKCfgDscIn
    {
        public bool enabled;
        public byte typeD8;
        public byte bounce;
        public bool archive;
        public byte alarm;
        public string highLvlDesc;
        public string lowLvlDesc;
        public string leadingDesc;
        public string trailingDesc;
        public String channel_name;
        public String leadingMsg;
        public String trailingMsg;
    }
    [Serializable]
    public class MCKCfgDscOut
    {
        public bool enabled;
        public bool archive;
        public byte alarm;
        public byte typeInOn;
        public byte numInOn;
        public byte numEventOn;
        public byte typeInOff;
        public byte numInOff;
        public byte numEventOff;
        public String channel_name;
    }
    [Serializable]
    public class MCKCfgCntIn
    {
        public bool enabled;
        public byte deviceType;
        public byte unit;
        /// <summary>
        /// Double scale factor, unlike the float limits used by the analog input classes.
        /// </summary>
        public double scale;
        public byte count;
        public bool archive;
        public bool consumeLessEnabled;
        public double consumeLess;
        public string consumeLessMsg;
        public bool consumeMoreEnabled;
        public double consumeMore;
        public string consumeMoreMsg;
        public bool consumeNightEnabled;
        public double consumeNight;
        public string consumeNightMsg;
        public bool consumeAlarm;
        public bool rateDecEnabled;
        public float rateDec;
        public string rateDecMsg;
        public bool rateIncEnabled;
        public float rateInc;
        public string rateIncMsg;
        public bool rateAlarm;
        public bool initValueEnabled;
        /// <summary>
        /// Only meaningful alongside initValueEnabled, which is a separate flag, so a zero value
        /// here is still a valid setting.
        /// </summary>
        public int initValue;
        public byte counterType;
        public String channel_name;
    }
    [Serializable]
    public class MCKCfgAngIn
    {
        public bool enabled;
        public byte deviceType;
        public byte unit;
        public byte measurer;
        public byte signal;
        public float maxValue;
        public float minValue;
        public bool archive;
        public bool consumeLessEnabled;
        public float consumeLess;
        public string consumeLessMsg;
        public bool consumeMoreEnabled;
        public float consumeMore;
        public string consumeMoreMsg;
        public bool consumeAlarm;
        public bool rateDecEnabled;
        public float rateDec;
        public string rateDecMsg;
        public bool rateIncEnabled;
        public float rateInc;
        public string rateIncMsg;
        public bool rateAlarm;
        public String channel_name;
    }
    [Serializable]
    public class MCKCfgAngT
    {
        public bool enabled;
        public bool archive;
        public bool consumeLessEnabled;
        public float consumeLess;
        public string consumeLessMsg;
        public bool consumeMoreEnabled;
        public float consumeMore;
        public string consumeMoreMsg;
        public bool alarm;
    }
    [Serializable]
    public class MCKCfgAngC
    {
        public bool enabled;
        public byte battType;
        public byte battQuantity;
        public bool archive;
        public bool alarm;
        public string consumeLessMsg;
        public bool initChargeValueEnabled;
        public byte initChargeValue;
    }

    //  MB MODULE ========================
    [Serializable]
    public class MCKCfgModbusCommon
    {
        public byte splitter;
        public byte protocol;
        public byte uartType;
        /// <summary>
        /// Baud rate is the only UART setting wider than a byte, because common rates such as
        /// 115200 exceed 255.
        /// </summary>
        public Int32 uartBaudrate;
        public byte uartDatabits;
        public byte uartParity;
        public byte uartStopbits;
        public bool periodInSec;
        /// <summary>
        /// Unsigned 16-bit, so period, timeout and delay each range 0..65535; larger values cannot
        /// be stored.
        /// </summary>
        public UInt16 period;
        public UInt16 timeout;
        public UInt16 delay;
    }

    [Serializable]
    public class MCKCfgModbusDevice // per-device data
    {
        public bool enabled;
        public string name;
        public byte addr;          // MODBUS-устройства
        /// <summary>
        /// The array length of 16 is fixed here and repeated in the constructor loop, so changing
        /// one without the other either leaves null slots or throws IndexOutOfRangeException. This
        /// field initializer runs before the constructor body, so the array already exists when the
        /// loop fills it.
        /// </summary>
        public MCKCfgModbusMeasure[] meas = new MCKCfgModbusMeasure[16];

        public MCKCfgModbusDevice()
        {
            // Each slot gets its own new measure object, so no element is null and no two devices
            // share measure objects. Each default has addr 1 and all three alarm flags set to
            // true. Every other field keeps its type default: enabled is false, the limits are 0
            // and the messages are null.
            for (int i = 0; i < 16; i++)
                meas[i] = new MCKCfgModbusMeasure { addr = 1,  dp_alarm = true, delta_alarm = true, delta2_alarm = true };
        }
    }


    [Serializable]
    public class MCKCfgModbusMeasure // per-measure data
    {
        public bool enabled;
        public string name;
        public byte type;
        public byte unit;
        public byte fmt;
        public byte bigEnd;
        public byte typeReg;
        /// <summary>
        /// A 16-bit register address, 0..65535. A new measure built by the device constructor
        /// starts at 1.
        /// </summary>
        public UInt16 addr;
        public byte is_counter;
        public bool dp_min_en;
        public bool dp_max_en;
        public double dp_min;
        public double dp_max;
        public bool dp_alarm;
        public String dp_min_msg;
        public String dp_max_msg;
        public bool delta_min_en;
        public bool delta_max_en;
        public double delta_min;
        public double delta_max;
        public bool delta_alarm;
        public String delta_min_msg;
        public String delta_max_msg;
        public bool delta2_min_en;
        public bool delta2_max_en;
        public double delta2_min;
        public double delta2_max;
        public bool delta2_alarm;
        public String delta2_min_msg;
        public String delta2_max_msg;
    };
    //  END OF MB MODULE ========================

    //  PROXY CHANNEL ========================    
    [Serializable]
    public class MCKCfgProxyChannel // proxy channel (P)
    {
        public Int32 chnlIp;
        public UInt16 chnlPort;
        /// <summary>
        /// The field is not initialized here, so shd is null until other code assigns a schedule.
        /// </summary>
        public MCKCfgSchedule shd; //settings from shedule class
        public UInt16 chnlTimeout;
        public byte chnlProtocol;
        public byte uartType;
        public Int32 uartBaudrate;
        public byte uartDatabits;
        public byte uartParity;
        public byte uartStopbits;
    }

    [Serializable]
    public class ArrayOfBytes
    {
        /// <summary>
        /// Like ArrayOfString, this wraps a single value in its own object rather than holding an
        /// array.
        /// </summary>
        public byte value;
    }

    [Serializable]
    public class ModbusTemplate
    {
        public MCKCfgModbusCommon modbusCommon;
        /// <summary>
        /// The array is not allocated here and stays null until it is assigned. Each
        /// MCKCfgModbusDevice placed in it brings its own 16 default measures.
        /// </summary>
        public MCKCfgModbusDevice[] modbus;
    }
    [Serializable]
    public class MCKCfgProxyModbus
    {
        public bool AngCntDscIn;
        public bool ModbusIn;
        public bool Tech;
        public int typeSchedule;
        public int timeout;
        public int cntPooling;
        /// <summary>
        /// The service address is held as a plain int, with the port kept separately in
        /// servicePort.
        /// </summary>
        public int serviceIp;
        public UInt16 servicePort;
        public int source;
    }
}
