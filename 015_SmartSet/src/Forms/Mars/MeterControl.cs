/*
 * Draws a three-phase phasor dial: a circular 0–360 scale with up to three pairs of arrows,
 * labeled Ua/Ia, Ub/Ib and Uc/Ic by default, an arc between each pair, and a table of magnitude
 * and angle under the dial. The dial face is rendered into the control's BackgroundImage by
 * DrawBackImg, and is rebuilt only when the constructor or a face setter calls it. Arrows, arcs
 * and text are redrawn on each Paint of the docked PictureBox pic, through pic_Paint and
 * DrawForeImg. Angle setters invalidate pic, but magnitude setters do not, so a new magnitude
 * shows on the next repaint. Phase chooses which phases are drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SmartSet.Forms.Mars
{
    public partial class MeterControl : UserControl
    {
        //A相电压
        double _ua = 0.0;
        //B相电压
        double _ub = 0.0;
        //C相电压
        double _uc = 0.0;
        //A相电流
        double _ia = 0.0;
        //B相电流
        double _ib = 0.0;
        //C相电流
        double _ic = 0.0;
        /// <summary>
        /// Dial diameter in pixels. Every shape sits inside a 15 px margin, so the face is bounded
        /// by (15,15,230,230), with center (130,130) and radius 115.
        /// </summary>
        int _diameter=(230);
        Color _frameColor = Color.Black;
        Color _pinColor = Color.Black;
        /// <summary>
        /// Full-scale value. An angle property v is drawn at v / _maxValue * 360 degrees, so with
        /// 360 a value is used directly as degrees. The scale labels also step by _maxValue / 36.
        /// </summary>
        double _maxValue=360.0;

        /// <summary>
        /// Text shown beside each arrow and at the start of each row in the table under the dial.
        /// </summary>
        public string Str_UA { get; set; } = "Ua";
        public string Str_UB { get; set; } = "Ub";
        public string Str_UC { get; set; } = "Uc";
        public string Str_IA { get; set; } = "Ia";
        public string Str_IB { get; set; } = "Ib";
        public string Str_IC { get; set; } = "Ic";

        /// <summary>
        /// Phases to draw. Each of "A", "B" and "C" is found by a case-sensitive substring check,
        /// so "AC" draws phases A and C, and letter order does not matter.
        /// </summary>
        public string Phase { get; set; } = "ABC";

        /// <summary>
        /// Centers text on its point both ways. Used for the arrow labels.
        /// </summary>
        StringFormat strFormat = new StringFormat();
        string _unitStr = "helloo";
        bool _isDrawBackGround = true;
        /// <summary>
        /// Angles of the six arrows in scale units, which are degrees at the default _maxValue. The
        /// defaults give a sample layout until callers set them.
        /// </summary>
        double _iaChangeValue = 45.0;
        double _ibChangeValue = 123.0;
        double _icChangeValue = 245.0;
        double _uaChangeValue = 95.0;
        double _ubChangeValue = 225.0;
        double _ucChangeValue = 330.0;
        Color _centerColor = Color.White;
        Color _borderColor = Color.White;
        /// <summary>
        /// Angle for the single arrow drawn by DrawPin. Its setter keeps it at or below _maxValue.
        /// </summary>
        double _changeValue = 150.0;
        /// <summary>
        /// Arrow length in pixels, read by DrawPin and NxPinLen.
        /// </summary>
        int _PinLen = 155;


        public MeterControl()
        {
            InitializeComponent();
            // Double buffering and redraw on resize are turned on for this control itself.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//双缓冲
            UpdateStyles();
            // Builds the dial face from the default sizes and colors. pic.Invalidate then queues
            // the first foreground paint.
            DrawBackImg();
            pic.Invalidate();
            // Only the arrow labels read these alignments, at paint time, so setting them after
            // DrawBackImg is enough.
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

        }

        /// <summary>
        /// Renders pic into a bitmap of pic's current size, which runs its Paint handler. The image
        /// is written in BMP format whatever extension path has.
        /// </summary>
        public void SavePic(string path)
        {
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            pic.DrawToBitmap(bmp, pic.ClientRectangle);
            bmp.Save(path, ImageFormat.Bmp);
            bmp.Dispose();
        }

        /// <summary>
        /// Magnitude of the phase A voltage, shown with one decimal in the table. Zero hides its
        /// arrow, its label and the phase A arc. The setter does not invalidate pic, so a new value
        /// appears on the next repaint, for instance after an angle is set.
        /// </summary>
        public double UA
        {
            set
            {
                this._ua = value;
            }
            get
            {
                return this._ua;
            }
        }

        public double UB
        {
            set
            {
                this._ub = value;
            }
            get
            {
                return this._ub;
            }
        }

        public double UC
        {
            set
            {
                this._uc = value;
            }
            get
            {
                return this._uc;
            }
        }

        /// <summary>
        /// Magnitude of the phase A current, shown with three decimals. Zero hides its arrow, label
        /// and arc. Like the voltage setters, it does not repaint by itself.
        /// </summary>
        public double IA
        {
            set
            {
                this._ia = value;
            }
            get
            {
                return this._ia;
            }
        }

        public double IB
        {
            set
            {
                this._ib = value;
            }
            get
            {
                return this._ib;
            }
        }

        public double IC
        {
            set
            {
                this._ic = value;
            }
            get
            {
                return this._ic;
            }
        }

        /// <summary>
        /// Angle of the phase A current arrow; setting it repaints pic at once. Values are not
        /// range-checked, so 400 on the default scale points the same way as 40.
        /// </summary>
        public double IAChangeValue
        {
            set
            {
                this._iaChangeValue = value;
                pic.Invalidate();
            }
            get
            {
                return this._iaChangeValue;
            }
        }

        public double IBChangeValue
        {
            set
            {
                this._ibChangeValue = value;
                pic.Invalidate();
            }
            get
            {
                return this._ibChangeValue;
            }
        }

        public double ICChangeValue
        {
            set
            {
                this._icChangeValue = value;
                pic.Invalidate();
            }
            get
            {
                return this._icChangeValue;
            }
        }

        /// <summary>
        /// Angle of the phase A voltage arrow, with the same rules as IAChangeValue.
        /// </summary>
        public double UAChangeValue
        {
            set
            {
                this._uaChangeValue = value;
                pic.Invalidate();
            }
            get
            {
                return this._uaChangeValue;
            }
        }

        public double UBChangeValue
        {
            set
            {
                this._ubChangeValue = value;
                pic.Invalidate();
            }
            get
            {
                return this._ubChangeValue;
            }
        }

        public double UCChangeValue
        {
            set
            {
                this._ucChangeValue = value;
                pic.Invalidate();
            }
            get
            {
                return this._ucChangeValue;
            }
        }


        /// <summary>
        /// Values above _maxValue are clamped to it, so 500 becomes 360 with the defaults. Negative
        /// values are stored as given. Either way, pic is repainted.
        /// </summary>
        public double ChangeValue
        {
            set
            {
                if(value>_maxValue)
                {
                    _changeValue = _maxValue;
                }else
                this._changeValue = value;
               
                pic.Invalidate();
            }
            get
            {
                return this._changeValue;
            }
        }

        /// <summary>
        /// Setting a length repaints pic.
        /// </summary>
        public int PinLen
        {
            set
            {
                this._PinLen = value;
                pic.Invalidate();
            }
            get
            {
                return this._PinLen;
            }
        }
        /// <summary>
        /// Switching the gradient fill rebuilds the whole face right away. The face lives in
        /// BackgroundImage, not in pic's Paint path.
        /// </summary>
        public bool IsDrawBackGround
        {
            set
            {
                this._isDrawBackGround = value;
                DrawBackImg();
            }
            get
            {
                return this._isDrawBackGround;
            }
        }

        /// <summary>
        /// Gradient color at the dial's center. It shows only while IsDrawBackGround is true, and
        /// setting it rebuilds the face.
        /// </summary>
        public Color CenterColor
        {
            set
            {
                this._centerColor = value;
                DrawBackImg();
            }
            get
            {
                return this._centerColor;
            }
        }

        /// <summary>
        /// Gradient color at the dial's rim, with the same rules as CenterColor.
        /// </summary>
        public Color BorderColor
        {
            set
            {
                this._borderColor = value;
                DrawBackImg();
            }
            get
            {
                return this._borderColor;
            }
        }


        private void DrawBackImg()
        {
            // The face bitmap takes the control's size at the moment of the call.
            Bitmap bgBmp = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(bgBmp);
            g.SmoothingMode = SmoothingMode.HighQuality;//提高画笔质量
            // Layers go back to front: the optional gradient fill, then the outline, then the
            // scale, so ticks and labels sit over the fill.
            if (_isDrawBackGround)
            {
                drawBachground(g);

            }
            drawFrame(g);
            DrawRuling(g);
            drawPoint(g);
            // As BackgroundImage, the face is painted by the control itself and is not redrawn on
            // each Paint of pic.
            this.BackgroundImage = bgBmp;
        }




        /// <summary>
        /// Marks the span between the phase C voltage and current angles with an arc of radius 60
        /// around the dial center. Nothing is drawn when either magnitude is zero.
        /// </summary>
        private void DrawArcC(Graphics gp)
        {
            if (_ic == 0 || _uc == 0)
                return;
            // 15 + 115 - 60 = 70, so the 120 x 120 box is centered on (130,130) like the dial.
            int arcX = 15 + _diameter / 2 - 60;
            int arcY = 15 + _diameter / 2 - 60;
            Pen pnp = new Pen(_frameColor, 0.5F);
            pnp.Color = Color.PaleVioletRed;

            float sweepAngle = 0.0F;
            float arcLen = 0.0F;
            // Despite their names, sweepAngle holds the start angle and arcLen the sweep. The arc
            // runs clockwise from the smaller angle to the larger, using raw values as degrees
            // with no _maxValue scaling. E.g. Ic 245 and Uc 330 give start 245 and sweep 85;
            // angles 350 and 10 give start 10 and sweep 340.
            if (_ucChangeValue > _icChangeValue)
            {
                sweepAngle = (float)_icChangeValue;
                arcLen = (float)(_ucChangeValue - _icChangeValue);
            }
            else
            {
                sweepAngle = (float)_ucChangeValue;
                arcLen = (float)(_icChangeValue - _ucChangeValue);
            }

            double xPos = _diameter / 2;//x轴坐标
            double showRepairXPos = (60 * Math.Cos(_icChangeValue) + 60 * Math.Cos(_ucChangeValue))/2;//x轴坐标
            double yPos = _diameter / 2;//y轴坐标
            double showRepairYPos = (60 * Math.Sin(_icChangeValue) + 60 * Math.Sin(_ucChangeValue))/2;//y轴坐标

            StringFormat frm2 = new StringFormat();
            frm2.LineAlignment = StringAlignment.Center;
            // GDI+ measures arc angles clockwise from the positive x axis, the same way the arrows
            // are placed.
            gp.DrawArc(pnp, arcX, arcY, 120, 120, sweepAngle, arcLen);

        }
        /// <summary>
        /// Same as DrawArcC for phase B, with radius 40 and a 1.5 px orange pen.
        /// </summary>
        private void DrawArcB(Graphics gp)
        {
            if (_ib == 0 || _ub == 0)
                return;
            int arcX = 15 + _diameter / 2 - 40;
            int arcY = 15 + _diameter / 2 - 40;
            Pen pnp = new Pen(_frameColor, 1.5F);
            pnp.Color = Color.Orange;

            float sweepAngle = 0.0F;
            float arcLen = 0.0F;
            if (_ubChangeValue > _ibChangeValue)
            {
                sweepAngle = (float)_ibChangeValue;
                arcLen = (float)(_ubChangeValue - _ibChangeValue);
            }
            else
            {
                sweepAngle = (float)_ubChangeValue;
                arcLen = (float)(_ibChangeValue - _ubChangeValue);
            }

            double xPos = _diameter / 2;//x轴坐标
            double showRepairXPos = (40 * Math.Cos(_ibChangeValue) + 40 * Math.Cos(_ubChangeValue))/2;//x轴坐标
            double yPos = _diameter / 2;//y轴坐标
            double showRepairYPos =(40 * Math.Sin(_ibChangeValue) + 40 * Math.Sin(_ubChangeValue))/2;//y轴坐标

            StringFormat frm2 = new StringFormat();
            frm2.LineAlignment = StringAlignment.Center;
            gp.DrawArc(pnp, arcX, arcY, 80, 80, sweepAngle, arcLen);

        }

        /// <summary>
        /// Same for phase A, with radius 20 and a 1 px red pen, so the three arcs nest at 20, 40
        /// and 60 px. With the defaults Ia 45 and Ua 95, the arc runs from 45° to 95°.
        /// </summary>
        private void DrawArcA(Graphics gp)
        {
            if (_ia == 0 || _ua == 0)
                return;
            int arcX = 15 + _diameter / 2 - 20;
            int arcY = 15 + _diameter / 2 - 20;
            Pen pnp = new Pen(_frameColor, 1.0F);
            pnp.Color = Color.Red;

            float sweepAngle = 0.0F;
            float arcLen = 0.0F;
            if (_uaChangeValue > _iaChangeValue)
            {
                sweepAngle = (float)_iaChangeValue;
                arcLen = (float)(_uaChangeValue - _iaChangeValue);
            }
            else
            {
                sweepAngle = (float)_uaChangeValue;
                arcLen = (float)(_iaChangeValue - _uaChangeValue);
            }

            double xPos = _diameter / 2;//x轴坐标
            double showRepairXPos = (20*Math.Cos(_iaChangeValue) + 20 * Math.Cos(_uaChangeValue))/2;//x轴坐标
            double yPos = _diameter / 2;//y轴坐标
            double showRepairYPos = (20 * Math.Sin(_iaChangeValue) + 20 * Math.Sin(_uaChangeValue))/2;//y轴坐标

            StringFormat frm2 = new StringFormat();
            frm2.LineAlignment = StringAlignment.Center;
            gp.DrawArc(pnp, arcX, arcY, 40, 40, sweepAngle, arcLen);

        }

        private void DrawUnitStr(Graphics gp)
        {

            // Text is centered at (115, 80.5): 115 is half the diameter, and 80.5 lies 30 % of
            // that, 34.5 px, above it.
            int center = _diameter / 2;
            gp.DrawString(_unitStr, new Font("宋体", 10), new SolidBrush(_frameColor), new PointF(center, (float)(center - center * 0.3)), strFormat);
        }

        private void drawPoint(Graphics gp)
        {
        }

        private void drawFrame(Graphics gp)
        {

            // Outlines the dial with the same rectangle that the gradient fill uses; the ticks use
            // the same center and radius.
            Pen pnp = new Pen(_frameColor, 1.0F);
            Rectangle rect = new Rectangle(15, 15, _diameter, _diameter);//开始绘制的X坐标和Y坐标
            gp.DrawEllipse(pnp, rect);

        }

        //绘制上层图像
        private void DrawForeImg(Graphics gp)
        {

            // A fresh bitmap on each paint collects the arrows, arcs and text. It is drawn onto
            // pic's Graphics in one call and then disposed.
            Bitmap recBmp = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(recBmp);
            g.SmoothingMode = SmoothingMode.HighQuality;//提高画笔质量
            // For each selected phase, the voltage arrow, current arrow and arc are drawn in that
            // order, so the arc lies over the arrow lines.
            if (Phase.Contains("A"))
            {
                DrawUAPin(g);
                DrawIAPin(g);
                DrawArcA(g);
            }


            if (Phase.Contains("B"))
            {
                DrawUBPin(g);
                DrawIBPin(g);
                DrawArcB(g);
            }


            if (Phase.Contains("C"))
            {
                DrawUCPin(g);
                DrawICPin(g);
                DrawArcC(g);
            }

            // Text is drawn last, so no arrow covers the table.
            DrawString(g);
            gp.DrawImage(recBmp, new Point(0, 0));
            g.Dispose();
            recBmp.Dispose();
        }

        /// <summary>
        /// Returns the largest of the three values, never less than 1. (3, 7, 2) gives 7, while
        /// (0.2, 0.5, 0.3) or all negative values give 1.
        /// </summary>
        private double GetMaxValue(double v1, double v2, double v3)
        {
            double max = 1;
            if (v1 > max)
                max = v1;
            if (v2 > max)
                max = v2;
            if (v3 > max)
                max = v3;

            return max;
        }

        private void DrawIAPin(Graphics g)
        {
            //步骤一计算小指针的数据
            int centerX = _diameter / 2 + 15;//x轴坐标
            // Current arrows start at the dial center (130,130) and are 115 - 50 = 65 px long,
            // shorter than the 115 px voltage arrows. They shrink to zero length when the
            // magnitude is zero.
            int lowPinLen = _ia == 0 ? 0 : _diameter / 2 - 50;//小指针长度
            // Converts scale units to degrees; with _maxValue 360, an angle of 45 stays 45°.
            float anlge = (float)(_iaChangeValue / _maxValue * 360);//当前值对应的夹角
            Pen pnp = new Pen(Color.Green, 1.0F);//创建用于绘制指针的画笔

            //步骤2计算绘制指针的位置
            double maxAngle = anlge * Math.PI / 180;//将角度转换为弧度制
            int centerY = _diameter / 2;//y轴坐标
            // Both coordinates start from centerX because the dial center has equal x and y.
            // Screen y grows downward, so larger angles turn clockwise from the 3 o'clock
            // position.
            int x = (int)(centerX + lowPinLen * Math.Cos(maxAngle));
            int y = (int)(centerX + lowPinLen * Math.Sin(maxAngle));
            // The label sits a third of the way out, 65 / 3 = 21 px by integer division. It is
            // also turned 0.174533 rad (about 10°) further clockwise, so it stands off the arrow
            // line.
            int xs = (int)(centerX + lowPinLen / 3 * Math.Cos(maxAngle + 0.174533));
            int ys = (int)(centerX + lowPinLen / 3 * Math.Sin(maxAngle + 0.174533));
            // Puts a filled arrow head on the line's end.
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            pnp.CustomEndCap = bigArrow;

            //步骤4绘制小指针
            g.DrawLine(pnp, new System.Drawing.Point(centerX, centerX), new System.Drawing.Point(x, y));
            string str = Str_IA;

            // A zero magnitude gets no label.
            if (_ia != 0)
                g.DrawString(str, new Font("宋体", 10), new SolidBrush(Color.Green), new PointF(xs, ys), strFormat);

        }

        private void DrawIBPin(Graphics g)
        {
            //步骤一计算小指针的数据
            int centerX = _diameter / 2 + 15;//x轴坐标
            // Same steps as DrawIAPin for phase B, except that the label is shifted 2 px right and
            // down.
            int lowPinLen = _ib == 0 ? 0 : _diameter / 2 - 50;//小指针长度
            float anlge = (float)(_ibChangeValue / _maxValue * 360);//当前值对应的夹角
            Pen pnp = new Pen(Color.Green, 1.0F);//创建用于绘制指针的画笔

            //步骤2计算绘制指针的位置
            double maxAngle = anlge * Math.PI / 180;//将角度转换为弧度制
            int centerY = _diameter / 2;//y轴坐标
            int x = (int)(centerX + lowPinLen * Math.Cos(maxAngle));
            int y = (int)(centerX + lowPinLen * Math.Sin(maxAngle));
            int xs = (int)(centerX + lowPinLen / 3 * Math.Cos(maxAngle + 0.174533));
            int ys = (int)(centerX + lowPinLen / 3 * Math.Sin(maxAngle + 0.174533));
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            pnp.CustomEndCap = bigArrow;

            //步骤4绘制小指针
            g.DrawLine(pnp, new System.Drawing.Point(centerX, centerX), new System.Drawing.Point(x, y));
            string str = Str_IB;

            if (_ib != 0)
                g.DrawString(str, new Font("宋体", 10), new SolidBrush(Color.Green), new PointF((float)(xs + 2), (float)(ys + 2)), strFormat);

        }

        private void DrawICPin(Graphics g)
        {
            //步骤一计算小指针的数据
            int centerX = _diameter / 2 + 15;//x轴坐标
            // Same steps for phase C with a 4 px label shift. With phase B's 2 px shift, labels of
            // arrows at equal angles land at different points.
            int lowPinLen = _ic == 0 ? 0 : _diameter / 2 - 50;//小指针长度
            float anlge = (float)(_icChangeValue / _maxValue * 360);//当前值对应的夹角
            Pen pnp = new Pen(Color.Green, 1.0F);//创建用于绘制指针的画笔

            //步骤2计算绘制指针的位置
            double maxAngle = anlge * Math.PI / 180;//将角度转换为弧度制
            int centerY = _diameter / 2;//y轴坐标
            int x = (int)(centerX + lowPinLen * Math.Cos(maxAngle));
            int y = (int)(centerX + lowPinLen * Math.Sin(maxAngle));
            int xs = (int)(centerX + lowPinLen / 3 * Math.Cos(maxAngle + 0.174533));
            int ys = (int)(centerX + lowPinLen / 3 * Math.Sin(maxAngle + 0.174533));
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            pnp.CustomEndCap = bigArrow;

            //步骤4绘制小指针
            g.DrawLine(pnp, new System.Drawing.Point(centerX, centerX), new System.Drawing.Point(x, y));
            string str = Str_IC;

            if (_ic != 0)
                g.DrawString(str, new Font("宋体", 10), new SolidBrush(Color.Green), new PointF((float)(xs + 4), (float)(ys + 4)), strFormat);

        }

        private void DrawUAPin(Graphics g)
        {

            //步骤一计算大指针的数据
            int centerX = _diameter / 2 + 15;//x轴坐标
            // Voltage arrows reach the rim: they are 115 px long, the dial radius, or zero when
            // the magnitude is zero.
            int bigPinLen = _ua == 0 ? 0 : _diameter / 2;//大指针长度
            float anlge = (float)(_uaChangeValue / _maxValue * 360);//当前值对应的夹角
            Pen bigPinPen = new Pen(Color.LightSkyBlue, 1.0F);//创建用于绘制指针的画笔

            //步骤2计算绘制指针的位置
            double maxAngle = anlge * Math.PI / 180;//将角度转换为弧度制
            int radiusX = _diameter / 2;//半径
            // For the default angle 95: cos 95° ≈ -0.0872 and sin 95° ≈ 0.9962. The tip is at x =
            // (int)(130 - 10.02) = 119 and y = (int)(130 + 114.56) = 244, just left of straight
            // down.
            int x = (int)(centerX + bigPinLen * Math.Cos(maxAngle));
            int y = (int)(centerX + bigPinLen * Math.Sin(maxAngle));
            // The label sits at half length, 57 px, and about 10° further clockwise.
            int xs = (int)(centerX + bigPinLen / 2 * Math.Cos(maxAngle + 0.174533));
            int ys = (int)(centerX + bigPinLen / 2 * Math.Sin(maxAngle + 0.174533));
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            bigPinPen.CustomEndCap = bigArrow;

            //步骤4绘制大指针
            g.DrawLine(bigPinPen, new System.Drawing.Point(centerX, centerX), new System.Drawing.Point(x, y));
            string bigStr = Str_UA;

            if (_ua != 0)
                g.DrawString(bigStr, new Font("宋体", 10), new SolidBrush(Color.LightSkyBlue), new PointF(xs, ys), strFormat);


        }
        private void DrawUBPin(Graphics g)
        {

            //步骤一计算大指针的数据
            int centerX = _diameter / 2 + 15;//x轴坐标
            // Same steps as DrawUAPin for phase B, with the label shifted 2 px.
            int bigPinLen = _ub == 0 ? 0 : _diameter / 2;//大指针长度
            float anlge = (float)(_ubChangeValue / _maxValue * 360);//当前值对应的夹角
            Pen bigPinPen = new Pen(Color.LightSkyBlue, 1.0F);//创建用于绘制指针的画笔

            //步骤2计算绘制指针的位置
            double maxAngle = anlge * Math.PI / 180;//将角度转换为弧度制
            int radiusX = _diameter / 2;//半径
            int x = (int)(centerX + bigPinLen * Math.Cos(maxAngle));
            int y = (int)(centerX + bigPinLen * Math.Sin(maxAngle));
            int xs = (int)(centerX + bigPinLen / 2 * Math.Cos(maxAngle + 0.174533));
            int ys = (int)(centerX + bigPinLen / 2 * Math.Sin(maxAngle + 0.174533));
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            bigPinPen.CustomEndCap = bigArrow;

            //步骤4绘制大指针
            g.DrawLine(bigPinPen, new System.Drawing.Point(centerX, centerX), new System.Drawing.Point(x, y));
            string bigStr = Str_UB;

            if (_ub != 0)
                g.DrawString(bigStr, new Font("宋体", 10), new SolidBrush(Color.LightSkyBlue), new PointF((float)(xs + 2), (float)(ys + 2)), strFormat);
        }
        private void DrawUCPin(Graphics g)
        {

            //步骤一计算大指针的数据
            int centerX = _diameter / 2 + 15;//x轴坐标
            // Same steps for phase C, with the label shifted 4 px.
            int bigPinLen = _uc == 0 ? 0 : _diameter / 2;//大指针长度
            float anlge = (float)(_ucChangeValue / _maxValue * 360);//当前值对应的夹角
            Pen bigPinPen = new Pen(Color.LightSkyBlue, 1.0F);//创建用于绘制指针的画笔

            //步骤2计算绘制指针的位置
            double maxAngle = anlge * Math.PI / 180;//将角度转换为弧度制
            int radiusX = _diameter / 2;//半径
            int x = (int)(centerX + bigPinLen * Math.Cos(maxAngle));
            int y = (int)(centerX + bigPinLen * Math.Sin(maxAngle));
            int xs = (int)(centerX + bigPinLen / 2 * Math.Cos(maxAngle + 0.174533));
            int ys = (int)(centerX + bigPinLen / 2 * Math.Sin(maxAngle + 0.174533));
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            bigPinPen.CustomEndCap = bigArrow;

            //步骤4绘制大指针
            g.DrawLine(bigPinPen, new System.Drawing.Point(centerX, centerX), new System.Drawing.Point(x, y));
            string bigStr = Str_UC;

            if (_uc != 0)
                g.DrawString(bigStr, new Font("宋体", 10), new SolidBrush(Color.LightSkyBlue), new PointF((float)(xs + 4), (float)(ys + 4)), strFormat);



        }


        private void DrawPin(Graphics g)
        {


            // Draws one arrow in _pinColor for ChangeValue, _PinLen px long, from (115,115), which
            // is half the diameter on each axis. On the default scale, a value of 150 points at
            // 150°.
            int cx = _diameter / 2;
            int cy = _diameter / 2;
            float anlge = (float)(_changeValue / _maxValue * 360);//当前值对应的旋转角度
            Pen pnp = new Pen(_pinColor, 1.0F);
            double maxAngle = anlge * Math.PI / 180;//指针偏角的弧度
            int bigRadiusX = _diameter / 2;
            int x = (int)(cx + _PinLen * Math.Cos(maxAngle));
            int y = (int)(cy + _PinLen * Math.Sin(maxAngle));
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(4.0F, 6.0F, true);
            pnp.CustomEndCap = bigArrow;
            g.DrawLine(pnp, new System.Drawing.Point(cx, cy), new System.Drawing.Point(x, y));


        }

        public int NxPinLen
        {
            get
            {
                // A fifth of PinLen by integer division, so 155 gives 31.
                return _PinLen / 5;
            }

        }

        //绘制第三层文字
        private void DrawString(Graphics g)
        {

            int centerX = _diameter / 2;
            // Rows start under the dial at yPos = 230 + 15 = 245. Phases A, B and C use fixed rows
            // at 265, 280 and 295, so an unselected phase leaves its row blank. Voltages start at
            // x 15 and currents at x 120.
            int yPos = _diameter + 15;
            StringFormat frm2 = new StringFormat();
            frm2.LineAlignment = StringAlignment.Near;
            if (Phase.Contains("A"))
            {
                string str1 = Str_UA + "=(" + _ua.ToString("F1") + "," + _uaChangeValue.ToString("F1") + ")";
                g.DrawString(str1, new Font("宋体", 9.0F, FontStyle.Regular), new SolidBrush(_pinColor), new PointF(15, yPos + 20), frm2);
                // Each entry reads label=(magnitude,angle). Ia 1.5 at 45 gives "Ia=(1.500,45.0)".
                string str4 = Str_IA + "=(" + _ia.ToString("F3") + "," + _iaChangeValue.ToString("F1") + ")";
                g.DrawString(str4, new Font("宋体", 9.0F, FontStyle.Regular), new SolidBrush(_pinColor), new PointF(120, yPos + 20), frm2);
            }

            if (Phase.Contains("B"))
            {
                string str2 = Str_UB + "=(" + _ub.ToString("F1") + "," + _ubChangeValue.ToString("F1") + ")";
                g.DrawString(str2, new Font("宋体", 9.0F, FontStyle.Regular), new SolidBrush(_pinColor), new PointF(15, yPos + 35), frm2);
                string str5 = Str_IB + "=(" +_ib.ToString("F3") + "," + _ibChangeValue.ToString("F1") + ")";
                g.DrawString(str5, new Font("宋体", 9.0F, FontStyle.Regular), new SolidBrush(_pinColor), new PointF(120, yPos + 35), frm2);
            }

            if (Phase.Contains("C"))
            {
                string str3 = Str_UC + "=(" + _uc.ToString("F1") + "," + _ucChangeValue.ToString("F1") + ")";
                g.DrawString(str3, new Font("宋体", 9.0F, FontStyle.Regular), new SolidBrush(_pinColor), new PointF(15, yPos + 50), frm2);
                string str6 = Str_IC + "=(" + _ic.ToString("F3") + "," + _icChangeValue.ToString("F1") + ")";
                g.DrawString(str6, new Font("宋体", 9.0F, FontStyle.Regular), new SolidBrush(_pinColor), new PointF(120, yPos + 50), frm2);
            }



        }



        /// <summary>
        /// 37 passes (i from 0 to 36) step num by 10°, so 0° and 360° fall on the same spot; only
        /// the 0 label is drawn there. Labels step by divValue, which is 360 / 36 = 10
        /// with the default _maxValue.
        /// </summary>
        private void DrawRuling(Graphics gp)
        {
            // Ticks are laid out around the dial center (130,130).
            int bigCenterX = _diameter / 2 + 15;
            int bigCenterY = _diameter / 2 + 15;


            float num = 0;
            float anlge = 0;
            int bigXsPos = 0;
            int bigYsPos = 0;
            int strLeft = 0;
            int strTop = 0;
            // Label offset and tick length in pixels. Major ticks are 8 px long and minor ticks 6
            // px.
            int barHeigth = 10;
            int datHeigth = 8;
            Pen divPen = new Pen(_frameColor, 1.0F);
            // Value step per tick. Tick angles step by a fixed 10°, so labels read in scale units
            // while tick positions stay put.
            float divValue = (float)(_maxValue / 36);
            float value = 0;
            int byLineCount = 36;


            StringFormat frm1 = new StringFormat();
            frm1.Alignment = StringAlignment.Far;

            StringFormat frm2 = new StringFormat();
            frm2.Alignment = StringAlignment.Center;
            frm2.LineAlignment = StringAlignment.Center;
            for (int i = 0; i <= byLineCount; i++)
            {
                //首先,计算要绘制刻度的偏移角度
                double thisAnlge = (anlge + num) * Math.PI / 180;//将角度转换为弧度制
                // 230 / 2 is integer division done before the conversion to float, giving 115.
                float bigRadiusX = _diameter / 2;
                // Each tick starts on the rim and runs inward.
                int bigXsPos1 = (int)(bigCenterX + bigRadiusX * Math.Cos(thisAnlge));//刻度线起点坐标(x,y)
                int bigYsPos1 = (int)(bigCenterY + bigRadiusX * Math.Sin(thisAnlge));


                //其次,计算每个二级刻度的第一个刻度线的起点坐标,并绘制
                if (num % 30 == 0)
                {
                    // Every third tick (0°, 30°, ...) is major: 2 px wide, 8 px long and labeled.
                    // num only moves in steps of 10, so the float remainder test is exact. The
                    // width is set on each pass because one pen serves both kinds of tick.
                    divPen.Width = 2.0F;//设置画笔大小
                    bigXsPos = (int)(bigCenterX + (bigRadiusX - (datHeigth)) * Math.Cos(thisAnlge));//起点坐标
                    bigYsPos = (int)(bigCenterY + (bigRadiusX - (datHeigth)) * Math.Sin(thisAnlge));

                    string str = value.ToString("f0");//值转换为字符串
                    // Each quadrant offsets the label from the tick's inner end by its own rule.
                    // At num 120, the inner end is x (int)(130 - 53.5) = 76 and y (int)(130 +
                    // 92.66) = 222. The second branch then gives left 76 + 2 = 78 and top
                    // (int)(222 - 8.66) = 213, where "120" is drawn.
                    if (num <= 90)
                    {
                        strLeft = (int)(bigXsPos - Math.Cos(thisAnlge) * barHeigth * 1.1);
                        strTop = (int)(bigYsPos - Math.Sin(thisAnlge) * barHeigth);
                        gp.DrawString(str, new Font("宋体", 9), new SolidBrush(_frameColor), new PointF(strLeft, strTop));

                    }
                    else if (num > 90 && num <= 180)
                    {
                        strLeft = (int)(bigXsPos + Math.Abs(Math.Cos(thisAnlge) * barHeigth * 0.4));
                        strTop = (int)(bigYsPos - Math.Abs(Math.Sin(thisAnlge) * barHeigth));
                        gp.DrawString(str, new Font("宋体", 9), new SolidBrush(_frameColor), new PointF(strLeft, strTop));


                    }
                    else if (num > 180 && num <= 270)
                    {
                        strLeft = (int)(bigXsPos + Math.Abs(Math.Cos(thisAnlge) * barHeigth * 0.4));
                        strTop = (int)(bigYsPos + Math.Abs(Math.Sin(thisAnlge) * barHeigth));
                        gp.DrawString(str, new Font("宋体", 9), new SolidBrush(_frameColor), new PointF(strLeft, strTop));


                    }
                    else if (num > 270 && num < 360)
                    {
                        strLeft = (int)(bigXsPos - Math.Abs(Math.Cos(thisAnlge) * barHeigth));
                        strTop = (int)(bigYsPos + Math.Abs(Math.Sin(thisAnlge) * barHeigth));
                        gp.DrawString(str, new Font("宋体", 9), new SolidBrush(_frameColor), new PointF(strLeft, strTop));


                    }



                }
                else
                {
                    divPen.Width = 1.0F;
                    // Minor ticks start 6 px inside the rim.
                    bigXsPos = (int)(bigCenterX + (bigRadiusX - datHeigth + 2) * Math.Cos(thisAnlge));//起点坐标
                    bigYsPos = (int)(bigCenterY + (bigRadiusX - datHeigth + 2) * Math.Sin(thisAnlge));
                }


                //绘制一级刻度线
                gp.DrawLine(divPen, new Point(bigXsPos1, bigYsPos1), new Point(bigXsPos, bigYsPos));
                // value and num advance together, so pass i is labeled i * divValue at i * 10°.
                value += divValue;
                num += 10; //画每次转动角度

            }

        }

        private void drawBachground(Graphics gp)
        {
            // Fills the dial with a radial gradient, from CenterColor in the middle to BorderColor
            // at the rim, in the same rectangle as the outline.
            System.Drawing.Drawing2D.GraphicsPath dpath = new System.Drawing.Drawing2D.GraphicsPath();//产生渐变圆形形状
            dpath.AddEllipse(15, 15, _diameter, _diameter);
            System.Drawing.Drawing2D.PathGradientBrush spath = new PathGradientBrush(dpath);//根据渐变的形状产生渐变画笔
            spath.CenterColor = _centerColor;//渐变圆中心区域要填充的颜色
            spath.SurroundColors = new Color[] { _borderColor };//渐变圆，外围区域要填充的颜色
            gp.FillEllipse(spath, 15, 15, _diameter, _diameter);
        }

        private void pic_Paint(object sender, PaintEventArgs e)
        {
            // A repaint of pic redraws only the foreground; the dial face comes from
            // BackgroundImage.
            DrawForeImg(e.Graphics);
        }
    }
}
