/*
 * Holds WinForms controls and small value types for a settings UI: a text box that shows a grey
 * italic hint while empty, a month calendar that colours each day by a weekend rule overridden by
 * a list of exclusions, and serial and network configuration structs that convert to and from text
 * and XML child elements. Apart from the constructor, the calendar changes its per-type day counts
 * only in the Start setter and SetExclusion, which keeps them in step with the exclusion list.
 * ShdExclusion also packs into two bytes, with its type in the top two bits of the first byte.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;

namespace brilavio.Controls
{
  /// <summary>
  /// Tracks with isPlaceHolder whether Text holds the hint, so Value can report an empty string
  /// while the hint is shown. Focus events remove the hint on entry and put it back on leaving if
  /// nothing was typed.
  /// </summary>
  public class PlaceHolderTextBox : TextBox
  {
    /// <summary>
    /// Setting a non-empty value first clears the hint state and restores normal styling. Setting
    /// null or empty goes through setPlaceholder, which shows the hint again.
    /// </summary>
    public string Value {
      get => isPlaceHolder? "": Text;
      set {
        if(!string.IsNullOrEmpty(value)) {
          removePlaceHolder();
          Text = value;
        } else {
          Text = value;
          setPlaceholder();
        }
      }
    }
    private string _placeHolderText;
    public string PlaceHolderText
    {
      get => _placeHolderText;
      set {
        // If the old hint is on screen it is cleared so the new one replaces it. Typed text stays,
        // and setPlaceholder then does nothing because Text is not empty.
        if (Text.Equals(_placeHolderText))
        {
          Text = "";
        }
        _placeHolderText = value;
        setPlaceholder();
      }
    }

    /// <summary>
    /// Starts true while Text is empty, so the first focus still runs removePlaceHolder and
    /// switches to regular styling.
    /// </summary>
    private bool isPlaceHolder = true;
    public PlaceHolderTextBox() {
      this.GotFocus += new System.EventHandler(removePlaceHolder);
      this.LostFocus += new System.EventHandler(setPlaceholder);
    }

    void setPlaceholder(object sender, EventArgs e)
    {
      setPlaceholder();
    }

    void removePlaceHolder(object sender, EventArgs e)
    {
      removePlaceHolder();
    }

    /// <summary>
    /// Acts only when Text is empty. The font is rebuilt with the same family and size because a
    /// Font's style cannot be changed in place.
    /// </summary>
    void setPlaceholder()
    {
      if (string.IsNullOrEmpty(Text))
      {
        Text = PlaceHolderText;
        this.ForeColor = System.Drawing.Color.Gray;
        this.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size, FontStyle.Italic);
        isPlaceHolder = true;
      }
    }

    /// <summary>
    /// Acts only while the hint is shown, so focusing a box with real text leaves it untouched.
    /// </summary>
    void removePlaceHolder()
    {
      if (isPlaceHolder)
      {
        Text = "";
        this.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular);
        isPlaceHolder = false;
      }
    }
  }

  /// <summary>
  /// Draws one month as a grid of cells, each one eighth of the control in both directions. The top
  /// row holds the caption and the left column the weekday names; each further column is one week,
  /// with days running downward.
  /// </summary>
  public class SheduleCalendar : UserControl
  {
    /// <summary>
    /// Indexed by the numeric DayTypes value: W, H, F, S in that order.
    /// </summary>
    static Brush[] mDayBrushes = new Brush[] {
      System.Drawing.Brushes.Transparent, System.Drawing.Brushes.Green,
      System.Drawing.Brushes.Pink, System.Drawing.Brushes.SkyBlue,
    };

    System.ComponentModel.IContainer components = null;

    DateTime mStart;
    List<ShdExclusion> mExclusions;
    DateTime mSelectedDay;
    /// <summary>
    /// Number of days in the shown month for each DayTypes value, index 0 to 3.
    /// </summary>
    int[] mStat;

    public SheduleCalendar() : base()
    {
      this.InitializeComponent();

      this.mExclusions = new List<ShdExclusion>();
      this.mStat = new int[4];

      DateTime dt = DateTime.Now;
      this.Start = new DateTime(dt.Year, dt.Month, 1);
      this.mSelectedDay = this.mStart;
    }

    /// <summary>
    /// Ignores any date that is not the first of a month. A new month resets the selection and
    /// recounts from scratch, putting Saturdays and Sundays in slot 1 and other days in slot 0. The
    /// exclusion list is not consulted here.
    /// </summary>
    public DateTime Start
    {
      get => mStart;
      set {
        if(value.Day == 1) {
          mStart = value;
          mSelectedDay = value;
          mStat = new int[4];
          for (int i = 0; i < System.DateTime.DaysInMonth(mStart.Year, mStart.Month); i++)
            mStat[(IsHoliday(mStart.AddDays(i)) ? 1 : 0)]++;
          Invalidate();
        }
      }
    }

    public ShdExclusion[] Exclusions => mExclusions.ToArray();

    public DateTime SelectedDay => mSelectedDay;

    /// <summary>
    /// Returns a copy so callers cannot change the counts.
    /// </summary>
    public int[] Stat => (int[])mStat.Clone();

    /// <summary>
    /// Linear search comparing Offset with a day of the year counted from 1; returns the first
    /// match or -1.
    /// </summary>
    private int GetExclusionIdx(int dayOfYear)
    {
      var idx = -1;
      for (int i = 0; i < mExclusions.Count; i++)
        if (mExclusions[i].Offset == dayOfYear)
        {
          idx = i;
          break;
        }
      return idx;
    }

    private bool IsHoliday(DateTime dt)
    {
      return dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday;
    }

    public void ClearExclusions()
    {
      mExclusions.Clear();
    }

    /// <summary>
    /// Offset is a day of the year from 1, resolved against the shown year. With February shown,
    /// offset 32 gives February 1 and is accepted, while offset 70 falls in March and is rejected.
    /// Any existing exclusion for the day is dropped first, moving its count back to the base type.
    /// A request equal to that existing exclusion returns false with nothing changed.
    /// </summary>
    public bool SetExclusion(ShdExclusion exc)
    {
      var date = new DateTime(mStart.Year, 1, 1).AddDays(exc.Offset - 1);
      if (date.Month != mStart.Month) return false;

      var modified = false;
      var isHoliday = IsHoliday(date);
      var idx = GetExclusionIdx(exc.Offset);
      if (idx != -1)
      {
        if (mExclusions[idx].DayType == exc.DayType) return false;
        mStat[(int)(mExclusions[idx].DayType)]--;
        mExclusions.RemoveAt(idx);
        mStat[isHoliday ? 1 : 0]++;
        modified = true;
      }

      // Stores the exclusion only if it changes the base type: W only on a weekend, H only on a
      // weekday, F and S on any day. When stored, one count moves from the base slot to the new
      // type's slot. So asking for a day's base type just removes an override.
      if (!(exc.DayType <= (byte)ShdExclusion.DayTypes.H && !(exc.DayType == 0 && isHoliday)) ||
        exc.DayType == 1 && !isHoliday)
      {
        mStat[isHoliday ? 1 : 0]--;
        mExclusions.Add(exc);
        mStat[exc.DayType]++;
        modified = true;
      }

      if (modified) Invalidate();

      return modified;
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      // Records the clicked day without repainting.
      mSelectedDay = XYtoDate(e.X, e.Y);

      base.OnMouseUp(e);
    }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      var p = new System.Drawing.Point(e.X, e.Y);
      var dt = XYtoDate(e.X, e.Y);

      base.OnMouseDown(e);
    }

    /// <summary>
    /// A day's type is its weekday or weekend base unless an exclusion with the same day of year
    /// overrides it. The brush follows that type, and the cell is shrunk by one pixel on each side
    /// to leave a gap.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      // caption
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

      var year = mStart.Year;
      var month = mStart.Month;
      var brush = new SolidBrush(this.ForeColor);
      var format = new StringFormat();
      format.Alignment = StringAlignment.Center;
      format.LineAlignment = StringAlignment.Center;

      var title = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month) + " " + year.ToString();
      var rect = new Rectangle(0, 0, this.Width, this.Height / 8);
      e.Graphics.DrawString(title, this.Font, brush, rect, format);

      // Row labels start at the culture's first day of the week, matching the row order DateRect
      // uses.
      for (int i = 0; i < 7; i++)
      {
        var day = new Rectangle(0, (1 + i) * this.Height / 8, this.Width / 8, this.Height / 8);
        e.Graphics.DrawString(LocalDayName(i), this.Font, brush, day, format);
      }

      for (int i = 1; i <= DateTime.DaysInMonth(year, month); i++)
      {
        var dt = new DateTime(year, month, i);
        var r = DateRect(dt);

        // базовый тип дня
        var dtype = IsHoliday(dt) ? ShdExclusion.DayTypes.H : ShdExclusion.DayTypes.W;

        // поиск список исключений
        var idx = GetExclusionIdx(dt.DayOfYear);
        if (idx != -1)
          dtype = (ShdExclusion.DayTypes)mExclusions[idx].DayType;

        e.Graphics.FillRectangle(mDayBrushes[(byte)dtype], Rectangle.Inflate(r, -1, -1));
        e.Graphics.DrawString(i.ToString(), this.Font, brush, r, format);
      }

      base.OnPaint(e);
    }

    /// <summary>
    /// Прямоугольник по дате (с учетом границ)
    /// </summary>
    /// <param name="dt">Дата в прямоугольнике</param>
    private Rectangle DateRect(DateTime dt)
    {
      var date = new DateTime(dt.Year, dt.Month, 1);
      var dayOfFirst = (int)date.DayOfWeek;
      var dayOfFirstWeek = (int)(CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
      // Days from the week's first day to the first of the month, modulo 7. A month starting on
      // Sunday under a Monday-first culture gives 7 - 1 + 0 = 6.
      var add = dayOfFirstWeek <= dayOfFirst ? dayOfFirst - dayOfFirstWeek : 7 - dayOfFirstWeek + dayOfFirst;
      var doy = (int)((dt - date).TotalDays + add); // 0-based index
      var width = this.Width / 8;
      var height = this.Height / 8;
      // Column 0 and row 0 hold labels, hence the 1 +. With add 6 the 10th has index 15, so it
      // lands in column 3, row 2.
      var X = (1 + doy / 7) * width;
      var Y = (1 + doy % 7) * height;
      return new Rectangle(X, Y, width, height);
    }

    private DateTime XYtoDate(int X, int Y)
    {
      var date = new DateTime(mStart.Year, mStart.Month, 1);
      var dayOfFirst = (int)date.DayOfWeek;
      var dayOfFirstWeek = (int)(CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
      var add = dayOfFirstWeek <= dayOfFirst ? dayOfFirst - dayOfFirstWeek : 7 - dayOfFirstWeek + dayOfFirst;
      var width = this.Width / 8;
      var height = this.Height / 8;
      // Inverse of DateRect: column 3, row 2 with add 6 gives 14 + 1 - 6 = 9, the 10th. Clicks on
      // labels or empty cells clamp to the first or last day of the month.
      var doy = (X / width - 1) * 7 + (Y / height - 1) - add;
      if (doy < 0) doy = 0;
      if (doy >= DateTime.DaysInMonth(date.Year, date.Month)) doy = DateTime.DaysInMonth(date.Year, date.Month) - 1;
      date = date.AddDays(doy);
      return date;
    }

    /// <summary>
    /// Calculates the offset necessary for an object of size lObject to be centered within lField.
    /// If align is not Far, returns 0.
    /// </summary>
    /// <param name="offset">The distance from one end of the field to the beginning of the area where the object will fit</param>
    /// <param name="lField">The total length of the area where the object will fit</param>
    /// <param name="lObject">The length of the object</param>
    /// <param name="align">Alignment mode - adjust, negative or positive side of object</param>
    /// <returns>The calculated offset</returns>
    private static float getOff(float offset, float lField, float lObject, int align)
    {
      // With offset 10, field 100 and object 40 it returns 40.
      if (align == (int)StringAlignment.Far)
        return (offset + (lField - lObject) / 2);
      else return 0;
    }

    /// <summary>
    /// name of day of week.
    /// </summary>
    /// <param name="index">0-based number</param>
    private static string LocalDayName(int index)
    {
      var culture = CultureInfo.CurrentCulture;
      var dayOfFirstWeek = (int)(culture.DateTimeFormat.FirstDayOfWeek);
      // Counts from the culture's first weekday and wraps past Saturday. Under a Monday-first
      // culture, index 6 gives 7, which wraps to 0, Sunday.
      var dayOfDisplay = dayOfFirstWeek + index;
      if (dayOfDisplay >= 7) dayOfDisplay -= 7;
      return culture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)dayOfDisplay);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // SheduleCalendar
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Name = "SheduleCalendar";
      this.Size = new System.Drawing.Size(192, 192);
      this.ResumeLayout(false);

    }
    #endregion
  }

  /// <summary>
  /// Packs a serial setup into two bytes. mBaudrate indexes Baudrates; in mFormat, bit 0 is stop
  /// bits minus 1, bits 1 to 3 the Parities index, and bits 4 and 5 data bits minus 5.
  /// </summary>
  public struct ComCfg
  {
    static readonly int[] Baudrates = new int[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
    static readonly string[] Parities = new string[] { "none", "odd", "even", "mark", "space" };

    public byte mBaudrate, mFormat;

    public ComCfg(byte baudrate, byte cormat)
    {
      // A struct constructor must assign every field before its property setters can be called;
      // these values are then overwritten.
      mBaudrate = 5;
      mFormat = 0x30;
      Baudrate = baudrate;
      Format = cormat;
    }

    public static ComCfg Default {
      get { var c = new ComCfg();
        c.mBaudrate = 5; 
        // Reads through ToString as 9600 7 none 1, since only the low two bits of the data-bits
        // field are used.
        c.mFormat = 0x60;
        return c;
      }
    }

    public byte Baudrate {
      get => mBaudrate;
      // Values above 9 clamp to the last table entry, keeping ToString's lookup in range.
      set { if (value > 9) value = 9; mBaudrate = value; }
    }
    public byte Format {
      get => mFormat;
      // A parity field above 4 would fall outside Parities. Masking with 0x31 keeps the data and
      // stop bits and sets parity to none, so 0x3E becomes 0x30.
      set { if (((value >> 1) & 0x07) > 4) value &= 0x31; mFormat = value; }
    }

    /// <summary>
    /// Missing elements leave the field as it is. baudrate is a decimal table index and format two
    /// hex digits. Text that fails to parse yields 0, which means 300 baud or 5 none 1.
    /// </summary>
    public void LoadXml(XmlElement elem)
    {
      var nodes = new[] { "baudrate", "format" };
      foreach (var it in nodes)
      {
        var node = elem.SelectSingleNode(it) as XmlElement;
        if (null == node) continue;
        byte val;
        switch (it)
        {
          case "baudrate": byte.TryParse(node.InnerText, out val); Baudrate = (byte)val; break;
          case "format": byte.TryParse(node.InnerText, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val); Format = val; break;
        }
      }
    }

    /// <summary>
    /// Writes only the two child elements, in the form LoadXml reads; the caller opens and closes
    /// the enclosing element.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("baudrate"); writer.WriteString(Baudrate.ToString()); writer.WriteEndElement();
      writer.WriteStartElement("format"); writer.WriteString(Format.ToString("X2")); writer.WriteEndElement();
    }

    public override string ToString()
    {
      // Index 6 with format 0x35 gives 19200 8 even 2.
      return Baudrates[Baudrate] + " " + ((Format >> 4 & 0x03) + 5) + " " + Parities[Format >> 1 & 0x07] + " " + ((Format & 0x01) + 1);
    }

    /// <summary>
    /// Expects exactly four fields separated by single spaces; int.Parse throws on non-numbers, and
    /// the parity name must match exactly. For example, 9600 8 odd 1 yields index 5 and format (3
    /// &lt;&lt; 4) + (1 &lt;&lt; 1) + 0 = 0x32.
    /// </summary>
    public static ComCfg Parse(string value)
    {
      if (value == null) throw new System.ArgumentNullException();

      var components = value.Split(' ');
      if (!(components.Length == 4)) throw new ArgumentException();

      var baudrateRaw = int.Parse(components[0]);
      var b = System.Array.FindIndex(Baudrates, x => x == baudrateRaw); // 0 - based value
      if (-1 == b) throw new ArgumentException();

      var bitsPerByteRaw = int.Parse(components[1]);
      if (bitsPerByteRaw < 5 || bitsPerByteRaw > 8) throw new ArgumentException();
      var bitsPerByte = bitsPerByteRaw - 5; // 0 - based value

      var parityRaw = System.Array.FindIndex(Parities, x => x.Equals(components[2]));
      if (-1 == parityRaw) throw new ArgumentException();

      var stoppingBitRaw = int.Parse(components[3]);
      if (stoppingBitRaw < 1 || stoppingBitRaw > 2) throw new ArgumentException();
      var stoppingBit = stoppingBitRaw - 1; // 0 - based value
      
      return new ComCfg((byte)b, (byte)((bitsPerByte << 4) + (parityRaw << 1) + stoppingBit));
    }
  }

  /// <summary>
  /// Keeps an IPv4 address as the int BitConverter makes from its four bytes in machine byte order.
  /// ToString and WriteXml turn it back through the same call, so the int value depends on byte
  /// order but the text does not.
  /// </summary>
  public struct SocketCfg
  {
    public int Ip;
    public ushort Port;

    public SocketCfg(int ip, ushort port)
    {
      Ip = ip;
      Port = port;
    }

    public static SocketCfg Default => new SocketCfg(0, 0);
    public override string ToString()
    {
      return (new System.Net.IPAddress(BitConverter.GetBytes(Ip))).ToString() + ":" + Port;
    }

    public void LoadXml(XmlElement elem)
    {
      var nodes = new[] { "ip", "port" };
      foreach (var it in nodes)
      {
        var node = elem.SelectSingleNode(it) as XmlElement;
        if (null == node) continue;
        switch (it)
        {
          // Unparseable ip text leaves Ip as it was, while ushort.TryParse sets Port to 0 on
          // failure.
          case "ip": IPAddress ipAddr; if (IPAddress.TryParse(node.InnerText, out ipAddr)) Ip = BitConverter.ToInt32(ipAddr.GetAddressBytes(), 0); break;
          case "port": ushort.TryParse(node.InnerText, out Port); break;
        }
      }
    }

    public void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("ip"); writer.WriteString((new System.Net.IPAddress(BitConverter.GetBytes(Ip))).ToString()); writer.WriteEndElement();
      writer.WriteStartElement("port"); writer.WriteString(Port.ToString()); writer.WriteEndElement();
    }
  }

  /// <summary>
  /// One day override: Offset is a day of the year from 1, and DayType a DayTypes value.
  /// </summary>
  public struct ShdExclusion
  {
    public enum DayTypes : byte
    {
      W = 0, // weekday
      H = 1, // holiday
      F = 2, // force the day to the weekday
      S = 3, // force the day to the public holiday
    };

    byte mDayType;
    ushort mOffset;

    public byte DayType { get => mDayType; set => mDayType = (byte)(value & 0x0F); }
    public ushort Offset { get => mOffset;
      // Clamped to 396, so the high byte is at most 1 and fits the two low bits of the first byte
      // in Bytes.
      set { if (value > 396) value = 396; mOffset = value; }
    }

    public byte[] Bytes
    {
      get { var buf = new byte[2]; 
        // Type S at offset 300 (0x12C) packs as 0xC1, 0x2C; only the type's low two bits survive
        // the shift.
        buf[0] = (byte)(((mDayType << 6) | (mOffset >> 8))); buf[1] = (byte)(mOffset & 0xFF);
        return buf;}
      // Needs at least two bytes. The type comes from the top two bits, and the offset from the
      // low two bits of the first byte plus the second byte.
      set { mDayType = (byte)(value[0] >> 6); mOffset = (ushort)((value[0] & 0x03) << 8);
        mOffset += value[1];}
    }
  }
}
