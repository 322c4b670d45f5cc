/*
 * Defines drawable shapes for a Graphics surface: an abstract DrawBase holding colors and a
 * hit-test tolerance shared by every shape, plus a line and a centered text box. Each shape
 * reports its bounding rectangle, draws itself, tests whether a point is near it and accepts a new
 * bound. Both shapes keep two corner points and normalize them when asked, so start and end may be
 * given in any order. DrawClass has no members.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SmartSet.Forms.Read
{
    internal class DrawClass
    {
        public DrawClass()
        {
        }
    }

    #region DrawObjectsClass
    /// <summary>
    /// Draw Element base
    /// </summary>
    abstract class DrawBase
    {
        internal Color m_BackColor;
        internal Color m_ForeColor;
        /// <summary>
        /// Static, so one HalfGrab value sets the Near tolerance, in drawing coordinates, for every
        /// shape at once.
        /// </summary>
        internal static int m_HalfGrab;

        public abstract Rectangle GetBound();

        public abstract void Draw(Graphics g);

        public abstract bool Near(int x, int y);
        //必须实现

        //属性定义 get set 存取函数

        /// <summary>
        /// 选中后显示的小方行大小控制 全局共享
        /// </summary>
        public static int HalfGrab
        {
            get { return m_HalfGrab; }
            set { m_HalfGrab = value; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        /// <summary>
        /// 前景色
        /// </summary>
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        public abstract void SetBound(Rectangle bound);

    }

    class LineObj : DrawBase
    {
        private Point m_Start, m_End;

        public LineObj(Point start, Point end)
        {
            m_Start = start;
            m_End = end;
        }

        /// <summary>
        /// Normalizes the two points into left, top, right and bottom, so a line drawn
        /// right-to-left or upward still gets a non-negative width and height.
        /// </summary>
        public override Rectangle GetBound()
        {
            int x = m_Start.X < m_End.X ? m_Start.X : m_End.X;
            int y = m_Start.Y < m_End.Y ? m_Start.Y : m_End.Y;
            int r = m_Start.X < m_End.X ? m_End.X : m_Start.X;
            int b = m_Start.Y < m_End.Y ? m_End.Y : m_Start.Y;
            return Rectangle.FromLTRB(x, y, r, b);
        }


        public override void Draw(Graphics g)
        {
            using (Pen p = new Pen(m_ForeColor))
            {
                g.DrawLine(p, m_Start, m_End);
            }
        }

        /// <summary>
        /// Computes the signed perpendicular distance from (x, y) to the infinite line through both
        /// points. It then checks the bound inflated by HalfGrab, so points past the segment's ends
        /// miss. Example: line (0,0)-(10,0), point (5,3), HalfGrab 4: dist = (0·5 − 10·3 + 0)/10 =
        /// −3, which is within ±4, and the inflated box spans y −4 to 4, so the result is true. If
        /// both points coincide, the division yields NaN and the result is false.
        /// </summary>
        public override bool Near(int x, int y)
        {
            float A = m_End.Y - m_Start.Y;
            float B = m_End.X - m_Start.X;
            float C = B * m_Start.Y - A * m_Start.X;
            double dist = (A * x - B * y + C) / Math.Sqrt(A * A + B * B);
            if (dist >= -m_HalfGrab && dist <= m_HalfGrab)
            {
                RectangleF r = GetBound();
                r.Inflate(m_HalfGrab, m_HalfGrab);
                return r.Contains(x, y);
            }
            return false;
        }

        public override void SetBound(Rectangle bound)
        {
            // Always places the line from the bound's top-left corner to its bottom-right corner,
            // whatever direction it had before.
            m_Start = new Point(bound.X, bound.Y);
            m_End = new Point(bound.Right, bound.Bottom);
        }
    }


    class TextObj : DrawBase
    {
        private Point m_Start, m_End;
        private String m_Text;

        public TextObj(Point start, Point end)
        {
            m_Start = start;
            m_End = end;
        }

        public String Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public override Rectangle GetBound()
        {
            int x = m_Start.X < m_End.X ? m_Start.X : m_End.X;
            int y = m_Start.Y < m_End.Y ? m_Start.Y : m_End.Y;
            int r = m_Start.X < m_End.X ? m_End.X : m_Start.X;
            int b = m_Start.Y < m_End.Y ? m_End.Y : m_Start.Y;
            return Rectangle.FromLTRB(x, y, r, b);

        }
        /// <summary>
        /// 居中对齐绘制文本
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // The text is centered both ways inside the normalized bound in a fixed 10-point Arial
            // font, with DrawString laying it out within that rectangle.
            Rectangle textbounds = GetBound();

            using (Pen pen = new Pen(m_ForeColor))
            {
                using (SolidBrush brush = new SolidBrush(m_ForeColor))
                {
                    using (Font font = new Font("Arial", 10))
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;

                            g.DrawString(m_Text, font, brush, textbounds, sf);
                        }
                    }
                }
            }

        }

        public override bool Near(int x, int y)
        {
            // The hit test is the whole text box grown by HalfGrab on each side, so any point
            // inside the text area counts.
            Rectangle r = GetBound();
            r.Inflate(m_HalfGrab, m_HalfGrab);
            return (r.Contains(x, y));
        }

        public override void SetBound(Rectangle bound)
        {
            m_Start = new Point(bound.X, bound.Y);
            m_End = new Point(bound.Right, bound.Bottom);
        }

    }
    #endregion
}
