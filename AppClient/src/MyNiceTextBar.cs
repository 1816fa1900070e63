/*
 * Keeps a vertical fader (tBar) and a numeric box (upDowTxt) showing one gain value. The fader
 * holds that value in integer hundredths, while Value and the box hold it as a float; every path
 * (the Value setter, scrolling, the wheel, typing in the box) converts by ×100 or ÷100 and raises
 * ValueChanged only when the number actually moved. A second box shows a delay that is stored in
 * hundredths of a millisecond and displayed in ms, cm or inch through AppCommon conversions. Mute,
 * phase and solo buttons flip byte flags that set their look before the matching click event is
 * raised. Every event is re-raised with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

using WinCtls;
using AppClient.Properties;
namespace AppClient
{
    public partial class MyNiceTextBar : PictureBox, WinCtls.IText
    {
        /// 设置大小
        private float X = 86, Y = 213;
        //微调框的值
        private float _value = -40;
        private float _maxValue = 15;
        private float _minValue = -40;
        /// <summary>
        /// Base fader line height and thumb size at the reference width; OnResize multiplies both
        /// by the width ratio.
        /// </summary>
        private int theight = 6;
        private Size tsize = new Size(15, 20);

        private float _smallChange = 1;

        private int _places = 1;
        private int _tickLargeStep = 1;

        private Color _titleBoxColor = ControlMess.AppColor;
        private byte _muteValue = 0;
        private byte _phaseValue = 0;
        private Color _tickColor = Color.Black;

        private Color _buttonFontColor = SystemColors.WindowText;
        private Font _buttonFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private string _controlIndex;
        private bool _isMain = false;
        private string _delayUint = "ms";

        /// <summary>
        /// Delay upper limit in milliseconds. It reaches the delay box only when DelayUnit is set,
        /// so set DelayMax before DelayUnit.
        /// </summary>
        private float _delayMax = 25f;
        public float DelayMax
        {
            get { return _delayMax; }
            set { _delayMax = value; }
        }
        private byte _solo = 0;
        /// <summary>
        /// 文本按钮事件
        /// </summary>
        [Description("独奏按钮事件"), Category("附加属性")]
        public event EventHandler TextButtonClick = null;
        /// <summary>
        /// 独奏按钮事件
        /// </summary>
        [Description("独奏按钮事件"), Category("附加属性")]
        public event EventHandler SoloButtonClick = null;
        /// <summary>
        /// Mute按钮事件
        /// </summary>
        [Description("Mute按钮事件"), Category("附加属性")]
        public event EventHandler MuteButtonClick = null;
        /// <summary>
        /// 反相按钮事件
        /// </summary>
        [Description("反相按钮事件"), Category("附加属性")]
        public event EventHandler PhaseButtonClick = null;
        /// <summary>
        /// 通道配置按钮事件
        /// </summary>
        [Description("通道配置按钮事件"), Category("附加属性")]
        public event EventHandler OutTextButtonClick = null;
        /// <summary>
        /// 控件的Value值改变时触发
        /// </summary>
        [Description("控件的Value值改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        private bool _activity = false;

        /// <summary>
        /// Wires the handlers that the designer code does not attach. Clears both boxes' units so
        /// they show bare numbers instead of the designer's "dB". Copies the control's back colour
        /// onto the fader so it blends in.
        /// </summary>
        public MyNiceTextBar()
        {
            InitializeComponent();
            tBar.Scroll += new EventHandler(tBar_Scroll);
            tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
            upDowTxt.ValueChanged += new EventHandler(upDowTxt_ValueChanged);
            upDowTxt.UpDownClick += new EventHandler(upDowTxt_Click);
            upDowTxt.KeyPress += new KeyPressEventHandler(upDowTxt_KeyPress);
            upDowTxt.LostFocus += new EventHandler(upDowTxt_LostFocus);
            btn_Mute.Click += new EventHandler(btn_Mute_Click);
            btn_Phase.Click += new EventHandler(btn_Phase_Click);
            upDowTxt.Unit = "";
            upText_Delay.Unit = "";
            tBar.BackColor = base.BackColor;
            SetControlSize();
            this.Refresh();
        }

        public bool Activity
        {
            get { return _activity; }
            set
            {
              
                _activity = value;
                // True paints the channel button with a half-transparent blue; false restores the
                // default dark base colour.
                this.btn_Text.BaseColor = value == true ? Color.FromArgb(150, 15, 118, 211) : Color.FromArgb(0, 16, 31);
            }
        }
        public bool IsMain
        {
            get { return _isMain; }
            // A main strip hides phase, solo, the solo label and the delay box. The fader, gain
            // box and mute stay visible.
            set
            {
                _isMain = value;
                this.btn_Phase.Visible = !_isMain;
                this.btn_Solo.Visible = !_isMain;
                this.lbl_Solo.Visible = !_isMain;
                this.upText_Delay.Visible = !_isMain;
                
            }
        }
       

        private float _delayValue = 0f;

        private Font _textFont = new Font(System.Drawing.SystemFonts.DefaultFont.FontFamily,9.5f, FontStyle.Bold);
        private bool _readonly = false;

        private bool _linked = false;
        private int _channelId = 0;
        private BorderStyle _borderStyle = BorderStyle.None;
        private Color _borderColor = Color.FromArgb(180,180,180);
        [Description("文本颜色"), Category("附加属性"), DefaultValue(typeof(Color), "")]
        public Color OutTextColor
        {
            get { return this.btn_OutText.ForeColor; }
            set { this.btn_OutText.ForeColor = value; }
        }
        public Point DelayLocal { get { return this.upText_Delay.Location; } }
        public Size DelaySize { get { return this.upText_Delay.Size; } }
        public byte Solo
        {
            get { return _solo; }
            set
            {
                _solo = value;
                // Any nonzero value shows as on. btn_Solo_Click only ever writes 0 or 1, so an
                // outside value of 2 shows on, and one click turns it into 1, which still shows
                // on.
                this.btn_Solo.BaseColor = _solo == 0 ? Color.FromArgb(0, 16, 31) : Color.FromArgb(200, 15, 118, 211);
            }
        }
        public string SoloText
        {
            get { return this.lbl_Solo.Text; }
            set { this.lbl_Solo.Text = value; }
        }
        public string OutText
        {
            get { return this.btn_OutText.Text; }
            set { this.btn_OutText.Text = value; }
        }
        public string DelayText
        {
            get { return this.lbl_Delay.Text; }
            set { this.lbl_Delay.Text = value; }
        }
        /// <summary>
        /// The stored value is hundredths of a millisecond. For example, setting 250 stores 250 and
        /// pushes 2.5 ms, converted to the current unit, into the box. The getter rounds the stored
        /// value with Convert.ToInt16, so values beyond ±32767 throw OverflowException.
        /// </summary>
        [Description("延时的值,单位：ms"), Category("附加属性")]
        public float DelayValue
        {
            get { return Convert.ToInt16(_delayValue); }
            set
            {
               
                this._delayValue = value;
                float shown = _delayValue / 100;
                shown = AppCommon.MsToOther(shown, this.DelayUnit);
                upText_Delay.Value = shown;

            }
        }
        public string DelayUnit
        {
            get { return this._delayUint; }
            // Only "ms", "cm" and "inch" reconfigure the delay box. Any other string is stored but
            // leaves the box's precision, steps and limit as they were. Each branch converts the
            // stored hundredths to milliseconds (÷100) before turning them into the shown unit.
            set
            {
                this._delayUint = value;
                if (_delayUint == "ms")
                {
                    // ms shows two decimals with 0.01 steps for every input method, and the limit
                    // is DelayMax unchanged.
                    upText_Delay.Unit = "";
                    float tempvalue = _delayValue / 100;
                    upText_Delay.Places = 2;
                    upText_Delay.ButtonIncrement = 0.01f;
                    upText_Delay.LeftRightKeyIncrement = 0.01f;
                    upText_Delay.UpDownKeyIncrement = 0.01f;
                    upText_Delay.MouseWheelIncrement = 0.01f;
                    upText_Delay.MaxValue = _delayMax;
                    upText_Delay.Value = AppCommon.OtherToMs(tempvalue, "ms");
                }
                else if (_delayUint == "cm")
                {
                    // Centimetres show whole numbers with steps of 1, and the limit is DelayMax
                    // converted to centimetres.
                    upText_Delay.Unit = "";
                    float tempvalue = _delayValue / 100;
                    upText_Delay.Places = 0;
                    upText_Delay.ButtonIncrement = 1f;
                    upText_Delay.LeftRightKeyIncrement = 1f;
                    upText_Delay.UpDownKeyIncrement = 1f;
                    upText_Delay.MouseWheelIncrement = 1f;
                    upText_Delay.MaxValue = AppCommon.MsToOther(_delayMax, "cm");
                    upText_Delay.Value = AppCommon.MsToOther(tempvalue, "cm");
                }
                else if (_delayUint == "inch")
                {
                    // Inches work like centimetres: whole numbers, steps of 1, and a limit
                    // converted from DelayMax.
                    upText_Delay.Unit = "";

                    float tempvalue = _delayValue / 100;
                    upText_Delay.Places = 0;
                    upText_Delay.ButtonIncrement = 1f;
                    upText_Delay.LeftRightKeyIncrement = 1f;
                    upText_Delay.UpDownKeyIncrement = 1f;
                    upText_Delay.MouseWheelIncrement = 1f;
                    upText_Delay.MaxValue = AppCommon.MsToOther(_delayMax, "inch");
                    upText_Delay.Value = AppCommon.MsToOther(tempvalue, "inch");
                }
            }
        }
        [Description("标题字体"), Category("附加属性"), DefaultValue(typeof(Font), "")]
        public Font TextFont
        {
            get { return _textFont; }
            set
            {
                _textFont = value;
            }
        }
       
        //增加单位显示
        [Description("单位"), Category("附加属性"), DefaultValue("")]
        public string Unit
        {
            get { return this.upDowTxt.Unit; }
            set { this.upDowTxt.Unit = value; }
        }
        public string ChText
        {
            get { return this.btn_Text.Text; }
            set { this.btn_Text.Text = value; }
        }
        [Description("只读"), Category("附加属性"), DefaultValue(false)]
        public bool ReadOnly
        {
            // Read-only locks both inputs together: the box stops accepting edits and the fader is
            // disabled.
            get { return _readonly; }
            set 
            {
                _readonly = value;
                this.upDowTxt.ReadOnly = _readonly;
                this.tBar.Enabled = !_readonly;
                
            }
        }
        //修改控件的最大值属性
        [Description("最大值"), Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            // The fader gets the limit in hundredths (15 becomes 1500) and the box gets it as is.
            // A current value above the new limit is pulled down through Value so both children
            // follow.
            set
            {
                _maxValue = value;
                tBar.Maximum = Convert.ToInt32(_maxValue * 100);
                upDowTxt.MaxValue = _maxValue;
                if (Value > _maxValue)
                {
                    Value = _maxValue;
                }
                this.Invalidate();
            }
        }
        //修改控件的最小值属性
        [Description("最小值"), Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            // Mirror of MaxValue: −40 becomes tBar.Minimum −4000, and a value below the new limit
            // is raised to it.
            set
            {
                _minValue = value;
                tBar.Minimum = Convert.ToInt32(_minValue * 100);
                upDowTxt.MinValue = _minValue;
                if (Value < _minValue)
                {
                    Value = _minValue;
                }
                this.Invalidate();
            }
        }

        [Description("控件的值"), Category("附加属性")]
        public float Value
        {
            get { return _value; }
            // Sets the float and the box directly, then the fader in hundredths. Convert.ToInt32
            // rounds to the nearest integer with ties to even, so −20.5 gives −2050. This setter
            // itself raises no ValueChanged.
            set
            {
                _value = value;
                this.upDowTxt.Value = _value;
                tBar.Value = Convert.ToInt32(_value * 100);
            }
        }
        /// <summary>
        /// The value as signed hundredths for the device: −20.5 reads as −2050, and writing 150
        /// sets Value to 1.5. Convert.ToInt16 throws for values outside about ±327.67.
        /// </summary>
        public short DevValue
        {
            get { return Convert.ToInt16(_value * 100); }
            set { this.Value = (float)value / 100; }
        }
        public bool Linked
        {
            get { return _linked; }
            set
            {
                _linked = value;
                // Linked shows the linked icon on the channel button; unlinked removes the image.
                btn_Text.Image = _linked ? Resources.linked : null;
            }
        }
        [Description("滑块为响应键盘输入（箭头键）而移动的位置数"), Category("附加属性")]
        public float SmallChange
        {
            get { return _smallChange; }
            // Arrow-key step: the fader gets it in hundredths (0.5 becomes 50) and the box's
            // up/down-key increment gets it unchanged. The wheel handler also steps by
            // tBar.SmallChange.
            set
            {
                _smallChange = value;
                tBar.SmallChange = Convert.ToInt32(_smallChange * 100);
                this.upDowTxt.UpDownKeyIncrement = _smallChange;
            }
        }
       

        [Description("指定显示的小数位"), Category("附加属性"), DefaultValue(0)]
        public virtual int Places
        {
            get { return _places; }
            set
            {
                // A negative count shows an error box and returns, leaving Places unchanged.
                if (value < 0)
                {
                    System.Windows.Forms.MessageBox.Show("小数位显示不能小于0！", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                _places = value;
                this.upDowTxt.Places = _places;
            }
        }
        [Description("表示该控件的身份标识"), Category("附加属性")]
        public string ControlIndex
        {
            get { return _controlIndex; }
            // Stored only; handlers can read it to tell strips apart.
            set { _controlIndex = value; }
        }
        [Description("通道序号"), Category("附加属性")]
        public int ChannelId
        {
            get { return _channelId; }
            set
            {
                _channelId = value;
            }
        }
        /// <summary>
        /// Declared with new, so only calls made through a MyNiceTextBar reference keep the fader's
        /// colour in step. Calls through a Control or PictureBox reference set only the base
        /// colour.
        /// </summary>
        public new Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                this.tBar.BackColor = base.BackColor;
            }
        }
        [Description("是否显示文本的上下微调按钮"), Category("附加属性")]
        public bool ShowUpDown
        {
            get { return this.upDowTxt.ShowUpDown; }
            set { this.upDowTxt.ShowUpDown = value; }
        }
       
        [Description("显示最小值时用来替换原文本的字符串"), Category("附加属性"), DefaultValue("")]
        public string MinValueText
        {
            get { return this.upDowTxt.MinValueText; }
            set { this.upDowTxt.MinValueText = value; }
        }

        [Description("刻度最大格步进值"), Category("附加属性"), DefaultValue(100)]
        public int TickLargeStep
        {
            get { return _tickLargeStep; }
            set
            {
                _tickLargeStep = value;
                // The fader's large step is in hundredths, so a step of 6 moves it by 600.
                this.tBar.LargeChange = _tickLargeStep * 100;
                this.Invalidate();
            }
        }
       
        [Description("指示当前是否静音模式"), Category("附加属性"), DefaultValue(typeof(byte), "")]
        public byte MuteValue
        {
            get { return _muteValue; }
            set
            {
                // Only exactly 1 shows the mute image; 0 and any other value show unmuted.
                _muteValue = value;
                this.btn_Mute.Image = _muteValue == 1 ? Resources.mute : Resources.Unmute;
            }
        }
        [Description("指示当前是否反相模式"), Category("附加属性"), DefaultValue(typeof(byte), "")]
        public byte PhaseValue
        {
            get { return _phaseValue; }
            set
            {
                
                // 0 shows a grey " 0°", and any nonzero value shows a red " 180°". Setting
                // ButtonFontColor afterwards overwrites this red, so set PhaseValue after it.
                _phaseValue = value;
                this.btn_Phase.ForeColor = _phaseValue == 0 ? Color.DarkGray : Color.Red;
                this.btn_Phase.Text = _phaseValue == 0 ? " 0°" : " 180°";
            }
        }
        [Description("按钮的字体颜色"), Category("附加属性"), DefaultValue(typeof(Color), "")]
        public Color ButtonFontColor
        {
            get { return _buttonFontColor; }
            set
            {
                _buttonFontColor = value;
                this.btn_Mute.ForeColor = _buttonFontColor;
                this.btn_Phase.ForeColor = _buttonFontColor;
            }
        }
        [Description("按钮的字体"), Category("附加属性"), DefaultValue(typeof(Color), "")]
        public Font ButtonFont
        {
            get { return _buttonFont; }
            set { _buttonFont = value;
            this.btn_Mute.Font = _buttonFont;
            this.btn_Phase.Font = _buttonFont; 
            }
        }
        [Description("指示拉杆控件按钮是否显示图片样式"), Category("附加属性")]
        public bool ButtonImage
        {
            get { return tBar.TrackerImage; }
            set { tBar.TrackerImage = value; }
        }

        [Description("拉杆轴颜色"), Category("附加属性")]
        public Color TrackBarBackColor
        {
            get { return tBar.TrackerColor; }
            set { tBar.TrackerColor = value; }
        }
       
        [Description("拉杆经过后杆的颜色"), Category("附加属性")]
        public Color TrackBarColor
        {
            get { return tBar.TrackBarColor; }
            set { tBar.TrackBarColor = value; }
        }
        [Description("控件中的边框样式"), Category("附加属性")]
       
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; this.Invalidate(); }
        }
        [Description("边框颜色"), Category("附加属性"), DefaultValue(typeof(Color), "")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }
       
        /// <summary>
        /// Returns only the mute button's pair, in the "name|text" form that SetLableText reads.
        /// </summary>
        public string GetLableText()
        {
            string value = "";
            value += btn_Mute.Name + "|" + btn_Mute.Text;

            return value;
        }
        /// <summary>
        /// Expects "name|text" pairs separated by ';'. A pair is skipped when it has no '|', when
        /// no descendant control has that name, or when the first match is not a SelectButton. Any
        /// exception is swallowed, so bad input changes nothing further.
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;

                string[] strs = NameAndTexts.Split(new char[] { ';' });//用;对string分割；
                foreach (string s in strs)
                {
                    string[] kk = s.Split(new char[] { '|' });//用|对string分割；
                    if (kk.Length < 2)
                    {
                        continue;
                    }
                    Control[] cs = this.Controls.Find(kk[0], true);
                    if (cs.Length == 0)
                    {
                        continue;
                    }
                    SelectButton button = cs[0] as SelectButton;
                    if (button == null)
                    {
                        continue;
                    }
                    cs[0].Text = kk[1];
                }
            }
            catch { }
        }

        private void SetControlSize()
        {

        }
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            SetControlSize();
        }

        #region 按钮、微调框、拉杆事件响应程序的定义
        /// <summary>
        /// Each handler in this region raises its public event with this control as sender, so
        /// subscribers never see the inner child control.
        /// </summary>
        private void btn_Text_Click(object sender, EventArgs e)
        {
            if (TextButtonClick != null)
            {
                TextButtonClick.Invoke(this, e);
            }
        }
        private void btn_Solo_Click(object sender, EventArgs e)
        {
            // Toggles between 1 and 0; any value other than 1 becomes 1. The new state is applied
            // before subscribers run, so they read the updated Solo.
            Solo = (byte)(Solo == 1 ? 0 : 1);
            if (SoloButtonClick != null)
            {
                SoloButtonClick.Invoke(this, e);
            }
        
        }
        //Mute按钮事件响应程序
        private void btn_Mute_Click(object sender, EventArgs e)
        {
            // Same toggle as solo: 1 goes to 0 and anything else to 1, with the mute image updated
            // before MuteButtonClick fires.
            MuteValue = (byte)(MuteValue == 1 ? 0 : 1);
            if (MuteButtonClick != null)
            {
                MuteButtonClick.Invoke(this, e);
            }
        }
        //反相按钮事件响应程序
        private void btn_Phase_Click(object sender, EventArgs e)
        {
            // 1 goes to 0 and anything else to 1. The button's text and colour change before
            // PhaseButtonClick fires.
            PhaseValue = (byte)(PhaseValue == 1 ? 0 : 1);
            if (PhaseButtonClick != null)
            {
                PhaseButtonClick.Invoke(this, e);
            }
        }
        //输出端按钮事件响应
        private void btn_OutText_Click(object sender, EventArgs e)
        {
            if (OutTextButtonClick != null)
            {
                OutTextButtonClick.Invoke(this, e);
            }
        }
        //Trackbar滑动事件的响应程序
        private void tBar_Scroll(object sender, EventArgs e)
        {
            //设定显示小数的样式
            string zeroStr = "0.".PadRight(_places + 2, '0');
            //微调框获取Trackbar的值
            _value = float.Parse((tBar.Value / 100.0f).ToString(zeroStr));

            float oldValue = upDowTxt.Value;
            upDowTxt.Value = _value;

            if (oldValue != _value)
            {
                if (ValueChanged != null)
                {
                    ValueChanged.Invoke(this, e);
                }
            }
        }
        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDowClick = null;
        private void upDowTxt_Click(object sender, EventArgs e)
        {
            if (UpDowClick != null) UpDowClick.Invoke(this, e);
        }
        /// <summary>
        /// Takes the edited box value and writes the fader only when its hundredths differ. A round
        /// trip that lands on the same hundredth therefore neither moves the bar nor raises
        /// ValueChanged again.
        /// </summary>
        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            _value = upDowTxt.Value;
            int temp = Convert.ToInt32(_value * 100);
            if (temp != tBar.Value)
            {
                tBar.Value = temp;
                if (ValueChanged != null)
                {
                    ValueChanged.Invoke(this, e);
                }
            }
        }
        /// <summary>
        /// Re-raises the box's key presses as this control's KeyPress, passing the same event
        /// arguments.
        /// </summary>
        private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Set when the inner box loses focus. The OnLostFocus override lets the base run only
        /// while this flag is set, then clears it.
        /// </summary>
        private bool _lostfocus = false;
        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            // Calls the base method directly, so the override below is skipped; this raises
            // LostFocus at once and leaves the flag set.
            _lostfocus = true;
            base.OnLostFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            if (!_lostfocus) return;
            base.OnLostFocus(e);
            _lostfocus = false;
        }
        [Description("点击TrackBar上的画片松开鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseUp = null;
        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null) BarMouseUp.Invoke(this, e);
        }
        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove = null;
        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (BarMouseMove != null) BarMouseMove.Invoke(this, e);
        }
        /// <summary>
        /// Any positive delta moves the fader up by one SmallChange, however large the delta, and
        /// any other delta moves it down by one. The result is clamped to the fader's range. For
        /// example, −2000 with SmallChange 100 and delta 120 becomes −1900, which shows as −19.0.
        /// After that it rounds and notifies the same way as tBar_Scroll.
        /// </summary>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            int tempV = tBar.Value;
            if (e.Delta > 0)
            {
                tempV += tBar.SmallChange;
                if (tempV > tBar.Maximum) tempV = tBar.Maximum;
            }
            else
            {
                tempV -= tBar.SmallChange;
                if (tempV < tBar.Minimum) tempV = tBar.Minimum;
            }
            tBar.Value = tempV;
            //设定显示小数的样式
            string zeroStr = "0.".PadRight(_places + 2, '0');
            //微调框获取Trackbar的值
            _value = float.Parse((tBar.Value / 100.0f).ToString(zeroStr));

            float oldValue = upDowTxt.Value;
            upDowTxt.Value = _value;

            if (oldValue != _value)
            {
                if (ValueChanged != null)
                {
                    ValueChanged.Invoke(this, e);
                }
            }

        }

        #endregion
        [Description("控件延时的Value值改变时触发"), Category("附加属性")]
        public event EventHandler DelayValueChanged = null;
        /// <summary>
        /// Converts the box number from the current unit back to milliseconds, then stores it ×100
        /// so that DelayValue's getter and setter work in hundredths.
        /// </summary>
        private void upText_Delay_ValueChanged(object sender, EventArgs e)
        {
            float temp = AppCommon.OtherToMs(upText_Delay.Value, DelayUnit);
            if (this._delayValue == temp * 100) return;
            this._delayValue = temp *100;
            if (DelayValueChanged != null)
            {
                DelayValueChanged.Invoke(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        //判断a是否能整除b
        private bool Mod(int a, int b)
        {
            if (Math.IEEERemainder(a, b) == 0)
                return true;
            else
                return false;
        }

        //刻度格文本的绘制
        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor, Font font)
        {
            // Draws one label per large tick, measured up from the bottom, plus one at the top for
            // the maximum, all divided by TickMultiple. With −4000..1500, a step of 600 and a
            // multiple of 100: n = 5500/600 = 9, and the remainder 100 keeps n at 9. That gives
            // labels −40, −34, …, "+14", then "+15" at the top; integer division truncates toward
            // zero. When the range divides exactly, n is reduced by one so the top label is not
            // drawn twice.
            if (maximum == minimum)
                return;
            int n = (maximum - minimum) / tickFrequency;
            if ((maximum - minimum) % tickFrequency == 0)
                n--;
            StringFormat drawFormat = new StringFormat();
            drawFormat.FormatFlags = StringFormatFlags.NoWrap;
            drawFormat.LineAlignment = StringAlignment.Center;
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.Trimming = StringTrimming.EllipsisCharacter;
            drawFormat.HotkeyPrefix = HotkeyPrefix.Show;
            Brush myBrush = new SolidBrush(foreColor);
            string drawString;

            // Pixel distance between large ticks: the rect height times the step's share of the
            // range, for example H×600/5500.
            float y = (drawRect.Height * (float)tickFrequency) / (float)(maximum - minimum);
            int tickValue = 0;
            for (int i = 0; i <= n; i++)
            {
                tickValue = (minimum + tickFrequency * i) / tBar.TickMultiple;
                drawString = tickValue.ToString();
                if (tickValue > 0) drawString = "+" + drawString;
                g.DrawString(drawString, font, myBrush,
                    drawRect.Left + drawRect.Width / 2,
                    drawRect.Bottom - y * i,
                    drawFormat);
            }
            tickValue = maximum / tBar.TickMultiple;
            drawString = tickValue.ToString();
            if (tickValue > 0) drawString = "+" + drawString;
            g.DrawString(drawString, font, myBrush,
                drawRect.Left + drawRect.Width / 2,
                drawRect.Top,
                drawFormat);
        }

        //刻度格拉杆线的绘制
        private void DrawTickLine(Graphics g, RectangleF drawRect,
            int tickFrequency,
            int smallTickFrequency,
            float smallX, float smallY,
            int minimum, int maximum,
            Color tickColor)
        {
            // An empty range returns early, which also avoids dividing by zero in the spacing.
            if (maximum == minimum)
                return;

            Pen myPen = new Pen(tickColor, 1);
            float y, dy;
            //计算大刻度的个数，因为在tBar.Minimum<=tBar.Value<=tBar.Maximum间的大刻度个数并不包含最后一格，而
            //tBar.Maximum的位置为一个大刻度线的位置，故这里需要判断语句
            int n = (maximum - minimum) / tickFrequency;
            if ((maximum - minimum) % tickFrequency == 0)
                n--;
            //计算一个大刻度间含有的小刻度个数
            int middleNlCount = (tickFrequency / smallTickFrequency) - 1;

            //计算分割一个大刻度的间距
            y = (drawRect.Height * (float)tickFrequency)
                / (float)(maximum - minimum);
            //计算小刻度的间距
            dy = y * ((float)smallTickFrequency / (float)tickFrequency);
            //绘制大刻度
            for (int i = 0; i <= n; i++)
            {
                float x = drawRect.Left;
                float ytemp = drawRect.Bottom - y * i;
                //画出每个大刻度格的横线
                g.DrawLine(myPen, x, ytemp, drawRect.Right, ytemp);

                //绘制小刻度
                for (int j = 1; j <= middleNlCount; j++)
                {
                    // Small ticks are drawn only below the top edge. This trims the last, partial
                    // interval, where the range does not divide evenly, for example the 100 left
                    // over above 1400.
                    if (ytemp - dy * j > drawRect.Top)
                    {
                        g.DrawLine(myPen, smallX,
                            ytemp - dy * j,
                            smallX + 8f,
                            ytemp - dy * j);
                    }
                }
            }
            //绘制最后一条大刻度格的线
            g.DrawLine(myPen, drawRect.Left, drawRect.Top,
                drawRect.Right, drawRect.Top);
        }

        //控件大小的响应程序
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Scales the fader from the width ratio only. At a width of 172 against 86, nw is 2:
            // the line height becomes 12, and the thumb becomes 30 wide and 30×20/15 = 40 high.
            // The thumb height is derived from its width, so its 15:20 shape is kept.
            float nw = this.Width / X;
            tBar.TrackLineHeight = Convert.ToInt32(theight * nw);
            tBar.TrackerSize = new Size(Convert.ToInt32(tsize.Width * nw), Convert.ToInt32(tsize.Width * nw * tsize.Height / tsize.Width));
        }
        //调整控件的大小
        public void SetWidth(int wd)
        {
            // X is updated before Width, so the resize this triggers computes a ratio of 1. The
            // following lines then restore the unscaled line height and thumb size.
            X = wd;
            this.Width = wd;
            tBar.TrackLineHeight = theight;
            tBar.TrackerSize = tsize;
            // The name and output buttons span the width with a 2 px margin on each side.
            this.btn_Text.Width = this.Width - 4;
            this.btn_Text.Left = 2;

            this.btn_OutText.Left = btn_Text.Left;
            this.btn_OutText.Width = btn_Text.Width;

            // The right-hand column starts 5 px right of the fader and ends 2 px before the edge.
            // With a width of 86 and tBar.Right 16, it starts at 21 and is 86 − 2 − 16 − 5 = 63
            // wide.
            this.btn_Mute.Left = this.tBar.Right + 5;
            this.btn_Mute.Width = this.Width - 2 - this.tBar.Right - 5;

            this.btn_Phase.Left = this.btn_Mute.Left;
            this.btn_Phase.Width = this.btn_Mute.Width;


            this.upDowTxt.Left = this.btn_Mute.Left;
            this.upDowTxt.Width = this.btn_Mute.Width;
            this.upText_Delay.Left = this.upDowTxt.Left;
            this.upText_Delay.Width = this.btn_Mute.Width;

            this.btn_Solo.Left = this.btn_Mute.Left;
            // The solo label sits 3 px right of the solo button, which keeps its own width.
            this.lbl_Solo.Left = btn_Solo.Right+3;
        }
    }
}
