/*
 * A numeric entry control: a borderless inner text box sits inside a PictureBox that paints its
 * own rounded border plus either a pair of up/down scroll buttons or one combo-style drop button.
 * The number lives in _value, is rounded to Places decimals and echoed into the text box with
 * Unit, or with MinValueText when it equals MinValue. Button presses, a held button driving the
 * timer, the mouse wheel, arrow keys, Enter and text validation each compute a candidate, clamp it
 * to MinValue..MaxValue, store it through Value and raise ValueChanged only if it changed. SetSize
 * lays out the text box and the hit rectangles that both the mouse handlers and OnPaint read, so
 * it runs after every size or mode change.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using WinCtls;
namespace AppClient
{
    /// <summary>
    /// 上下调整按钮的文本框
    /// </summary>
    public class UpDownText : PictureBox
    {
        /// <summary>
        /// 主界面用到的文本框（有边框的）
        /// </summary>
        MyBaseTextBox txt;
        /// <summary>
        /// 用于计算当前位置
        /// </summary>
        TextBox tb = new TextBox();
        /// <summary>
        /// Stamped when an up or down button is pressed; tm_Tick measures the time since then to
        /// decide when to switch to the fast repeat interval.
        /// </summary>
        internal DateTime mouseDownTime;
        /// <summary>
        /// Invariant culture, so '.' is the decimal separator wherever it is passed explicitly; the
        /// Enter and validation paths first rewrite ',' and apostrophe to '.' before parsing with
        /// it.
        /// </summary>
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
        #region 属性
        /// <summary>
        /// Loaded from resources in the constructor and drawn by OnPaint only while DrawBorderImage
        /// is true.
        /// </summary>
        Image _borderImage = null;
        bool _drawImage = false;
        public bool DrawImage
        {
            get { return _drawImage; }
            // Re-lays out the inner text box and repaints this control without invalidating its
            // children.
            set
            {
                _drawImage = value;
                SetSize();
                this.Invalidate(false);
            }
        }
        /// <summary>
        /// Hit-test and paint rectangles in client coordinates, all recomputed by SetSize; RectUp
        /// and RectDown are filled only in up/down mode and RectDropDown only in drop-button mode.
        /// </summary>
        internal Rectangle RectText { get; set; }
        internal Rectangle RectUp { get; set; }
        internal Rectangle RectDown { get; set; }
        internal Rectangle RectDropDown { get; set; }
        /// <summary>
        /// Per-area mouse states set by the mouse handlers; OnPaint turns the up, down and drop
        /// states into the ButtonState used to draw each button.
        /// </summary>
        internal ControlState TextMouseState { get; set; }
        internal ControlState UpMouseState { get; set; }
        internal ControlState DownMouseState { get; set; }
        internal ControlState DropMouseState { get; set; }
        [DefaultValue(0)]
        [Description("控件的实际值")]
        [Category("附加属性")]
        public float Value
        {
            get { return _value; }
            // The setter neither clamps nor raises events; every caller in this class clamps first
            // and raises ValueChanged itself after comparing with the old value.
            set
            {
                _value = value;
                // Builds the rounding format by padding "0." to Places + 2 characters: Places 1
                // gives "0.0", Places 2 gives "0.00", and Places 0 leaves "0.", which formats with
                // no decimals.
                string format = "0.".PadRight(_places + 2, '0');
                // Round-tripping through the formatted string stores the value already rounded to
                // Places decimals, e.g. 1.26 with Places 1 becomes "1.3" and then 1.3f, so float
                // steps of 0.1 do not build up drift.
                _value = (float)Convert.ToDecimal(value.ToString(format));
                // Exactly at the minimum, and only when a MinValueText is set, that text replaces
                // both the number and the unit.
                if (_value == _minValue && _minValueText != "")
                {
                    txt.Text = _minValueText;
                }
                else
                {
                    // While the text box has focus the unit is left off so the user edits the bare
                    // number; txt_LostFocus appends it again.
                    if (txt.Focused)
                    {
                        txt.Text = _value.ToString(format);
                    }
                    else
                    {
                        txt.Text = _value.ToString(format) + _unit;
                    } 
                }
            }
        }
        [Description("文本框是否显示向下按钮")]
        [Category("附加属性")]
        public virtual bool ShowDownButton
        {
            get { return _showDownButton; }
            set
            {
                // The two button modes exclude each other: turning the drop button on clears the
                // up/down flag, while turning it off leaves ShowUpDown unchanged and may leave no
                // buttons at all.
                if (value)
                {
                    _showUpDown = false;
                }
                _showDownButton = value;
                SetSize();
                this.Invalidate();
            }
        }
        [DefaultValue(true)]
        [Description("是否显示UpDown按钮")]
        [Category("附加属性")]
        public bool ShowUpDown
        {
            get { return _showUpDown; }
            set
            {
                // Turning up/down on clears the drop-button flag; SetSize then rebuilds the
                // rectangles for the mode that remains.
                if (value)
                {
                    _showDownButton = false;
                }
                _showUpDown = value;
                SetSize();
                this.Invalidate();
            }
        }
        [DefaultValue(true)]
        [Description("是否显示控件的边框效果")]
        [Category("附加属性")]
        public bool ShowBorder
        {
            get { return _showBorder; }
            set
            {
                // Skips the relayout and repaint when the flag is unchanged.
                if (_showBorder == value) return;
                _showBorder = value;
                SetSize();
                this.Invalidate(false);
            }
        }
        [DefaultValue(0)]
        [Description("指定显示的小数位")]
        [Category("附加属性")]
        public int Places
        {
            get { return _places; }
            set
            {
                // Negative place counts are ignored silently and the old value stays.
                if (value < 0) return;
                _places = value;
                // Zero places switches the inner text box to its integer input type, any positive
                // count to float.
                if (value == 0)
                {
                    txt.InputTypeSet = MyBaseTextBox.Inputtype.Integer;
                }
                else
                {
                    txt.InputTypeSet = MyBaseTextBox.Inputtype.Float;
                }
                string format = "0.".PadRight(_places + 2, '0');
                // Re-rounds the stored value to the new precision, formatting and parsing with the
                // invariant culture, e.g. -12.35 going to Places 1 becomes -12.4 or -12.3
                // according to float rounding of the stored bits.
                _value = (float)Convert.ToDecimal(_value.ToString(format, culture), culture);
                if (_value == _minValue && _minValueText != "")
                {
                    txt.Text = _minValueText;
                }
                else
                {
                    // Unlike the Value setter, this branch appends the unit even while the text
                    // box has focus.
                    txt.Text = _value.ToString(format) + _unit;
                }
            }  
        }
        [Description("鼠标点击向上向下按钮时的步进值")]
        [Category("附加属性")]
        public float ButtonIncrement
        {
            get { return _buttonIncrement; }
            set
            {
                // Zero or negative steps are ignored; the same rule holds for the wheel,
                // left/right and up/down key increments below.
                if(value<=0) return;
                _buttonIncrement = value;
            }
        }
        [Description("鼠标滚轮滚动时的步进值")]
        [Category("附加属性")]
        public float MouseWheelIncrement
        {
            get { return _mouseWheelIncrement; }
            set
            {
                if (value <= 0) return;
                _mouseWheelIncrement = value;
            }
        }
        [Description("键盘左右键的步进值")]
        [Category("附加属性")]
        public float LeftRightKeyIncrement
        {
            get { return _leftRightKeyIncrement; }
            set
            {
                if (value <= 0) return;
                _leftRightKeyIncrement = value;
            }
        }
        [Description("键盘上下键的步进值")]
        [Category("附加属性")]
        public float UpDownKeyIncrement
        {
            get { return _upDownKeyIncrement; }
            set
            {
                if (value <= 0) return;
                _upDownKeyIncrement = value;
            }
        }
        [DefaultValue(0)]
        [Description("最大值")]
        [Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            set
            {
                // Any value is accepted here with no check against MinValue.
                _maxValue = value;
            }
        }
        [DefaultValue(-60)]
        [Description("最小值")]
        [Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                // A minimum above the current maximum is refused with an error dialog and the old
                // minimum stays, so raise MaxValue before MinValue: with the defaults 0 and -60,
                // setting MinValue to 10 before MaxValue to 20 fails.
                if (value > _maxValue)
                {
                    MessageBox.Show("最小值不能大于最大值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                _minValue = value;
            }
        }
        [DefaultValue("")]
        [Description("单位")]
        [Category("附加属性")]
        public string Unit
        {
            get { return _unit; }
            set
            {
                // The displayed text is rebuilt at once with the new unit; the focus, validation,
                // wheel-free and Enter paths strip this same string back out by plain Replace.
                _unit = value;
                string format = "0.".PadRight(_places + 2, '0');
                if (_value == _minValue && _minValueText != "")
                {
                    txt.Text = _minValueText;
                }
                else
                {
                    txt.Text = _value.ToString(format) + _unit;
                }
            }
        }
        [DefaultValue("")]
        [Description("显示最小值时用来替换原文本的字符串")]
        [Category("附加属性")]
        public string MinValueText
        {
            get { return _minValueText; }
            set
            {
                // Rebuilds the text immediately, so the replacement appears or disappears as soon
                // as the value sits at, or leaves, MinValue.
                _minValueText = value;
                string format = "0.".PadRight(_places + 2, '0');
                if (_value == _minValue && _minValueText != "")
                {
                    txt.Text = _minValueText;
                }
                else
                {
                    txt.Text = _value.ToString(format) + _unit;
                }
            }
        }
        /// <summary>
        /// 文本框的对齐样式
        /// </summary>
        [Description("指示应该如何对齐编辑控件的文本。")]
        [Category("附加属性")]
        public virtual HorizontalAlignment TextAlign
        {
            // Alignment is stored only on the inner text box.
            get { return txt.TextAlign; }
            set { txt.TextAlign = value; }
        }
        /// <summary>
        /// 控件的前景色
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("此组件的前景色，用于显示文本。")]
        [Category("附加属性")]
        public virtual Color ForeColor
        {
            // Pushes the color to the inner text box as well; txt_LostFocus reads it back to undo
            // the focus highlight color.
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                txt.ForeColor = base.ForeColor;
            }
        }
        /// <summary>
        /// 控件的文本字体
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance"), Description("The font used to display text in the control.")]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
            }
        }
        /// <summary>
        /// 控件的文本框的背景色
        /// </summary>
        [Description("此组件的前景色，用于显示文本。")]
        [Category("附加属性")]
        public virtual Color BackColor
        {
            // Only this control's own background; the inner text box color is BaseColor.
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        /// 控件的本文
        /// </summary>
        [Description("多行编辑中的文本行，作为字符串值的数组。")]
        [Category("附加属性")]
        public virtual string[] Lines
        {
            // Reads and writes the inner text box lines directly, bypassing Value, rounding and
            // clamping.
            get { return txt.Lines; }
            set { txt.Lines = value; }
        }
        bool _readOnly = false;
        [Description("指示控件是否只读")]
        [Category("附加属性")]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set 
            {
                // Besides the inner text box, this flag makes the mouse down/up/move, wheel, key,
                // click and focus handlers return early.
                _readOnly = value;
                txt.ReadOnly = _readOnly;
            }
        }
        [Description("文本框的颜色")]
        [Category("附加属性")]
        public virtual Color BaseColor
        {
            // The inner text box background, also used by OnPaint as both gradient stops of the
            // border fill, which therefore comes out flat.
            get { return txt.BackColor; }
            set { txt.BackColor = value; }
        }
        RoundStyle _roundStyle = RoundStyle.All;
        [DefaultValue(typeof(RoundStyle), "1")]
        [Description("圆角路径样式")]
        [Category("附加属性")]
        public RoundStyle RoundStyle
        {
            get { return this._roundStyle; }
            set
            {
                // Repaints only when the style actually changes.
                if (this._roundStyle != value)
                {
                    this._roundStyle = value;
                    this.Invalidate();
                }
            }
        }

        int _radius = 2;
        [DefaultValue(2)]
        [Description("圆弧大小")]
        [Category("附加属性")]
        public int Radius
        {
            get { return this._radius; }
            set
            {
                if (this._radius != value)
                {
                    // Values below 1 are stored as 1; the change check runs before the clamp, so
                    // setting 0 while the radius is 1 still repaints.
                    this._radius = value < 1 ? 1 : value;
                    this.Invalidate();
                }
            }
        }
        bool _drawBorderImage = false;
        public bool DrawBorderImage
        {
            get { return _drawBorderImage; }
            // Chooses between drawing _borderImage and rendering the rounded border in OnPaint.
            set { _drawBorderImage = value; this.Invalidate(); }
        }
        #endregion
        #region 委托
        /// <summary>
        /// 控件三角形按钮被点击时触发
        /// </summary>
        [Description("控件三角形按钮被点击时触发")]
        [Category("附加属性")]
        public event EventHandler UpDownClick = null;
        /// <summary>
        /// Direction of the held button: 1 for up, -1 for down, 0 for none; set by OnMouseDown,
        /// cleared by OnMouseUp and read by tm_Tick on every tick.
        /// </summary>
        internal int _cbtn = 0;
        /// <summary>
        /// 控件三角形按钮被点击时触发
        /// </summary>
        [Description("控件三角形按钮被点击时触发")]
        [Category("附加属性")]
        public event EventHandler DropDownClick = null;
        /// <summary>
        /// 控件三角形向上按钮被点击时触发
        /// </summary>
        [Description("控件三角形向上按钮被点击时触发")]
        [Category("附加属性")]
        public event EventHandler UpClick = null;
        /// <summary>
        /// 控件三角形向下按钮被点击时触发
        /// </summary>
        [Description("控件三角形向下按钮被点击时触发")]
        [Category("附加属性")]
        public event EventHandler DownClick = null;
        /// <summary>
        /// 控件的值改变时触发
        /// </summary>
        [Description("控件的值改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged = null;
        /// <summary>
        /// 定时器
        /// </summary>
        internal Timer tm = new Timer();
        #endregion
        #region 字段
        float _value = 0;
        bool _showDownButton = false;
        bool _showUpDown = true;
        bool _showBorder = true;
        int _places = 1;
        float _buttonIncrement = 0.1f;
        float _mouseWheelIncrement = 0.1f;
        float _leftRightKeyIncrement = 0.1f;
        float _upDownKeyIncrement = 0.1f;
        /// <summary>
        /// Together these defaults give a -60 to 0 range, one decimal place, steps of 0.1 for every
        /// input and the unit "dB".
        /// </summary>
        float _maxValue = 0;
        float _minValue = -60;
        string _unit = "dB";
        string _minValueText = "";
        #endregion

        /// <summary>
        /// Counts clicks since the text box last lost focus; only the first click selects all text,
        /// later clicks place the caret normally.
        /// </summary>
        int clickNum = 0;
        private IContainer components = null;
        #region 构造函数
        public UpDownText()
        {

            #region Border And ScrollBars Style
            // User painting with double buffering lets the control draw its own border and buttons
            // without flicker; SupportsTransparentBackColor is needed for the transparent
            // BackColor set below.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            #endregion
            // Creates txt, so it has to run before the event subscriptions that follow.
            InitializeComponent();
            UpdateStyles();
            _borderImage = Properties.Resources.normal;
            // Routes the inner text box events into this control, which re-raises several of them
            // as its own.
            txt.TextChanged += new EventHandler(txt_TextChanged);
            txt.SizeChanged += new EventHandler(txt_SizeChanged);
            txt.MouseWheel += new MouseEventHandler(txt_MouseWheel);
            txt.KeyDown += new KeyEventHandler(txt_KeyDown);
            txt.Validated += new EventHandler(txt_Validated);
            txt.GotFocus += new EventHandler(txt_GotFocus);
            txt.LostFocus += new EventHandler(txt_LostFocus);
            txt.Click += new EventHandler(txt_Click);
            txt.MouseDown += new MouseEventHandler(txt_MouseDown);
            txt.TabStopChanged += new EventHandler(txt_TabStopChanged);
            // First repeat delay for a held button; tm_Tick shortens it to 20 ms and OnMouseUp
            // restores this value.
            tm.Interval = 200;
            tm.Enabled = false;
            tm.Tick += new EventHandler(tm_Tick);
            this.BackColor = Color.Transparent;
            // A hidden helper box added as a child; the Enter key focuses it so focus leaves txt,
            // running txt's lost-focus handling before TAB is sent.
            tb.Visible = false;
            this.Controls.Add(tb);
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 控件大小改变时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the text box and hit rectangles in step with the new size.
            SetSize();
        }
        /// <summary>
        /// 设置文本框的位置
        /// </summary>
        private void SetSize()
        {
            // With the default 121x22 control and 14-pixel text box in up/down mode: Height
            // becomes 20, txt.Top is (20-14)/2+1 = 4, txt.Width is 121-20-4 = 97 so txt.Right is
            // 99, RectText is 102x21, and RectUp and RectDown are each 19x10 starting at x = 102.
            // Setting Height raises SizeChanged and re-enters SetSize once; the second pass sets
            // the same height, so it stops there.
            if (_showBorder)
            {
                if (_showUpDown)
                {
                    txt.Left = 2;
                    this.Height = txt.Height + 6;
                    txt.Top = (this.Height - txt.Height) / 2 + 1;
                    // Reserves a button column roughly as wide as the control is high, which keeps
                    // the up/down pair close to square.
                    txt.Width = this.Width - this.Height - 4;

                    RectText = new Rectangle(0, 0, txt.Right + 3, this.Height + 1);
                    RectUp = new Rectangle(txt.Right + 3, 0, this.Width - txt.Right - 3, this.Height / 2);
                    RectDown = new Rectangle(txt.Right + 3, RectUp.Bottom, this.Width - txt.Right - 3, this.Height - RectUp.Height);
                }
                else if (_showDownButton)
                {
                    txt.Left = 2;
                    this.Height = txt.Height + 6;
                    txt.Top = (this.Height - txt.Height) / 2 + 1;
                    txt.Width = this.Width - this.Height - 4;

                    RectText = new Rectangle(0, 0, txt.Right + 3, this.Height + 1);
                    // The drop rectangle starts 2 pixels left of RectText's right edge, e.g. x =
                    // 100 and width 21 with the defaults; the mouse handlers test RectText first,
                    // so that overlap counts as text.
                    RectDropDown = new Rectangle(txt.Right + 1, 0, this.Width - txt.Right - 1, this.Height);
                }
                else
                {
                    // With no buttons the height is not forced; the text box is just centered
                    // vertically across the full width.
                    txt.Left = 2;
                    txt.Top = (this.Height - txt.Height) / 2;
                    txt.Width = this.Width - 4;

                    RectText = new Rectangle(0, 0, this.Width, this.Height);
                }
            }
            else
            {
                // Without a border only the text box is placed; the hit rectangles are not
                // recomputed in this branch.
                txt.Width = this.Width - 4;
                txt.Left = 1;
                txt.Top = (this.Height - txt.Height) / 2 + 1;
            }
        }
        /// <summary>
        /// 设置焦点文本框
        /// </summary>
        public void SetFocus()
        {
            // Focusing first runs txt_GotFocus, which strips the unit, so SelectAll then selects
            // just the bare number.
            txt.Focus();
            txt.SelectAll();
        }
        /// <summary>
        /// 控件鼠标按下事件，在向上下调整的按钮上点击调整数值
        /// 鼠标按下200ms后，按钮数值连续递增或递减
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Read-only mode ignores presses completely, including the drop-button event.
            if (_readOnly) return;
            if (e.Button != MouseButtons.Left) return;
            if (_showUpDown)
            {
                // Starts from the stored value; events fire below only if this candidate ends up
                // different.
                float selectValue = _value;
                if (RectUp.Contains(e.Location))
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Pressed;
                    DownMouseState = ControlState.Normal;
                    // A step that would pass the maximum snaps to it instead, e.g. -0.05 plus 0.1
                    // with a maximum of 0 becomes 0.
                    if (Value + _buttonIncrement <= _maxValue)
                    {
                        selectValue += _buttonIncrement;
                    }
                    else
                    {
                        selectValue = _maxValue;
                    }
                    // Records the direction and press time and starts the timer, whose first
                    // repeat comes after the 200 ms interval.
                    _cbtn = 1;//鼠标点击到向上按钮，值为1
                    // UpClick fires on every press inside RectUp, even when the value is already
                    // at the maximum and does not change.
                    if (UpClick != null)
                    {
                        UpClick(this, e);
                    }
                    mouseDownTime = DateTime.Now;
                    tm.Enabled = true;
                }
                else if (RectDown.Contains(e.Location))
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Pressed;
                    if (Value - _buttonIncrement >= _minValue)
                    {
                        selectValue -= _buttonIncrement;
                    }
                    else
                    {
                        selectValue = _minValue;
                    }
                    _cbtn = -1;
                    if (DownClick != null)//鼠标点击到向下按钮，值为-1
                    {
                        DownClick(this, e);
                    }
                    mouseDownTime = DateTime.Now;
                    tm.Enabled = true;
                }
                else if (RectText.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Normal;
                }
                else
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Normal;
                }
                // ValueChanged is raised before UpDownClick, and neither fires when the press left
                // the value unchanged, such as at a bound.
                if (selectValue != _value)
                {
                    Value = selectValue;
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, e);
                    }
                    if (UpDownClick != null)
                    {
                        UpDownClick(this, e);
                    }
                }
            }
            else if (_showDownButton)
            {
                // In drop-button mode DropDownClick is raised for any left press, whether on the
                // text area, the drop button or neither.
                if (RectText.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    DropMouseState = ControlState.Normal;
                }
                else if (RectDropDown.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    DropMouseState = ControlState.Pressed;
                }
                else
                {
                    TextMouseState = ControlState.Normal;
                    DropMouseState = ControlState.Normal;
                }
                if (DropDownClick != null)
                {
                    DropDownClick(this, e);
                }
            }
            this.Invalidate(false);
        }
        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_readOnly) return;
            // Releasing the button stops repeating, restores the 200 ms first delay and clears the
            // direction so a stray tick changes nothing.
            tm.Enabled = false;
            tm.Interval = 200;
            _cbtn = 0;
            if (_showUpDown)
            {
                // After release the area under the pointer shows Hover rather than Normal, since
                // the pointer is still over it.
                if (RectUp.Contains(e.Location))
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Hover;
                    DownMouseState = ControlState.Normal;
                }
                else if (RectDown.Contains(e.Location))
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Hover;
                }
                else if (RectText.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Normal;
                }
                else
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Normal;
                }
            }
            else
            {
                // This branch runs whenever up/down is off, including when the drop button is off
                // too.
                if (RectText.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    DropMouseState = ControlState.Normal;
                }
                else if (RectDropDown.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    DropMouseState = ControlState.Hover;
                }
                else
                {
                    TextMouseState = ControlState.Normal;
                    DropMouseState = ControlState.Normal;
                }
            }
            this.Invalidate(false);
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_readOnly) return;
            // Hover states are recomputed on every move and the control repaints each time.
            if (_showUpDown)
            {
                if (RectUp.Contains(e.Location))
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Hover;
                    DownMouseState = ControlState.Normal;
                }
                else if (RectDown.Contains(e.Location))
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Hover;
                }
                else if (RectText.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Normal;
                }
                else
                {
                    TextMouseState = ControlState.Normal;
                    UpMouseState = ControlState.Normal;
                    DownMouseState = ControlState.Normal;
                }
            }
            else
            {
                if (RectText.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    DropMouseState = ControlState.Normal;
                }
                else if (RectDropDown.Contains(e.Location))
                {
                    TextMouseState = ControlState.Hover;
                    DropMouseState = ControlState.Hover;
                }
                else
                {
                    TextMouseState = ControlState.Normal;
                    DropMouseState = ControlState.Normal;
                }
            }
            this.Invalidate(false);
        }
        /// <summary>
        /// 鼠标离开后调整按钮恢复位置
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // All four states reset, regardless of ReadOnly, so no button stays highlighted after
            // the pointer leaves.
            TextMouseState = ControlState.Normal;
            UpMouseState = ControlState.Normal;
            DownMouseState = ControlState.Normal;
            DropMouseState = ControlState.Normal;
            this.Invalidate(false);
        }

        /// <summary>
        /// 调用自定义扩展方法重绘文本框控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Without a border nothing is painted beyond the base PictureBox drawing, including no
            // buttons.
            if (!_showBorder) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (_drawBorderImage)
                DrawHelper.RendererBackground(g, this.ClientRectangle, _borderImage, true);
            else
            {
                // A fixed border color with alpha 200 over BaseColor's flat fill.
                Color borderColor = Color.FromArgb(200, (Color.FromArgb(83, 87, 93)));
                Color g1 = BaseColor; Color g2 = BaseColor;
                RenderHelper.RenderBackgroundInternal(g, ClientRectangle, g1, g2, borderColor, RoundStyle, Radius, 0, _showBorder, false, LinearGradientMode.Vertical);
            }
            if (_showUpDown)
            {
                // State to button style: Normal draws ButtonState.All, Hover draws Flat, Pressed
                // draws Checked; any other state draws Flat here, while the drop button below
                // falls back to All.
                switch (UpMouseState)
                {

                    case ControlState.Hover:
                        ControlPaint.DrawScrollButton(g, RectUp, ScrollButton.Up, ButtonState.Flat);
                        break;
                    case ControlState.Normal:
                        ControlPaint.DrawScrollButton(g, RectUp, ScrollButton.Up, ButtonState.All);
                        break;
                    case ControlState.Pressed:
                        ControlPaint.DrawScrollButton(g, RectUp, ScrollButton.Up, ButtonState.Checked);
                        break;
                    default:
                        ControlPaint.DrawScrollButton(g, RectUp, ScrollButton.Up, ButtonState.Flat);
                        break;
                }
                switch (DownMouseState)
                {
                    case ControlState.Hover:
                        ControlPaint.DrawScrollButton(g, RectDown, ScrollButton.Down, ButtonState.Flat);
                        break;
                    case ControlState.Normal:
                        ControlPaint.DrawScrollButton(g, RectDown, ScrollButton.Down, ButtonState.All);
                        break;
                    case ControlState.Pressed:
                        ControlPaint.DrawScrollButton(g, RectDown, ScrollButton.Down, ButtonState.Checked);
                        break;
                    default:
                        ControlPaint.DrawScrollButton(g, RectDown, ScrollButton.Down, ButtonState.Flat);
                        break;
                }
            }
            else if (_showDownButton)
            {
                switch (DropMouseState)
                {
                    case ControlState.Hover:
                        ControlPaint.DrawComboButton(g, RectDropDown, ButtonState.Flat);
                        break;
                    case ControlState.Normal:
                        ControlPaint.DrawComboButton(g, RectDropDown, ButtonState.All);
                        break;
                    case ControlState.Pressed:
                        ControlPaint.DrawComboButton(g, RectDropDown, ButtonState.Checked);
                        break;
                    default:
                        ControlPaint.DrawComboButton(g, RectDropDown, ButtonState.All);
                        break;
                }
            }
            
        }
        #endregion

        #region 文本框事件

        /// <summary>
        /// 文本框大小改变时，同步设置控件的大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_SizeChanged(object sender, EventArgs e)
        {
            // A change of the text box height, e.g. from a new font, resizes the whole control
            // through SetSize.
            SetSize();
        }
        /// <summary>
        /// 文本框内容验证成功后触发，值是否改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_Validated(object sender, EventArgs e)
        {
            // Example with unit "dB": "-12,5dB" becomes "-12.5dB", then "-12.5", and parses as
            // -12.5; text that fails to parse keeps the old value, and the result is clamped to
            // the range.
            string format = "0.".PadRight(_places + 2, '0');
            string input = txt.Text.Replace(',', '.').Replace('\'', '.');
            if (_unit != "")
            {
                input = input.Replace(_unit, "").Replace(',', '.').Replace('\'', '.');
            }
            float newvalue = _value;
            try
            {
                newvalue = float.Parse(input, culture);
            }
            catch
            {
                newvalue = _value;
            }
            if (newvalue > _maxValue) newvalue = _maxValue;
            if (newvalue < _minValue) newvalue = _minValue;
            // The old value rounded to Places; compared with the rounded new value, so typing
            // -12.54 over -12.5 with one decimal sets the text back but raises no ValueChanged.
            float v = float.Parse(_value.ToString(format, culture), culture);

            Value = newvalue;
            if (v != Value)
            {
                if (ValueChanged != null)//值改变后激发valueChanged事件
                {
                    ValueChanged(this, e);
                }
            }
            // Re-raises validation as this control's own Validated event after the value is
            // settled.
            this.OnValidated(e);
        }
        /// <summary>
        /// 文本框获得焦点，自动选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_GotFocus(object sender, EventArgs e)
        {
            if (_readOnly) return;
            // The focus highlight color; txt_LostFocus restores ForeColor.
            txt.ForeColor = Color.FromArgb(255, 126, 0);
            if (_unit != "")
            {
                // Strips every occurrence of the unit so the user edits only the number.
                txt.Text = txt.Text.Replace(_unit, "");
            }
            this.OnGotFocus(e);
        }
        /// <summary>
        /// 文本框失去焦点时，自动为设定单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_LostFocus(object sender, EventArgs e)
        {
            if (_readOnly) return;
            // Losing focus also stops any running repeat and resets the click count for the next
            // focus.
            tm.Enabled = false;
            txt.ForeColor = ForeColor;
            clickNum = 0;
            if (txt.Text != "")
            {
                if (_unit != "")
                {
                    // Removing then appending keeps the unit single: "3.0dB" stays "3.0dB" and
                    // "3.0" becomes "3.0dB"; empty text is left empty.
                    txt.Text = txt.Text.Replace(_unit, "") + _unit;
                }
            }
            this.OnLostFocus(e);
        }

        void txt_Click(object sender, EventArgs e)
        {
            if (_readOnly) return;
            // Only the first click after focus selects all text; clickNum resets on focus loss.
            if (clickNum == 0)
            {
                txt.SelectAll();
                clickNum++;
            }
            this.OnClick(e);
        }
        /// <summary>
        /// 文本框鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_MouseDown(object sender, MouseEventArgs e)
        {
            // Re-raises the press through this control's mouse-down logic, but the coordinates
            // stay relative to txt; with the default layout a txt point never reaches x = 102, so
            // it lands in RectText and only updates hover state.
            OnMouseDown(e);
        }
        /// <summary>
        /// 文本框文本改变后，激发本控件相应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_TextChanged(object sender, EventArgs e)
        {
            // Raises this control's TextChanged from the inner text box change; this control's own
            // Text is not updated.
            base.OnTextChanged(e);
        }
        /// <summary>
        /// 鼠标滚轮滚动时，数值增加或者减小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_readOnly) return;
            float v = _value;
            // One step per wheel event whatever the size of Delta: positive moves up, zero or
            // negative moves down, clamped to the range.
            if (e.Delta > 0)
            {
                if (Value + _mouseWheelIncrement <= _maxValue)
                {
                    v += _mouseWheelIncrement;
                }
                else
                {
                    v = _maxValue;
                }
            }
            else
            {
                if (Value - _mouseWheelIncrement >= _minValue)
                {
                    v -= _mouseWheelIncrement;
                }
                else
                {
                    v = _minValue;
                }
            }
            if (v != _value)
            {
                Value = v;
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }
        /// <summary>
        /// 按键按下效果，上下左右箭头键可以调整数值或者输入焦点
        /// 回车键后自动跳转到下一个控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (_readOnly) return;
            float v = _value;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Up and Down step by UpDownKeyIncrement and clamp exactly like the buttons.
                    if (Value + _upDownKeyIncrement <= _maxValue)
                    {
                        v += _upDownKeyIncrement;
                    }
                    else
                    {
                        v = _maxValue;
                    }
                    break;
                case Keys.Left:
                    // Left and Right do not step the value; they send Shift+Tab or Tab to move
                    // focus to the previous or next control.
                    SendKeys.Send("+{TAB}");
                    break;
                case Keys.Down:
                    if (Value - _upDownKeyIncrement >= _minValue)
                    {
                        v -= _upDownKeyIncrement;
                    }
                    else
                    {
                        v = _minValue;
                    }
                    break;
                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Enter:
                    // Enter parses the text like txt_Validated: separators become '.', the unit is
                    // stripped, unparsable text keeps the old value, and the result is clamped.
                    string format = "0.".PadRight(_places + 2, '0');
                    string s = txt.Text.Replace(',', '.').Replace('\'', '.');
                    if (_unit != "") s = s.Replace(_unit, "").Replace(',', '.').Replace('\'', '.');
                    try
                    {
                        v = float.Parse(s, culture);
                    }
                    catch
                    {

                        v = _value;
                    }
                    if (v > _maxValue) v = _maxValue;
                    if (v < _minValue) v = _minValue;
                    // Writes the clamped number without the unit, then moves focus to the hidden
                    // box and sends TAB to advance to the next control.
                    txt.Text = v.ToString(format);
                    tb.Select();
                    tb.Focus();
                    SendKeys.Send("{TAB}");
                    break;
            }
            // Keys that did not produce a different value, including Left and Right, raise no
            // ValueChanged.
            if (v != _value)
            {
                Value = v;
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
            // This control's own KeyDown is raised after any value update.
            base.OnKeyDown(e);
        }
        #endregion

        #region 定时器
        /// <summary>
        /// 用上下移动控件在模拟按钮效果的时候调用
        /// 鼠标在三角形按钮上按下后间隔200ms数值连续加减，超过500ms后间隔20ms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tm_Tick(object sender, EventArgs e)
        {
            // Held-button timeline: ticks at about 200 and 400 ms use the slow interval; the tick
            // near 600 ms sees more than 500 ms elapsed and switches to 20 ms repeats.
            if (new TimeSpan(DateTime.Now.Ticks - mouseDownTime.Ticks).TotalMilliseconds > 500)
            {
                tm.Interval = 20;
            }
            // The tick does not recheck the pointer position, so stepping continues in the pressed
            // direction until the button is released or focus is lost.
            float v = _value;
            if (_cbtn == 1)
            {
                if (Value + _buttonIncrement <= _maxValue)
                {
                    v += _buttonIncrement;
                }
                else
                {
                    v = _maxValue;
                }
            }
            else if (_cbtn == -1)
            {
                if (Value - _buttonIncrement >= _minValue)
                {
                    v -= _buttonIncrement;
                }
                else
                {
                    v = _minValue;
                }
            }
            // At a bound the candidate equals the stored value, so ticks keep running but raise no
            // events.
            if (v != _value)
            {
                Value = v;
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
                if (UpDownClick != null)
                {
                    UpDownClick(this, e);
                }
            }
        }
        #endregion

        /// <summary>
        /// 文本框的TabStop改变时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txt_TabStopChanged(object sender, EventArgs e)
        {
            // Re-raises the inner text box TabStop change as this control's own event.
            OnTabStopChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when present before base disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the borderless, transparent inner text box at 89x14 with float input and sizes
        /// the control to 121x22; SetSize later repositions and resizes the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt = new MyBaseTextBox();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.BackColor = Color.Transparent;
            this.txt.BorderStyle = BorderStyle.None;
            this.txt.ForeColor = SystemColors.ControlText;
            this.txt.InputTypeSet = MyBaseTextBox.Inputtype.Float;
            this.txt.Location = new Point(16, 3);
            this.txt.Margin = new Padding(0);
            this.txt.Name = "txt";
            this.txt.Size = new Size(89, 14);
            this.txt.TabIndex = 1;
            this.txt.WaterColor = Color.DarkGray;
            this.txt.WaterText = "";
            // 
            // UpDownText
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.txt);
            this.Size = new Size(121, 22);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
