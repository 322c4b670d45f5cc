/*
 * Scales Windows Forms UI from a 1024x768 design size to the primary screen's resolution. The
 * public method passes the width and height ratios to Form.Scale. The private overloads walk a
 * control collection recursively, resizing each control, moving it by its anchor, and rescaling
 * fonts, including those of attached context menus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet
{
    public class DisplayClass
    {
        /// <summary>
        /// Design resolution; every scale factor is the screen size divided by these values.
        /// </summary>
        static int myHeight = 768;
        static int myWidth = 1024;
        public static void InitInstance(Form form)
        {
            Screen sc = Screen.PrimaryScreen;
            float w = sc.Bounds.Width;
            float h = sc.Bounds.Height;

            // For example, a 1920x1080 screen gives SizeF(1.875, 1.40625).
            form.Scale(new SizeF(w / myWidth, h / myHeight));
        }

        /// <summary>
        /// Here w and h are raw screen pixels, not ratios, so each use divides by the design size.
        /// Null collections are skipped.
        /// </summary>
        private static void InitInstance(Control.ControlCollection controlCollection, float w, float h)
        {
            if (controlCollection != null)
            {
                foreach (Control c in controlCollection)
                {
                    float wi = c.Width;
                    float hi = c.Height;
                    float l = c.Left;
                    float t = c.Top;
                    // For example, at w = 1920 a 100-pixel-wide control becomes 187 pixels wide.
                    c.Size = new System.Drawing.Size((int)(c.Width * w / myWidth), (int)(c.Height * h / myHeight));
                    if ((c.Anchor & System.Windows.Forms.AnchorStyles.Left) > 0)
                        l = (l * w / myWidth);

                    if ((c.Anchor & System.Windows.Forms.AnchorStyles.Top) > 0)
                        t = (t * w / myWidth);

                    // Right or Bottom anchoring, or no anchor at all, shifts the position back by
                    // half the control's scaled size.
                    if ((c.Anchor & System.Windows.Forms.AnchorStyles.Right) > 0)
                        l = l - (c.Width * w / (myWidth) / 2);

                    if ((c.Anchor & System.Windows.Forms.AnchorStyles.Bottom) > 0)
                        t = t - (c.Height * h / (myHeight) / 2);
                    if (c.Anchor == System.Windows.Forms.AnchorStyles.None)
                    {
                        t = t - (c.Height * h / (myHeight) / 2);
                        l = l - (c.Width * w / (myWidth) / 2);
                    }
                    
                    c.Location = new System.Drawing.Point((int)l, (int)t);

                    // Panels keep their font size.
                    if (!(c is Panel))
                    {
                        // Font size uses only the height ratio: a 9pt font at h = 1080 becomes
                        // 12.65625pt.
                        float size = Convert.ToSingle(c.Font.Size * h / myHeight);
                        c.Font = new Font(c.Font.Name, size,
                        c.Font.Style, c.Font.Unit);
                    }
                    if (c.ContextMenuStrip != null)
                    {
                        InitInstance(c.ContextMenuStrip, w, h);
                    }
                    InitInstance(c.Controls, w, h);
                }
            }
        }

        private static void InitInstance(ContextMenuStrip c, float w, float h)
        {
            if (c != null)
            {
                float size = Convert.ToSingle(c.Font.Size * h / myHeight);
                c.Font = new Font(c.Font.Name, size,
                c.Font.Style, c.Font.Unit);
            }
        }
    }
}
