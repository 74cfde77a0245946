/*
 * Draws a spinning busy indicator: a ring of spokes whose transparency fades step by step around
 * the circle. A timer makes the ring appear to turn by shifting which spoke is brightest.
 * CalculateSpokesPoints builds fixed spoke endpoints from the control's size and rotation
 * direction whenever either changes. OnTimerElapsed moves the starting alpha one step and
 * invalidates, and OnPaint walks the spokes in list order, dimming each by the same step. Those
 * three paths share the spoke list, the pen, the starting alpha and the alpha step. Start and Stop
 * only enable or disable the timer, so nothing animates until Start is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;

namespace OptProgressControl
{
    public class CircularProgressControl : UserControl
    {
        #region Constants
        
        private readonly Color DEFAULT_TICK_COLOR = Color.FromArgb(0x3a, 0x3a, 0x3a);
        /// <summary>
        /// Assigned to MinimumSize, so the control cannot be shrunk below 28 by 28 pixels.
        /// </summary>
        private Size MINIMUM_CONTROL_SIZE = new Size(28, 28);

        /// <summary>
        /// Milliseconds between animation frames when no valid interval is given.
        /// </summary>
        private const int DEFAULT_INTERVAL = 60;
        private const int DEFAULT_TICK_WIDTH = 2;

        /// <summary>
        /// Floors that keep spokes visible on very small controls; at the 28 px minimum size the
        /// scaled radii come out at exactly these values.
        /// </summary>
        private const int MINIMUM_INNER_RADIUS = 4;
        private const int MINIMUM_OUTER_RADIUS = 8;
        private const int MINIMUM_PEN_WIDTH = 2;

        /// <summary>
        /// Radii as fractions of the shorter side; a 64 px control gives an inner radius of 11
        /// (11.2 truncated) and an outer radius of 20.
        /// </summary>
        private const float INNER_RADIUS_FACTOR = 0.175f;
        private const float OUTER_RADIUS_FACTOR = 0.3125f;
        #endregion       
        #region Private fields

        /// <summary>
        /// Always positive, because the Interval setter replaces zero or negative values with the
        /// default.
        /// </summary>
        private int m_Interval;
        private PointF m_CentrePt = new PointF();
        private Pen m_Pen;
        private int m_InnerRadius;
        private int m_OuterRadius;
        /// <summary>
        /// Alpha of the first spoke painted in the current frame; the timer lowers it one step per
        /// tick.
        /// </summary>
        private int m_AlphaStartValue;
        private int m_SpokesCount;
        /// <summary>
        /// Alpha removed per spoke, (255 - 15) / 12 = 20 with the default count and lower limit
        /// (integer division).
        /// </summary>
        private int m_AlphaChange;
        /// <summary>
        /// Once an alpha would fall below this value it wraps back to 255 minus one step.
        /// </summary>
        private int m_AlphaLowerLimit;
        /// <summary>
        /// Advanced by one angle increment per tick and reset to 0 at plus or minus 360; the spoke
        /// positions never move, so the visible rotation comes only from the shifting alpha.
        /// </summary>
        private float m_StartAngle;
        /// <summary>
        /// Degrees between neighbouring spokes, 360 / 12 = 30 by default.
        /// </summary>
        private float m_AngleIncrement;
        private Direction m_Rotation;
        private System.Timers.Timer m_Timer;
        /// <summary>
        /// Rebuilt from scratch on each CalculateSpokesPoints call; OnPaint reads entries 0 to
        /// m_SpokesCount - 1 in order.
        /// </summary>
        private List<Spoke> m_Spokes;
        private IContainer components;

        #endregion	
        #region Public interface

        public enum Direction { CLOCKWISE = 0, ANTICLOCKWISE = 1 };
        /// <summary>
        /// Get / Sets the timer interval. Used to control the speed of rotation.
        /// </summary>
        public int Interval
        {
            get { return m_Interval; }
            // A new value does not reach a running timer; Start copies Interval into the timer, so
            // it takes effect at the next Start.
            set
            {
                if (value > 0)
                    m_Interval = value;
                else
                    m_Interval = DEFAULT_INTERVAL;
            }
        }
        /// <summary>
        /// Base colour for the spokes; OnPaint replaces only its alpha for each spoke.
        /// </summary>
        public Color TickColor;
        public Direction Rotation
        {
            get { return m_Rotation; }
            set
            {
                // Spoke layout depends on direction, so the points are rebuilt straight after the
                // change.
                m_Rotation = value;
                CalculateSpokesPoints();
            }
        }

        public float StartAngle
        {
            get { return m_StartAngle; }
            set
            {
                // Only the starting alpha is recomputed here; the spoke points stay as they are.
                m_StartAngle = value;
                CalculateAlpha();
            }
        }



        /// <summary>
        /// Calculates the alpha start value depending on the start angle and direction of rotation.
        /// </summary>
        private void CalculateAlpha()
        {
            // Counts how many whole increments the start angle lies past zero, adds one, and
            // removes that many alpha steps from 255. Clockwise with a start of 30, an increment
            // of 30 and a step of 20 gives (30 / 30) + 1 = 2 steps, so 255 - 40 = 215.
            if (Rotation == Direction.CLOCKWISE)
            {
                // A negative angle is first shifted into 0..360: -30 becomes 330, which is 11
                // increments plus 1, giving 255 - 240 = 15.
                if (m_StartAngle >= 0)
                    m_AlphaStartValue = 255 - (((int)((m_StartAngle % 360) / m_AngleIncrement) + 1) * m_AlphaChange);
                else
                    m_AlphaStartValue = 255 - (((int)(((360 + (m_StartAngle % 360)) % 360) / m_AngleIncrement) + 1) * m_AlphaChange);                
            }
            else
            {
                // Anticlockwise mirrors the angle as 360 minus it, so 30 gives 330 and alpha 15,
                // while -30 gives (360 + 30) % 360 = 30 and alpha 215.
                if (m_StartAngle >= 0)
                    m_AlphaStartValue = 255 - (((int)(((360 - (m_StartAngle % 360)) % 360) / m_AngleIncrement) + 1) * m_AlphaChange);
                else
                    m_AlphaStartValue = 255 - (((int)((360 - m_StartAngle) % 360 / m_AngleIncrement) + 1) * m_AlphaChange);                
            }
        }
        #endregion
        #region Constructor

        public CircularProgressControl()
        {
            // Double buffering avoids flicker from the frequent repaints the timer causes.
            DoubleBuffered = true;
            BackColor = Color.Transparent;

            // Set before the pen is created so that the pen starts in this colour.
            TickColor = DEFAULT_TICK_COLOR;
            MinimumSize = MINIMUM_CONTROL_SIZE;
            Interval = DEFAULT_INTERVAL;

            StartAngle = 30;
            m_SpokesCount = 12;
            // Overwrites the value CalculateAlpha produced for StartAngle, so the first frame
            // always starts fully opaque.
            m_AlphaStartValue = 255;
            m_AlphaLowerLimit = 0x0f;

            // The pen must exist before Rotation is set, because that setter calls
            // CalculateSpokesPoints, which changes m_Pen.Width.
            m_Pen = new Pen(TickColor, MINIMUM_PEN_WIDTH);
            m_Pen.EndCap = LineCap.Round;
            m_Pen.StartCap = LineCap.Round;
            Rotation = Direction.CLOCKWISE;
            
            InitializeComponent();

            // Recomputes the spokes now that the designer setup has run, using the control's
            // current size.
            CalculateSpokesPoints();

            // The timer is created but not started; Start enables it.
            m_Timer = new System.Timers.Timer(Interval);
            m_Timer.Elapsed += OnTimerElapsed;            
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Calculates all the points required for drawing the spokes. This function gets called every time
        /// there is a change in size, start angle or the direction of rotation.
        /// </summary>
        private void CalculateSpokesPoints()
        {
            int minLen;
            PointF startPt;
            PointF endPt;
            PointF translateFactor;
            Spoke spoke;

            float angle;

            // A new list each time, so spokes from an earlier size or direction never linger.
            m_Spokes = new List<Spoke>();

            m_AngleIncrement = (float)360 / m_SpokesCount;
            m_AlphaChange = (255 - m_AlphaLowerLimit) / m_SpokesCount;

            // The shorter side sets the scale so the ring fits inside non-square controls.
            minLen = Width < Height ? Width : Height;
            // Integer division, so odd sizes round down: a 65 px width gives a centre X of 32.
            m_CentrePt = new PointF(Width / 2, Height / 2);
            // Integer division before the float assignment: 64 px gives a width of 4, and anything
            // under 30 px gets the 2 px floor.
            m_Pen.Width = minLen / 15;
            if (m_Pen.Width < MINIMUM_PEN_WIDTH)
                m_Pen.Width = MINIMUM_PEN_WIDTH;

            m_InnerRadius = (int)((float)minLen * INNER_RADIUS_FACTOR);
            if (m_InnerRadius < MINIMUM_INNER_RADIUS)
                m_InnerRadius = MINIMUM_INNER_RADIUS;

            m_OuterRadius = (int)((float)minLen * OUTER_RADIUS_FACTOR);
            if (m_OuterRadius < MINIMUM_OUTER_RADIUS)
                m_OuterRadius = MINIMUM_OUTER_RADIUS;

            // The first spoke points along the positive X axis, towards three o'clock.
            angle = 0;

            for (int i = 0; i < m_SpokesCount; i++)
            {
                // Each spoke is a radial segment from the inner to the outer radius, computed
                // around the origin and then shifted to the centre.
                startPt = new PointF(m_InnerRadius * (float)Math.Cos(ConvertDegreesToRadians(angle)),
                                     m_InnerRadius * (float)Math.Sin(ConvertDegreesToRadians(angle)));
                endPt = new PointF(m_OuterRadius * (float)Math.Cos(ConvertDegreesToRadians(angle)),
                                   m_OuterRadius * (float)Math.Sin(ConvertDegreesToRadians(angle)));

                translateFactor = new PointF(m_CentrePt.X, m_CentrePt.Y);

                startPt.X += translateFactor.X;
                startPt.Y += translateFactor.Y;

                endPt.X += translateFactor.X;
                endPt.Y += translateFactor.Y;

                spoke = new Spoke(startPt, endPt);
                m_Spokes.Add(spoke);

                // Clockwise lays spokes out at decreasing angles; because screen Y grows downward,
                // successive spokes then sit anticlockwise from the first.
                if (Rotation == Direction.CLOCKWISE)
                    angle -= m_AngleIncrement;
                else if (Rotation == Direction.ANTICLOCKWISE)
                    angle += m_AngleIncrement;
            }
        }
        #endregion        
        #region Protected methods

        /// <summary>
        /// Recalcualtes the spokes points
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            // Rescales and recentres the spokes to the new client size.
            CalculateSpokesPoints();
        }
        #endregion
        #region Event handlers

        /// <summary>
        /// Event handler for the Timer class elapsed event. We need to recalcualte the spoke points, based
        /// on the angle to be rotated and redraw the control.
        /// </summary>
        private void OnTimerElapsed(Object sender, ElapsedEventArgs e)
        {
            // The start angle is only stored here; drawing reads m_AlphaStartValue, not the angle.
            if (Rotation == Direction.CLOCKWISE)
            {
                m_StartAngle += m_AngleIncrement;
                if (m_StartAngle >= 360)
                    m_StartAngle = 0;
            }
            else if (Rotation == Direction.ANTICLOCKWISE)
            {
                m_StartAngle -= m_AngleIncrement;
                if (m_StartAngle <= -360)
                    m_StartAngle = 0;
            }

            // Moving the starting alpha by one step is what makes the bright spoke travel. With
            // the defaults it cycles through 235, 215, …, 15, and the next step gives -5, which
            // wraps to 235, so there are 12 values per turn.
            m_AlphaStartValue -= m_AlphaChange;
            if (m_AlphaStartValue < m_AlphaLowerLimit)
                m_AlphaStartValue = 255 - m_AlphaChange;

            // Queues a repaint so OnPaint shows the new alpha offset.
            Invalidate();
        }
        #endregion
        #region Base class event overrides/custom events

        /// <summary>
        /// On Paint event, we will draw all the spokes where spoke
        /// is drawn by using the calculated points and the specified color.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Each spoke is one step dimmer than the last and wraps like the timer. Starting at
            // 95, the spokes get 95, 75, 55, 35, 15, then 235, 215 and so on, so every alpha value
            // appears once per frame.
            int alpha = m_AlphaStartValue;

            for (int i = 0; i < m_SpokesCount; i++)
            {
                // The shared pen's colour is replaced per spoke, so after painting it holds the
                // last spoke's colour.
                m_Pen.Color = Color.FromArgb(alpha, TickColor);

                e.Graphics.DrawLine(m_Pen, m_Spokes[i].StartPoint, m_Spokes[i].EndPoint);

                alpha -= m_AlphaChange;
                if (alpha < m_AlphaLowerLimit)
                    alpha = 255 - m_AlphaChange;
            }
        }
        /// <summary>
        /// Converts angles in degrees to radians.
        /// </summary>
        private double ConvertDegreesToRadians(float degrees)
        {
            // Multiplies degrees by π / 180; for example 180 degrees gives π.
            return ((Math.PI / 180) * degrees);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Start our timer based progress control.
        /// </summary>
        public void Start()
        {
            if (m_Timer != null)
            {
                // The interval is copied at each Start, so changes made while stopped are picked
                // up here.
                m_Timer.Interval = Interval;
                m_Timer.Enabled = true;
            }
        }

        /// <summary>
        /// Stop our timer based progress control.
        /// </summary>
        public void Stop()
        {
            // Disabling stops further ticks; the last painted frame stays on screen.
            if (m_Timer != null)
                m_Timer.Enabled = false;
        }
        #endregion
        #region Structures

        /// <summary>
        /// One spoke as two absolute endpoints in client coordinates, already offset by the centre.
        /// </summary>
        struct Spoke
        {
            public PointF StartPoint;
            public PointF EndPoint;

            public Spoke(PointF pt1, PointF pt2)
            {
                StartPoint = pt1;
                EndPoint = pt2;
            }
        }
		#endregion

		#region Event handlers

		/// <summary>
		/// Disposes the designer component container when disposing is true, then always lets the
		/// base control clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
    }
}
