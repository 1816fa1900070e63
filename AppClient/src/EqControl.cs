/*
 * Builds an equalizer band strip on a PictureBox: a vertical slider, three numeric boxes for
 * centre frequency, Q and gain, a bypass button and a caption drawn at the top. ValueType picks
 * which of the three parameters the single slider edits. Each parameter keeps a private field that
 * mirrors its text box. Edits flow both ways: dragging or wheeling the slider turns its integer
 * position into the chosen parameter and writes the box, while a box change writes the field and
 * moves the slider when its parameter is active. Gain and Q sit on the slider as hundredths; Fc
 * sits as log10 of hertz times 100000, so the slider moves evenly across decades.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
	public partial class EqControl : PictureBox
	{
        /// <summary>
        /// Turns on double-buffered, transparency-capable user painting before InitializeComponent
        /// creates the children, and UpdateStyles then applies it. The handler registrations below
        /// must follow InitializeComponent, since tBar, btn_Bp and the text boxes are null until it
        /// runs.
        /// </summary>
        public EqControl()
		{
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint|
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);

			InitializeComponent();
            this.UpdateStyles();   
			//
			// 注册控件事件
			//
			tBar.Scroll += new EventHandler(tBar_Scroll);
			tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
			btn_Bp.Click += new EventHandler(btn_Bypass_Click);
			upText_Fc.ValueChanged += new EventHandler(upText_Fc_ValueChanged);
			upText_Gain.ValueChanged += new EventHandler(upText_Gain_ValueChanged);
			upText_Q.ValueChanged += new EventHandler(upText_Q_ValueChanged);
			upText_Fc.GotFocus += new EventHandler(upText_GotFocus); 
            upText_Gain.GotFocus += new EventHandler(upText_GotFocus);
            upText_Q.GotFocus += new EventHandler(upText_GotFocus);
            // Every child created by the designer forwards its MouseDown to c_MouseDown, so a
            // press anywhere in the strip marks it active. Controls added after this loop are not
            // hooked.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += new MouseEventHandler(c_MouseDown);
            }
            // These replace the designer settings: Fc shows no decimals and all three boxes drop
            // their unit suffix. The Places set here also fix the rounding used when tBar_Scroll
            // and tBar_MouseWheel turn a slider position back into a value.
            upText_Gain.Places = 1;
			upText_Gain.Unit = "";
			upText_Fc.Places = 0;
			upText_Fc.Unit = "";
			upText_Q.Places = 2;
			upText_Q.Unit = "";
            upText_Gain.ForeColor = Color.DarkGray;
            upText_Fc.ForeColor = Color.DarkGray;
            upText_Q.ForeColor = Color.DarkGray;
		}

        /// <summary>
        /// Names the parameter that the shared slider currently edits; ValueType holds it.
        /// </summary>
        public enum ChangeType
        {
            Gain,
            Fc,
            Q,
        }

        ChangeType _valuetype = ChangeType.Gain;
        public ChangeType ValueType
        {
            get { return _valuetype; }
            // Rescales the slider from the chosen box's range and current value, setting Value
            // last so the new range is in place first. Gain and Q use hundredths: gain limits
            // -15..15 become -1500..1500. Fc uses log10 rounded to five decimals, times 100000:
            // 20..20000 Hz become 130103..430103, and 1000 Hz becomes 300000.
            set
            {
                _valuetype = value;
                switch (_valuetype)
                {
                    case ChangeType.Gain:
                        tBar.Maximum = Convert.ToInt32(upText_Gain.MaxValue * 100);                       
                        tBar.Minimum = Convert.ToInt32(upText_Gain.MinValue * 100);
                        tBar.Value = Convert.ToInt32(upText_Gain.Value * 100);
                        break;
                    case ChangeType.Fc:
                        float _f1 = float.Parse(Math.Log10(upText_Fc.MaxValue).ToString("0.00000"));
                        tBar.Maximum = Convert.ToInt32(_f1 * 100000);
                        float _f2 = float.Parse(Math.Log10(upText_Fc.MinValue).ToString("0.00000"));
                        tBar.Minimum = Convert.ToInt32(_f2 * 100000);
                        float _f3 = float.Parse(Math.Log10(upText_Fc.Value).ToString("0.00000"));
                        tBar.Value = Convert.ToInt32(_f3 * 100000);
                        break;
                    case ChangeType.Q:
                        tBar.Maximum = Convert.ToInt32(upText_Q.MaxValue * 100);                       
                        tBar.Minimum = Convert.ToInt32(upText_Q.MinValue * 100);
                        tBar.Value = Convert.ToInt32(upText_Q.Value * 100);
                        break;
                }
            }
        }

        float _maxValue =0.0f;
		[Description("最大值")]
        [Category("附加属性")]
		public float MaxValue
		{
			// Stores the limit for the active parameter and sets the slider maximum in that
			// parameter's scale. If the field is above the limit, it is pulled down to it. The box
			// then gets the new limit and the field value. Example: in Gain mode with _gain 12,
			// setting 10 makes tBar.Maximum 1000 and both _gain and the box 10.
			set
			{
                _maxValue = value;
                // Fc sits on the slider as log10(Hz) × 100000, as in ValueType.
                tBar.Maximum = _valuetype == ChangeType.Fc ? Convert.ToInt32(float.Parse(Math.Log10(_maxValue).ToString("0.00000")) * 100000) : Convert.ToInt32(_maxValue * 100);
				switch (_valuetype)
				{				    
					case ChangeType.Gain:
						if (_gain > _maxValue)
							_gain = _maxValue;
						upText_Gain.MaxValue = _maxValue;
						upText_Gain.Value = _gain;
						break;
					case ChangeType.Fc:
						if (_fc > _maxValue)
							_fc = Convert.ToUInt32(_maxValue);
						upText_Fc.MaxValue = _maxValue;
						upText_Fc.Value = _fc;
						break;
					case ChangeType.Q:
						if (_q > _maxValue)
							_q = _maxValue;
						upText_Q.MaxValue = _maxValue;
						upText_Q.Value = _q;
						break;
				}
			}
			// Reads the limit back from the active box, so the result reflects that box even after
			// it was changed directly, for example through MaxQ.
			get
			{
                switch (_valuetype)
                {
                    case ChangeType.Gain:
                        _maxValue = upText_Gain.MaxValue;
                        break;
                    case ChangeType.Fc:
                        _maxValue = upText_Fc.MaxValue;
                        break;
                    case ChangeType.Q:
                        _maxValue = upText_Q.MaxValue;
                        break;
                }
				return _maxValue;
			}
		}

        float _minValue = -40.0f;
		[Description("最小值")]
        [Category("附加属性")]
		public float MinValue
		{
			set
			{
                // Mirrors MaxValue for the lower limit: it sets the slider minimum in the active
                // scale and raises the field to the limit when it is below it. For Fc, the float
                // limit becomes whole hertz through Convert.ToUInt32, which rounds to the nearest
                // integer.
                _minValue = value;
                tBar.Minimum = _valuetype == ChangeType.Fc ? Convert.ToInt32(float.Parse(Math.Log10(_minValue).ToString("0.00000")) * 100000) : Convert.ToInt32(_minValue * 100);
				switch (_valuetype)
				{
					case ChangeType.Gain:
						if (_gain < _minValue)
							_gain = _minValue;
						upText_Gain.MinValue = _minValue;
						upText_Gain.Value = _gain;
						break;
					case ChangeType.Fc:
						if (_fc < _minValue)
							_fc = Convert.ToUInt32(_minValue);
						upText_Fc.MinValue = _minValue;
						upText_Fc.Value = _fc;
						break;
					case ChangeType.Q:
						if (_q < _minValue)
							_q = _minValue;
						upText_Q.MinValue = _minValue;
						upText_Q.Value = _q;
						break;
				}
			}
			// Like the MaxValue getter, this returns the active box's limit, not necessarily the
			// last value set.
			get
			{
                switch (_valuetype)
                {
                    case ChangeType.Gain:
                        _minValue = upText_Gain.MinValue;
                        break;
                    case ChangeType.Fc:
                        _minValue = upText_Fc.MinValue;
                        break;
                    case ChangeType.Q:
                        _minValue = upText_Q.MinValue;
                        break;
                }
				return _minValue;
			}
		}

        /// <summary>
        /// Changes only the Q box range. Unlike MaxValue, it does not touch the slider range or
        /// clamp _q, even while Q is active.
        /// </summary>
        public float MaxQ
		{
			set
			{				
                upText_Q.MaxValue = value;
			}
			get
			{
                return upText_Q.MaxValue;
			}
		}
        public float MinQ
		{
			set
			{				
                upText_Q.MinValue = value;
			}
			get
			{
                return upText_Q.MinValue;
			}
		}

        /// <summary>
        /// Last gain in dB. The setter and upText_Gain_ValueChanged keep it in step with
        /// upText_Gain, and it serves as the old value when deciding whether to raise ValueChanged.
        /// </summary>
        float _gain = 0.0f;
		[Description("增益")]
        [Category("附加属性")]
		public float Gain
		{
			// _gain is stored before the box is written. So if the box raises ValueChanged and
			// keeps the value as given, upText_Gain_ValueChanged sees no difference and a
			// programmatic set is not reported as a change. The slider moves only while Gain is
			// active.
			set
            {
                _gain = value;
                upText_Gain.Value = _gain;
				if (_valuetype == ChangeType.Gain)
				{
                    tBar.Value = Convert.ToInt32(_gain * 100);
				}
			}
			get
			{ 
				return _gain; 
			}
		}
        /// <summary>
        /// Gain in hundredths of a dB as Int16. Setting -350 gives Gain -3.5; reading rounds _gain
        /// × 100, so 1.5 dB reads 150.
        /// </summary>
        public Int16 DevGain
        {
            set
            {
                this.Gain = value / 100.0f;
            }
            get
            {
                return Convert.ToInt16(_gain * 100);
            }
        }

        /// <summary>
        /// Centre frequency in whole hertz. Its start value of 22000 matches the designer value of
        /// upText_Fc.
        /// </summary>
        UInt32 _fc = 22000;
		[Description("频率值")]
        [Category("附加属性")]
		public UInt32 Fc
		{
			// The slider position is taken from the box's value read back after the assignment, so
			// the slider follows whatever the box actually holds.
			set
			{
				_fc = value;
                upText_Fc.Value = _fc;
				if (_valuetype == ChangeType.Fc)
				{
                    float _f1 = float.Parse(Math.Log10(upText_Fc.Value).ToString("0.00000"));
                    tBar.Value = Convert.ToInt32(_f1 * 100000);
				}
			}
			get 
			{ 
				return _fc; 
			}
		}
        /// <summary>
        /// Hertz pass through unscaled; the getter narrows _fc to UInt16 with Convert.ToUInt16.
        /// </summary>
        public UInt16 DevFc
        {
            set
            {
                this.Fc = value;
            }
            get
            {
                return Convert.ToUInt16(_fc);
            }
        }

        float _q = 0.27f;
		[Description("Q值")]
        [Category("附加属性")]
        public float Q
		{
			// Same order as Gain: the field is written first, then the box, then the slider if Q
			// is active.
			set
            {
                _q = value;
                upText_Q.Value = _q;
				if (_valuetype == ChangeType.Q)
				{
                    tBar.Value = Convert.ToInt32(_q * 100);
				}
			}
			get 
			{ 
				return _q; 
			}
		}
        /// <summary>
        /// Q in hundredths: setting 71 gives Q 0.71, and Q 0.71 reads back as 71.
        /// </summary>
        public Int16 DevQ
        {
            set
            {
                this.Q = value / 100.0f;
            }
            get
            {
                return Convert.ToInt16(_q * 100);
            }
        }

        byte _bypass = 0;
        [DefaultValue(typeof(Boolean))] 
		[Description("指示当前是否联调模式")]
        [Category("附加属性")]
		public byte Bypass
		{
			// Only 1 counts as bypassed. 1 paints the button dark gray; any other value paints it
			// a semi-transparent green with alpha 150.
			set
			{
				_bypass = value ;
				btn_Bp.BaseColor = _bypass == 1 ? Color.FromArgb(30, 30, 30) : Color.FromArgb(150,0, 192, 0);
			}
			get 
			{ 
				return _bypass; 
			}
		}

        float _mouseWheelIncrement = 0.2f;
		[Description("鼠标滚轮滚动时的步进值")]
        [Category("附加属性")]
		public float MouseWheelIncrement
		{
			// Steps of zero or below are ignored. The step goes only to the active parameter's
			// box, so after a later ValueType change the other boxes keep their own steps.
			// tBar_MouseWheel reads the step from the boxes, not from this field.
			set
			{
				if (value <= 0)
					return;
                _mouseWheelIncrement = value;
				switch (_valuetype)
				{
                    case ChangeType.Gain:
                        upText_Gain.MouseWheelIncrement = _mouseWheelIncrement;
                        break;
                    case ChangeType.Fc:
                        upText_Fc.MouseWheelIncrement = _mouseWheelIncrement;
                        break;
                    case ChangeType.Q:
                        upText_Q.MouseWheelIncrement = _mouseWheelIncrement;
                        break;
				}
			}
			// Unlike the key increments, this returns the stored field rather than the active
			// box's step, so the two can differ after ValueType changes.
			get
			{
				return _mouseWheelIncrement;
			}
		}

        float _leftRightKeyIncrement = 0.2f;
		[Description("键盘左右键的步进值")]
        [Category("附加属性")]
		public float LeftRightKeyIncrement
		{
			// Same rule as MouseWheelIncrement: non-positive steps are ignored, and only the
			// active box is updated.
			set
			{
				if (value <= 0)
					return;
                _leftRightKeyIncrement = value;
				switch (_valuetype)
				{
                    case ChangeType.Gain:
                        upText_Gain.LeftRightKeyIncrement = _leftRightKeyIncrement;
                        break;
                    case ChangeType.Fc:
                        upText_Fc.LeftRightKeyIncrement = _leftRightKeyIncrement;
                        break;
                    case ChangeType.Q:
                        upText_Q.LeftRightKeyIncrement = _leftRightKeyIncrement;
                        break;
				}
			}
			// Refreshes the field from the active box, so it reports that box's step rather than
			// the last value set.
			get
			{
				switch (_valuetype)
				{
                    case ChangeType.Gain:
                        _leftRightKeyIncrement = upText_Gain.LeftRightKeyIncrement;
                        break;
                    case ChangeType.Fc:
                        _leftRightKeyIncrement = upText_Fc.LeftRightKeyIncrement;
                        break;
                    case ChangeType.Q:
                        _leftRightKeyIncrement = upText_Q.LeftRightKeyIncrement;
                        break;
				}
				return _leftRightKeyIncrement;
			}
		}

        float _upDownKeyIncrement = 0.1f;
		[Description("键盘上下键的步进值")]
        [Category("附加属性")]
		public float UpDownKeyIncrement
		{
			// Non-positive steps are ignored; only the active parameter's box receives the step.
			set
			{
				if (value <= 0)
					return;
                _upDownKeyIncrement = value;
				switch (_valuetype)
				{
                    case ChangeType.Gain:
                        upText_Gain.UpDownKeyIncrement = _upDownKeyIncrement;
                        break;
                    case ChangeType.Fc:
                        upText_Fc.UpDownKeyIncrement = _upDownKeyIncrement;
                        break;
                    case ChangeType.Q:
                        upText_Q.UpDownKeyIncrement = _upDownKeyIncrement;
                        break;
				}
			}
			// Reports the active box's step, overwriting the stored field.
			get
			{
				switch (_valuetype)
				{
                    case ChangeType.Gain:
                        _upDownKeyIncrement = upText_Gain.UpDownKeyIncrement;
                        break;
                    case ChangeType.Fc:
                        _upDownKeyIncrement = upText_Fc.UpDownKeyIncrement;
                        break;
                    case ChangeType.Q:
                        _upDownKeyIncrement = upText_Q.UpDownKeyIncrement;
                        break;
				}
				return _upDownKeyIncrement;
			}
		}

        float _defaultValue = 0;
		[Description("双击鼠标时的复位值")]
        [Category("附加属性")]
		public float DefaultValue
		{
			set
			{
                // The slider's reset value is always scaled by 100, as for Gain and Q; no log
                // conversion is applied in Fc mode.
                _defaultValue = value;
                tBar.DefaultValue = Convert.ToInt32(_defaultValue * 100);
			}
			get
			{
				return _defaultValue;
			}
		}

        bool _peq = true;
		[Description("是否参量均衡模式")]
        [Category("附加属性")]
		public bool Peq
		{
			// Off means a gain-only band: the Fc and Q boxes are disabled and removed from the tab
			// order, and ValueType is forced to Gain, which rescales the slider. Turning it back
			// on re-enables the boxes but leaves ValueType as it is.
			set
			{
				_peq = value;
				upText_Fc.Enabled = _peq;
				upText_Q.Enabled = _peq;
                upText_Fc.TabStop = _peq;
                upText_Q.TabStop = _peq;
                if (!_peq)
                {
                    ValueType = ChangeType.Gain;
                }
			}
			get
			{
				return _peq;
			}
		}

        bool _activity = false;
		[Description("指示控件是否获得焦点")]
        [Category("附加属性")]
		public bool Activity
		{
			// Hands the active state to the slider and repaints it at once.
			set
			{
				_activity = value;
                tBar.Activity = _activity;
                tBar.Invalidate();
			}
			get
			{
				return _activity;
			}
		}

        string _indexText = "";
        public string IndexText
        {
            // The caption that OnPaint draws. Invalidate(false) repaints this control without
            // invalidating its children.
            set
            {
                _indexText = value;
                this.Invalidate(false);
            }
            get
            {
                return _indexText;
            }
        }
        Font _textFont = new Font("Verdana", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public Font TextFont
        {
            // OnResize replaces _textFont with a scaled bold Verdana, so a font set here lasts
            // only until the next resize.
            set
            {
                _textFont = value;
                this.Invalidate(false);
            }
            get
            {
                return _textFont;
            }
        }

        /// <summary>
        /// Moves keyboard focus into the gain box through its SetFocus.
        /// </summary>
        public void SetGainFouse()
        {
            upText_Gain.SetFocus();
        }

        [Description("Bypass按钮事件")]
        [Category("附加属性")]
        public event EventHandler BypassButtonClick = null;
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            // Raises this control's own Click first. It then flips Bypass between 0 and 1, with
            // any value other than 1 becoming 1. Finally it notifies BypassButtonClick, whose
            // handlers therefore read the new state.
            base.OnClick(e);
            this.Bypass = this._bypass == 1 ? (byte)0 : (byte)1;
            if (BypassButtonClick != null)
            {
                BypassButtonClick(this, e);
            }
        }

        [Description("控件的Value值改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged = null;
        /// <summary>
        /// 数值自增量文本框增益值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upText_Gain_ValueChanged(object sender, EventArgs e)
        {
            // The previous gain is kept so ValueChanged fires only on a real change. When the
            // change started in tBar_Scroll, tBar_MouseWheel or the Gain setter, _gain already
            // holds the new value, so it is not reported a second time here.
            float f_v = _gain;
            _gain = upText_Gain.Value;
            int _gain_value = Convert.ToInt32(_gain * 100);
            if (_valuetype == ChangeType.Gain)
            {
                tBar.Value = _gain_value;
            }
            if (f_v != _gain)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }
        /// <summary>
        /// 数值自增量文本框频率值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upText_Fc_ValueChanged(object sender, EventArgs e)
        {
            // The box's float is rounded to whole hertz before the comparison. A box change
            // smaller than half a hertz can therefore leave _fc the same and raise nothing.
            float f_v = _fc;
            _fc = Convert.ToUInt32(upText_Fc.Value);
            if (_valuetype == ChangeType.Fc)
            {
                float _f_fc = float.Parse(Math.Log10(_fc).ToString("0.00000"));
                tBar.Value = Convert.ToInt32(_f_fc * 100000);                
            }
            if (f_v != _fc)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }
        /// <summary>
        /// 数值自增量文本框Q值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upText_Q_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the gain handler: compare the old _q with the box value and move the
            // slider only in Q mode.
            float f_v = _q;
            _q = upText_Q.Value;
            int _q_value = Convert.ToInt32(_q * 100);
            if (_valuetype == ChangeType.Q)
            {
                tBar.Value = _q_value;
            }
            if (f_v != _q)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }


		/// <summary>
		/// tracBar值变化事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void tBar_Scroll(object sender, EventArgs e)
		{
			// Turns the slider position back into the active parameter. The format string has one
			// zero per decimal place, "0.0" for Gain and "0.00" for Q, so position 1237 becomes
			// 12.4 dB in Gain mode. The old box value is captured before the box is written, so
			// ValueChanged is raised only when the value moves.
			string _str = "0.0";
            float _f_value = 0;
            float _f_temp;
			switch (_valuetype)
			{
				case ChangeType.Gain:
					_str = "0.".PadRight(upText_Gain.Places + 2, '0');
					_gain = float.Parse(((float)tBar.Value / 100).ToString(_str));
                    _f_value = upText_Gain.Value;
                    upText_Gain.Value = _gain;
                    if (_f_value != _gain)
                    {
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, e);
                        }
                    }
					break;
				case ChangeType.Fc:
                    _f_value = upText_Fc.Value;
                    // Undoes the log mapping. Position 434242 gives 10^4.34242 ≈ 21999.8 after
                    // one-decimal formatting, and Convert.ToUInt32 rounds that to 22000. This
                    // keeps the five-decimal rounding in ValueType from shifting the frequency.
                    _f_temp = float.Parse(Math.Pow(10, tBar.Value / 100000f).ToString("0.0"));
                    _fc = Convert.ToUInt32(_f_temp);
                    upText_Fc.Value = _fc;
                    if (_f_value != _fc)
                    {
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, e);
                        }
                    }
					break;
				case ChangeType.Q:
					_str = "0.".PadRight(upText_Q.Places + 2, '0');
					_q = float.Parse(((float)tBar.Value / 100).ToString(_str));
                    _f_value = upText_Q.Value;
                    upText_Q.Value = _q;
                    if (_f_value != _q)
                    {
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, e);
                        }
                    }
					break;
			}
		}

        [Description("点击TrackBar上的画片松开鼠标时触发")]
        [Category("附加属性")]
        public event MouseEventHandler BarMouseUp = null;
        /// <summary>
        /// TrackBar上的滑片松开鼠标时的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Forwards the slider's mouse-up with this control as sender; the coordinates stay
            // relative to the slider.
            if (BarMouseUp != null)
                BarMouseUp(this, e);
        }


        [Description("在TrackBar的滑片上滑动鼠标时触发")]
        [Category("附加属性")]
        public event MouseEventHandler BarMouseMove = null;
        /// <summary>
        /// 在TrackBar的滑片上滑动鼠标时的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwards mouse movement over the slider in the same way, with slider-relative
            // coordinates.
            if (BarMouseMove != null)
                BarMouseMove(this, e);
        }

        /// <summary>
        /// 鼠标滚轮值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Both the slider position and the Fc box value are captured first, because Fc steps
            // in hertz while Gain and Q step in slider units. Only the sign of Delta is used, so
            // each wheel event moves one step whatever its size.
            int _barValue = tBar.Value;
            float _fc_value = upText_Fc.Value;
            if (e.Delta > 0)
            {
                switch (_valuetype)
                {
                    case ChangeType.Gain:
                        // A 0.2 dB step adds 20 to the position, clamped to the slider maximum.
                        _barValue += Convert.ToInt32(upText_Gain.MouseWheelIncrement * 100);
                        if (_barValue > tBar.Maximum) _barValue = tBar.Maximum;
                        break;
                    case ChangeType.Fc:
                        // Fc adds the step to the box's hertz value and derives the position
                        // again: 1000 Hz plus 2 gives 1002, log10 3.00087, position 300087.
                        _fc_value += upText_Fc.MouseWheelIncrement; ;
                        float _f1 = float.Parse(Math.Log10(_fc_value).ToString("0.00000"));
                        _barValue = Convert.ToInt32(_f1 * 100000);
                        if (_barValue > tBar.Maximum) _barValue = tBar.Maximum;
                        break;
                    case ChangeType.Q:
                        _barValue += Convert.ToInt32(upText_Q.MouseWheelIncrement * 100);
                        if (_barValue > tBar.Maximum) _barValue = tBar.Maximum;
                        break;
                }
            }
            else
            {
                switch (_valuetype)
                {
                    case ChangeType.Gain:
                        // Downward steps subtract the same amount and clamp to the slider minimum.
                        _barValue -= Convert.ToInt32(upText_Gain.MouseWheelIncrement * 100);
                        if (_barValue < tBar.Minimum) _barValue = tBar.Minimum;
                        break;
                    case ChangeType.Fc:
                        _fc_value -= upText_Fc.MouseWheelIncrement;
                        float _f1 = float.Parse(Math.Log10(_fc_value).ToString("0.00000"));
                        _barValue = Convert.ToInt32(_f1 * 100000);
                        if (_barValue < tBar.Minimum) _barValue = tBar.Minimum;
                        break;
                    case ChangeType.Q:
                        _barValue -= Convert.ToInt32(upText_Q.MouseWheelIncrement * 100);
                        if (_barValue < tBar.Minimum) _barValue = tBar.Minimum;
                        break;
                }
            }
            // After the slider is written, the value is recomputed from its position, so wheel and
            // drag share one rounding. For Fc, position 300087 turns back into 10^3.00087 ≈
            // 1002.0, that is 1002 Hz.
            tBar.Value = _barValue;
            float _now_fc_value = 0;
            string _str = "0.0";
            switch (_valuetype)
            {
                case ChangeType.Gain:
                    _str = "0.".PadRight(upText_Gain.Places + 2, '0');
                    _gain = float.Parse(((float)tBar.Value / 100).ToString(_str));
                    // _now_fc_value is reused in every branch to hold the box's previous value for
                    // the change test.
                    _now_fc_value = upText_Gain.Value;
                    upText_Gain.Value = _gain;
                    if (_now_fc_value != _gain)
                    {
                        if (ValueChanged != null) ValueChanged(this, e);
                    }
                    break;
                case ChangeType.Fc:
                    _now_fc_value = float.Parse(Math.Pow(10, tBar.Value / 100000f).ToString("0.0"));
                    _fc = Convert.ToUInt32(_now_fc_value);
                    _now_fc_value = upText_Fc.Value;
                    upText_Fc.Value = _fc;
                    if (_now_fc_value != _fc)
                    {
                        if (ValueChanged != null) ValueChanged(this, e);
                    }
                    break;
                case ChangeType.Q:
                    _str = "0.".PadRight(upText_Q.Places + 2, '0');
                    _q = float.Parse(((float)tBar.Value / 100).ToString(_str));
                    _now_fc_value = upText_Q.Value;
                    upText_Q.Value = _q;
                    if (_now_fc_value != _q)
                    {
                        if (ValueChanged != null) ValueChanged(this, e);
                    }
                    break;
                default:
                    break;
            }
        }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);   
			// Draws IndexText centred horizontally at the top edge, one pixel above it, over
			// whatever the PictureBox painted.
			Graphics _g = e.Graphics;
            _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			SizeF _size = _g.MeasureString(_indexText, _textFont);
			RectangleF _r = new RectangleF((this.Width - _size.Width)/2, -1, _size.Width, _size.Height);
			_g.DrawString(_indexText, _textFont, Brushes.DarkGray, _r);			
		}  

        void c_MouseDown(object sender, MouseEventArgs e)
        {
            // Sets Activity and raises this control's MouseDown with the child's event args, so
            // the coordinates are relative to the child that was pressed.
            Activity = true;
            base.OnMouseDown(e);
        }
        // 本控件中的文本框获得焦点时拥有控件的焦点
		void upText_GotFocus(object sender, EventArgs e)
		{
            // Activity is set before GotFocus is raised, so GotFocus handlers already see the
            // strip as active.
            Activity = true;
			this.OnGotFocus(e);
		}

        /// <summary>
        /// Reference layout for OnResize: a designed width of 32 and the base sizes of the caption
        /// font, track line and tracker, all scaled by Width / X.
        /// </summary>
        float X = 32;
        float Y = 162;
        int theight = 5;
        Size tsize = new Size(14, 19);
        float txt = 8.25f;
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Width is an int divided by a float, so the factor keeps its fraction. The designer
            // width of 35 gives 1.09375: a 9.02-point font, track line height 5, and a tracker 15
            // wide by 21 high. The tracker height comes from its scaled width times 19/14, keeping
            // the designed proportion. The slider and bypass button are then centred horizontally.
            float _x = this.Width / X;
            _textFont = new System.Drawing.Font("Verdana", txt * _x, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tBar.TrackLineHeight = Convert.ToInt32(theight * _x);
            tBar.TrackerSize = new Size(Convert.ToInt32(tsize.Width * _x), Convert.ToInt32((tsize.Width * _x) * tsize.Height / tsize.Width));
            tBar.Left = (this.Width - tBar.Width) / 2;
            btn_Bp.Left = (this.Width - btn_Bp.Width) / 2;
        }        
	}
}
