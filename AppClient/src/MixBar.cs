/*
 * A horizontal level control that lays a caption label, a numeric text box and a track bar on one
 * panel and keeps all three showing a single float Value. The track bar works in integer
 * hundredths, so the value-like properties are multiplied by 100 on the way in, and positions read
 * back from it are divided by 100 and rounded to Places decimals. Dragging, the mouse wheel, the
 * text box and arrow keys each update _value, push it to the other child and raise ValueChanged
 * when the result changes (arrow keys raise it on every press). Setting Value in code updates both
 * children without raising the event. OnResize scales the track line and tracker from the current
 * width against 606 pixels and centres the children vertically.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WinCtls;
using System.Diagnostics;

namespace AppClient
{
    public class MixBar : PictureBox
    {
        private UpDownText upText;        
        private MyNewTrackBar tBar;
        private MyPanel p_Mix;
        private MyLable lbl_Text;
        /// <summary>
        /// Reference width that OnResize divides the current width by to get the scale factor for
        /// the track line and tracker.
        /// </summary>
        private float X = 606;//控件默认宽
        private float Y = 60;//控件默认高
        /// <summary>
        /// Track line height at the reference width; OnResize scales it, so a width of 303 gives 3.
        /// </summary>
        private int theight = 6;//推子高
        /// <summary>
        /// OnResize scales only the width of this size and derives the height from the 13:18 ratio,
        /// so the tracker keeps its shape.
        /// </summary>
        private Size tsize = new Size(13, 18);//默认推子大小
        #region 属性变量
        /// <summary>
        /// 值
        /// </summary>
        private float _value = 0.0f;
        /// <summary>
        /// 最大值
        /// </summary>
        private float _maxValue = 100.0f;
        /// <summary>
        /// 最小值
        /// </summary>
        private float _minValue = 0.0f;
        /// <summary>
        /// 刻度频率
        /// </summary>
        private int _tickFrequency = 5;
        /// <summary>
        /// 小刻度频率
        /// </summary>
        private int _smallTickFrequency = 2;
        /// <summary>
        /// 按键改变值
        /// </summary>
        private float _smallChange = 1.0f;
        /// <summary>
        /// 小数位数
        /// </summary>
        private int _places = 0;
        /// <summary>
        /// 大刻度步进
        /// </summary>
        private int _tickLargeStep = 1;
        /// <summary>
        /// 静音状态
        /// </summary>
        private byte _muteValue = 0;
        /// <summary>
        /// 鼠标滚动步进值(单位 unit)
        /// </summary>
        private float _mouseWheelIncrement = 0.2f;
        /// <summary>
        /// 键盘左右键步进值(单位 unit)
        /// </summary>
        private float _leftRightKeyIncrement = 0.25f;
        /// <summary>
        /// 键盘上下键步进值(单位 unit)
        /// </summary>
        private float _upDownKeyIncrement = 0.1f;
        /// <summary>
        /// 是否激活状态
        /// </summary>
        private bool _activity = false;
        /// <summary>
        /// 是否为选中状态
        /// </summary>
        private bool _selected = false;
        #endregion

        /// <summary>
        /// 点击文本框右边的上下按钮时触发
        /// </summary>
        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDowClick = null;

        /// <summary>
        /// Set when the text box loses focus so that the next OnLostFocus call on this control is
        /// let through; OnLostFocus clears it again.
        /// </summary>
        private bool _lostfocus = false;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public MixBar()
        {
            //
            // 必需的设计器支持
            //
            InitializeComponent();

            // Double-buffered user painting with transparent background support, so the whole
            // control repaints from an off-screen buffer whenever it is resized.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);

            //给子控件注册事件
            //MyNewTrackBar
            tBar.Scroll += new EventHandler(tBar_Scroll);
            // Track bar mouse-up and mouse-move are forwarded as BarMouseUp and BarMouseMove,
            // while wheel input steps the value by MouseWheelIncrement in tBar_MouseWheel.
            tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);

            //UpDownText
            upText.ValueChanged += new EventHandler(upDowTxt_ValueChanged);
            upText.UpDownClick += new EventHandler(upDowTxt_Click);
            upText.KeyPress += new KeyPressEventHandler(upDowTxt_KeyPress);
            // Routes the text box's focus loss through the _lostfocus flag handled in OnLostFocus.
            upText.LostFocus += new EventHandler(upDowTxt_LostFocus);

            // After InitializeComponent this.Controls holds only p_Mix, so these handlers see
            // presses and clicks on the panel surface itself, not on the label, text box or track
            // bar inside it; a direct child named btn_Mute would get MouseDown forwarding but not
            // Click.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += new MouseEventHandler(c_MouseDown);
                if (c.Name == "btn_Mute")
                {
                }
                else
                    c.Click += new EventHandler(c_Click);
            }
            tBar.BackColor = this.BackColor;

            SetControlSize();
            this.Refresh();
            upText.ForeColor = Color.White;
            
            // Overrides the designer's "dB" unit and one decimal place so the text box starts with
            // no unit and agrees with the _places default of 0.
            upText.Unit = "";

            upText.Places = 0;
        }
        
        /// <summary>
        /// Text的颜色
        /// </summary>
        public Color TextColor
        {
            get { return lbl_Text.ForeColor; }
            set { lbl_Text.ForeColor = value; }
        }
        /// <summary>
        /// 最大值
        /// </summary>
        [Description("最大值"), Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;

                // The track bar stores hundredths, so a MaxValue of 10 gives a Maximum of 1000.
                tBar.Maximum = Convert.ToInt32(_maxValue * 100);
                upText.MaxValue = _maxValue;

                // Clamps the current value down through the Value setter so both children follow;
                // ValueChanged is not raised here.
                if (Value > _maxValue)
                {
                    Value = _maxValue;
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 最小值
        /// </summary>
        [Description("最小值"), Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                // Same hundredths scaling as MaxValue, with the current value clamped up through
                // the Value setter.
                tBar.Minimum = Convert.ToInt32(_minValue * 100);
                upText.MinValue = _minValue;

                if (Value < _minValue)
                {
                    Value = _minValue;
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 值
        /// </summary>
        [Description("控件滑块的值"), Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                // The value is stored as given, with no range check and no ValueChanged event.
                // Convert.ToInt32 rounds to the nearest tick, so 12.5 becomes 1250. The track bar
                // is updated before the text box, so if the text box reports the change back,
                // upDowTxt_ValueChanged finds the ticks equal and raises nothing.
                _value = value;
                tBar.Value = Convert.ToInt32(_value * 100);
                upText.Value = _value;
            }
        }
        /// <summary>
        /// 轨道色
        /// </summary>
        [Description("指示推子轨道颜色"), Category("附加属性")]
        public System.Drawing.Color TrackBarColor
        {
            get { return tBar.TrackBarColor; }
            set { tBar.TrackBarColor = value; }
        }
        /// <summary>
        /// 刻度频率
        /// </summary>
        [Description("指示在TrackBar刻度线间的位置数"), Category("附加属性")]
        public System.Int32 TickFrequency
        {
            get { return _tickFrequency; }
            set
            {
                _tickFrequency = value;
                // Spacing is given in whole Value units, so 5 becomes 500 hundredths.
                tBar.TickFrequency = _tickFrequency * 100;
            }
        }
        /// <summary>
        /// 小刻度频率
        /// </summary>
        [Description("指示在TrackBar 最小刻度线间的位置数"), Category("附加属性")]
        public int SmallTickFrequency
        {
            get { return _smallTickFrequency; }
            set
            {
                _smallTickFrequency = value;
                tBar.SmallTickFrequency = _smallTickFrequency;
            }
        }
        /// <summary>
        /// 按键改变值
        /// </summary>
        [Description("滑块为响应键盘输入（箭头键）而移动的位置数"), Category("附加属性")]
        public System.Single SmallChange
        {
            get { return _smallChange; }
            set
            {
                _smallChange = value;
                // Rounded to a whole number of track-bar units; Convert.ToInt32 rounds halves to
                // even, so 2.5 becomes 2.
                tBar.SmallChange = Convert.ToInt32(_smallChange);
            }
        }
        
        /// <summary>
        /// 小数点后显示的位数
        /// </summary>
        [Description("指定显示的小数位"), Category("附加属性"), DefaultValue(0)]
        public virtual int Places
        {
            set
            {
                // A negative value only shows an error box; _places and the text box keep their
                // previous setting.
                if (value < 0)
                {
                    MessageBox.Show("小数位显示不能小于0！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _places = value;
                    upText.Places = _places;
                }
            }
            get { return _places; }
        }
        /// <summary>
        /// 鼠标滚动步进值
        /// </summary>
        [Description("鼠标滚轮滚动时的步进值"), Category("附加属性")]
        public float MouseWheelIncrement
        {
            get { return _mouseWheelIncrement; }
            set
            {
                // Zero or negative steps are ignored, leaving the previous step in place both here
                // and in the text box; the next two increment properties follow the same rule.
                if (value <= 0) return;
                _mouseWheelIncrement = value;
                upText.MouseWheelIncrement = _mouseWheelIncrement;
            }
        }
        /// <summary>
        /// 键盘左右键步进值
        /// </summary>
        [Description("键盘左右键的步进值"), Category("附加属性")]
        public float LeftRightKeyIncrement
        {
            get { return _leftRightKeyIncrement; }
            set
            {
                if (value <= 0) return;
                _leftRightKeyIncrement = value;
                upText.LeftRightKeyIncrement = _leftRightKeyIncrement;
            }
        }
        [Description("键盘上下键的步进值"), Category("附加属性")]
        public float UpDownKeyIncrement
        {
            get { return _upDownKeyIncrement; }
            set
            {
                if (value <= 0) return;
                _upDownKeyIncrement = value;
                upText.UpDownKeyIncrement = _upDownKeyIncrement;
            }
        }
        /// <summary>
        /// 值的字体
        /// </summary>
        [Description("值的字体"), Category("附加属性")]
        public Font ValueFont
        {
            get { return upText.Font; }
            set { upText.Font = value; }
        }
        /// <summary>
        /// mixbar中的提供给外部访问的TrackBar
        /// </summary>
        [Description("控件中的TrackBar"), Category("附加属性")]
        public MyNewTrackBar TkBar
        {
            get { return tBar; }
        }
        /// <summary>
        /// 推子大小
        /// </summary>
        public Size TrackerSize
        {
            get { return tBar.TrackerSize; }
            set
            {
                tBar.TrackerSize = value;
            }
        }
        /// <summary>
        /// 刻度大格的步进值
        /// </summary>
        [Description("刻度最大格步进值"), Category("附加属性"), DefaultValue(1)]
        public int TickLargeStep
        {
            get { return _tickLargeStep; }
            set
            {
                _tickLargeStep = value;
                // LargeChange is in hundredths, so a step of 1 moves the track bar by 100.
                tBar.LargeChange = _tickLargeStep * 100;
                this.Invalidate();
            }
        }

        [Description("指示当前是否静音模式"), Category("附加属性"), DefaultValue(typeof(byte))]
        public byte MuteValue
        {
            get { return _muteValue; }
            set
            {
                _muteValue = value;
            }
        }

        [Description("指示控件是否当前的活动控件"), Category("附加属性"), DefaultValue(false)]
        public bool Activity
        {
            get { return _activity; }
            set
            {
                _activity = value;
            }
        }
        [Description("指示控件是否当前的活动控件"), Category("附加属性"), DefaultValue(false)]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string IText
        {
            get { return this.lbl_Text.Text; }
            set { this.lbl_Text.Text = value; }
        }
        private void SetControlSize()
        {
        }
        /// <summary>
        /// 显示框右边的上下按钮的点击处理
        /// </summary>
        private void upDowTxt_Click(object sender, EventArgs e)
        {
            if(UpDowClick != null)
                UpDowClick(this, e);
        }
        /// <summary>
        /// 显示框的改变值处理
        /// </summary>
        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            // _value always takes the text box value, but the track bar and ValueChanged react
            // only when the rounded tick count changes: going from 12.30 to 12.304 keeps 1230
            // ticks and raises nothing.
            _value = upText.Value;
            int _trackbarvalue = Convert.ToInt32(_value * 100);
            if (_trackbarvalue != tBar.Value)
            {
                tBar.Value = _trackbarvalue;

                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }
        private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Re-raises the text box's KeyPress as this control's KeyPress with the same event
            // args.
            this.OnKeyPress(e);
        }
        /// <summary>
        /// 显示框失去焦点的处理函数
        /// </summary>
        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            // Calls the base method directly so that this control's LostFocus event fires when the
            // text box loses focus; the flag then lets one further OnLostFocus call through.
            _lostfocus = true;
            base.OnLostFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Focus loss of the MixBar itself is swallowed unless the text box has set the flag;
            // after one event is passed through, the flag is reset.
            if (!_lostfocus) return;
            base.OnLostFocus(e);
            _lostfocus = false;            
        }
        /// <summary>
        /// 静音点击处理函数
        /// </summary>
        private void btn_Mute_Click(object sender, EventArgs e)
        {
            // Any value other than 1 switches to 1, so MuteValue is 0 or 1 after each click, and
            // MuteButtonClick fires on every click.
            if (MuteValue == 1)
            {
                MuteValue = 0;
            }
            else
            {
                MuteValue = 1;
            }

            if (MuteButtonClick != null)
            {
                MuteButtonClick(this, e);
            }
        }

        /// <summary>
        /// 静音按钮点击时触发的事件
        /// </summary>
        [Description("Mute按钮事件"), Category("附加属性")]
        public event EventHandler MuteButtonClick = null;
        /// <summary>
        /// 控件的Value值改变时触发的事件
        /// </summary>
        [Description("控件的Value值改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged = null;
        /// <summary>
        /// 在trackbar的滚动条上滑动时触及
        /// </summary>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            // Builds a format with _places zeros after the point, so one place gives "0.0" and
            // zero places leaves "0." unchanged. With one place, tick 1234 becomes 12.34, is
            // formatted as "12.3" and parsed back to 12.3; formatting and parsing both use the
            // current culture.
            string strDecimal = "0.".PadRight(_places + 2, '0');
            float _value0 = _value;
            _value = float.Parse((tBar.Value / 100f).ToString(strDecimal));
            upText.Value = _value;
            // Dragging within the same rounded value raises nothing.
            if (_value0 != _value && ValueChanged != null)
            {
                ValueChanged(this, e);
            }

        }
        /// <summary>
        /// 描述：点击MyNewTrackBar上的画片松开鼠标时触发
        /// </summary>
        [Description("点击TrackBar上的画片松开鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseUp = null;
        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null) BarMouseUp(this, e);
        }
        /// <summary>
        /// 描述：在MyNewTrackBar的滑片上滑动鼠标时触发
        /// </summary>
        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove = null;
        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (BarMouseMove != null) BarMouseMove(this, e);
        }
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // One notch moves the value by MouseWheelIncrement in hundredths (0.2 is 20 ticks),
            // clamped to the track bar's limits. Only the sign of Delta counts, so a large delta
            // still moves one step, and a zero delta counts as downward.
            int _barvalue = tBar.Value;
            if (e.Delta > 0)
            {
                _barvalue = _barvalue + Convert.ToInt32(_mouseWheelIncrement * 100);
                if (_barvalue > tBar.Maximum)
                {
                    _barvalue = tBar.Maximum;
                }
            }
            else
            {
                _barvalue = _barvalue - Convert.ToInt32(_mouseWheelIncrement * 100);
                if (_barvalue < tBar.Minimum)
                {
                    _barvalue = tBar.Minimum;
                }
            }

            tBar.Value = _barvalue;

            // Same rounding to Places as tBar_Scroll.
            string strDecimal = "0.".PadRight(_places + 2, '0');
            float _value0 = _value;
            _value = float.Parse((tBar.Value / 100f).ToString(strDecimal));
            upText.Value = _value;

            if (_value0 != _value && ValueChanged != null)
            {
                ValueChanged(this, e);
            }
            // Raises this control's MouseWheel event with the track bar's event args.
            base.OnMouseWheel(e);
        }
        //keydown和keypress无法捕捉上下左右键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // res stays true for arrow keys, marking them consumed so they neither move focus nor
            // reach the focused child.
            bool res = true;
            float value0 = _value;
            // 0x100 is WM_KEYDOWN and 0x104 is WM_SYSKEYDOWN, so auto-repeat of a held key repeats
            // the step.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // keyData carries modifier flags, so Shift or Ctrl with an arrow matches no case
                // here and goes to the base handler.
                switch (keyData)
                {
                    case Keys.Down:
                        // Each step starts from _value, is clamped to the range and applied
                        // through Value, with no rounding to Places. ValueChanged fires even when
                        // the value is already at a limit. For example, 0.05 minus the 0.1 step
                        // gives -0.05, which clamps to a MinValue of 0.
                        value0 -= _upDownKeyIncrement;
                        if (value0 < _minValue)
                        {
                            value0 = _minValue;
                        }
                        Value = value0;
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }
                        break;
                    case Keys.Up:
                        value0 += _upDownKeyIncrement;
                        if (value0 > _maxValue)
                        {
                            value0 = _maxValue;
                        }

                        Value = value0;
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }
                        break;
                    case Keys.Right:
                        // Left and Right use their own step, 0.25 by default, against 0.1 for Up
                        // and Down.
                        value0 += _leftRightKeyIncrement;
                        if (value0 > _maxValue)
                        {
                            value0 = _maxValue;
                        }
                        Value = value0;
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }
                        break;
                    case Keys.Left:
                        value0 -= _leftRightKeyIncrement;
                        if (value0 < _minValue)
                        {
                            value0 = _minValue;
                        }

                        Value = value0;
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }
                        break;
                    default:
                        res = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            return res;
        }
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the panel marks the control active and re-raises MouseDown. The panel
            // sits at 0,0 and fills the control, so its coordinates match this control's.
            this.Activity = true;
            OnMouseDown(e);
        }
        private void c_Click(object sender, EventArgs e)
        {
            // Re-raises the panel's click as this control's Click.
            base.OnClick(e);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The scale comes from width alone, and height takes no part. A width of 303 gives
            // 0.5, a track line of 3 and a tracker of 6 by 9: 6.5 rounds to the even 6, and the
            // height is 13 × 0.5 × 18 / 13 = 9.
            float sizex = this.Width / X;
            tBar.TrackLineHeight = Convert.ToInt32(theight * sizex);
            tBar.TrackerSize = new Size(Convert.ToInt32(tsize.Width * sizex), Convert.ToInt32(tsize.Width * sizex * tsize.Height / tsize.Width));
            // Centres each child vertically in the control's height, which p_Mix fills; horizontal
            // positions stay as the designer set them.
            lbl_Text.Top = (this.Height - lbl_Text.Height) / 2;
            upText.Top = (this.Height - upText.Height) / 2;
            tBar.Top = (this.Height - tBar.Height) / 2;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose through the Controls collection, so only
            // the components container is handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixBar));
            this.tBar = new WinCtls.MyNewTrackBar();
            this.p_Mix = new WinCtls.MyPanel();
            this.lbl_Text = new WinCtls.MyLable();
            this.upText = new AppClient.UpDownText();
            this.p_Mix.SuspendLayout();
            ((ISupportInitialize)this.upText).BeginInit();
            this.SuspendLayout();
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 0;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(192, 21);
            this.tBar.Maximum = 10000;
            this.tBar.Minimum = 0;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(362, 18);
            this.tBar.SmallTickWidth = 4;
            this.tBar.TabIndex = 40;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tBar.TickMultiple = 1000;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.tBar.TrackerColor = System.Drawing.Color.Black;
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(13, 18);
            this.tBar.TrackInnerBorder = System.Drawing.Color.DimGray;
            this.tBar.TrackLineColor = System.Drawing.Color.Black;
            this.tBar.TrackLineHeight = 5;
            this.tBar.Value = 20;
            // 
            // p_Mix
            // 
            this.p_Mix.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.p_Mix.Border3DStyle = WinCtls.MyPanel.BorderMode.Area;
            this.p_Mix.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.p_Mix.Controls.Add(this.lbl_Text);
            this.p_Mix.Controls.Add(this.upText);
            this.p_Mix.Controls.Add(this.tBar);
            this.p_Mix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Mix.GlassAlpha = 100;
            this.p_Mix.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(70)))), ((int)(((byte)(191)))));
            this.p_Mix.GlassPosition = 0F;
            this.p_Mix.Location = new System.Drawing.Point(0, 0);
            this.p_Mix.MouseWheelScroll = true;
            this.p_Mix.Name = "p_Mix";
            this.p_Mix.Padding = new System.Windows.Forms.Padding(0);
            this.p_Mix.Radius = 2;
            this.p_Mix.ShowGlass = false;
            this.p_Mix.Size = new System.Drawing.Size(606, 60);
            this.p_Mix.TabIndex = 41;
            // 
            // lbl_Text
            // 
            this.lbl_Text.AutoSize = true;
            this.lbl_Text.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Text.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Text.Location = new System.Drawing.Point(16, 24);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.Size = new System.Drawing.Size(53, 12);
            this.lbl_Text.TabIndex = 71;
            this.lbl_Text.Text = "高电平 1";
            this.lbl_Text.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // upText
            // 
            this.upText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.upText.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.upText.ButtonIncrement = 1F;
            this.upText.DrawBorderImage = false;
            this.upText.DrawImage = false;
            this.upText.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upText.ForeColor = System.Drawing.Color.DarkGray;
            this.upText.LeftRightKeyIncrement = 1F;
            this.upText.Lines = new string[] {
        "100.0dB"};
            this.upText.Location = new System.Drawing.Point(106, 19);
            this.upText.MaxValue = 100F;
            this.upText.MinValue = 0F;
            this.upText.MouseWheelIncrement = 1F;
            this.upText.Name = "upText";
            this.upText.Places = 1;
            this.upText.ReadOnly = false;
            this.upText.ShowDownButton = false;
            this.upText.ShowUpDown = false;
            this.upText.Size = new System.Drawing.Size(62, 22);
            this.upText.TabIndex = 0;
            this.upText.TabStop = false;
            this.upText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText.Unit = "dB";
            this.upText.UpDownKeyIncrement = 1F;
            this.upText.Value = 100F;
            // 
            // MixBar
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.p_Mix);
            this.Name = "MixBar";
            this.Size = new System.Drawing.Size(606, 60);
            this.p_Mix.ResumeLayout(false);
            this.p_Mix.PerformLayout();
            ((ISupportInitialize)this.upText).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
