/*
 * Lays out and paints a grid of labelled values onto a Graphics surface. The constructor only
 * stores a target rectangle, a title and twenty-seven preformatted strings. Draw turns them into
 * line and text objects and paints them. It splits the rectangle into three rows and six columns
 * and puts the numberSag strings in the two left columns and the numberSwell strings in the two
 * right columns. Threshold and time-threshold labels go outside the rectangle, beside the grid
 * line they annotate and in that line's colour. Draw rebuilds its whole item list on every call,
 * so it can be called repeatedly.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SmartSet.Forms.Read
{
    class DrawPahse
    {
        /// <summary>
        /// Captured at construction and used by every Draw call; nothing here replaces it, so it
        /// must still be usable whenever Draw runs.
        /// </summary>
        private Graphics gRaphic;

        #region Coordinate
        /// <summary>
        /// Draw divides Right - X and Bottom - Y into fractions, so Right and Bottom are absolute
        /// edges in the Graphics' coordinates, not a width and height.
        /// </summary>
        public int X;
        public int Y;
        public int Right;
        public int Bottom;
        #endregion

        /// <summary>
        /// Horizontal extent of the time-threshold label strips outside the left and right edges,
        /// and also the half-width of each threshold label centred over a vertical line.
        /// </summary>
        public readonly int width = 40;
        /// <summary>
        /// Height of each label strip stacked above the top edge; three strips are used, so the
        /// drawing reaches 3 * height = 60 units above Y.
        /// </summary>
        public readonly int height = 20;
        public string Title = "";
        /// <summary>
        /// Rebuilt from scratch by each Draw call; it holds the lines first and the text second,
        /// which is also the paint order.
        /// </summary>
        List<DrawBase> itemList = new List<DrawBase>();

        /// <summary>
        /// Placeholder texts; the only constructor assigns every one of these fields from its
        /// parameters, so the "--" defaults are always replaced by whatever the caller passes.
        /// </summary>
        private string numberSag1 = "--";
        private string numberSag2 = "--";
        private string numberSag3 = "--";
        private string numberSag4 = "--";
        private string numberSag5 = "--";
        private string numberSag6 = "--";

        private string numberSwell1 = "--";
        private string numberSwell2 = "--";
        private string numberSwell3 = "--";
        private string numberSwell4 = "--";
        private string numberSwell5 = "--";
        private string numberSwell6 = "--";

        private string referVoltage = "--";

        /// <summary>
        /// Drawn above the top edge. Sag1 and Swell1 are centred on the purple inner lines x2 and
        /// x4, and Sag2 and Swell2 on the green lines x1 and x5.
        /// </summary>
        private string thresholdSag1 = "--";
        private string thresholdSag2 = "--";
        private string thresholdSwell1 = "--";
        private string thresholdSwell2 = "--";

        /// <summary>
        /// Drawn left of X, one per horizontal grid line from Y down to Bottom; the Swell set below
        /// mirrors this to the right of Right.
        /// </summary>
        private string timeThresholdSag1 = "--";
        private string timeThresholdSag2 = "--";
        private string timeThresholdSag3 = "--";
        private string timeThresholdSag4 = "--";

        private string timeThresholdSwell1 = "--";
        private string timeThresholdSwell2 = "--";
        private string timeThresholdSwell3 = "--";
        private string timeThresholdSwell4 = "--";



        /// <summary>
        /// Only stores its arguments; nothing is measured or drawn until Draw. Parameters follow
        /// the field groups in order: six sag numbers, six swell numbers, the reference voltage,
        /// two sag and two swell thresholds, then four sag and four swell time thresholds.
        /// </summary>
        public DrawPahse(Graphics g,string title, int x, int y, int right, int bottom      
            ,string numbersag1,string numbersag2,string numbersag3,string numbersag4,string numbersag5,string numbersag6
            ,string numberswell1,string numberswell2,string numberswell3,string numberswell4,string numberswell5,string numberswell6
            ,string refervoltage
            ,string thresholdsag1,string thresholdsag2,string thresholdswell1,string thresholdswell2
            ,string timethresholdsag1,string timethresholdsag2,string timethresholdsag3,string timethresholdsag4
            ,string timethresholdswell1,string timethresholdswell2,string timethresholdswell3,string timethresholdswell4
            )
        {
            gRaphic = g;
            Title = title;
            X = x;
            Y = y;
            Right = right;
            Bottom = bottom;
            #region
            numberSag1 = numbersag1;
            numberSag2 = numbersag2;
            numberSag3 = numbersag3;
            numberSag4 = numbersag4;
            numberSag5 = numbersag5;
            numberSag6 = numbersag6;

            numberSwell1 = numberswell1;
            numberSwell2 = numberswell2;
            numberSwell3 = numberswell3;
            numberSwell4 = numberswell4;
            numberSwell5 = numberswell5;
            numberSwell6 = numberswell6;

            referVoltage = refervoltage;

            thresholdSag1 = thresholdsag1;
            thresholdSag2 = thresholdsag2;
            thresholdSwell1 = thresholdswell1;
            thresholdSwell2 = thresholdswell2;

            timeThresholdSag1 = timethresholdsag1;
            timeThresholdSag2 = timethresholdsag2;
            timeThresholdSag3 = timethresholdsag3;
            timeThresholdSag4 = timethresholdsag4;

            timeThresholdSwell1 = timethresholdswell1;
            timeThresholdSwell2 = timethresholdswell2;
            timeThresholdSwell3 = timethresholdswell3;
            timeThresholdSwell4 = timethresholdswell4;           
            #endregion

        }


        /// <summary>
        /// Coordinates are recomputed on each call, so changing X, Y, Right or Bottom between calls
        /// moves the whole layout. Labels reach past the rectangle by width on the left and right,
        /// 3 * height above and half the bottom row below, so the caller needs that margin for them
        /// to show.
        /// </summary>
        public void Draw()
        {
            if (itemList != null)
            {
                // Clearing first keeps repeated calls from stacking copies of earlier items.
                itemList.Clear();

                // Column edges lie at 1/5, 2/5, 1/2, 3/5 and 4/5 of the width, multiplying before
                // dividing so integer truncation happens once. Example: X = 100 and Right = 600
                // give x1..x5 = 200, 300, 350, 400, 500. With Right = 603 the width is 503, so x1
                // = 100 + 100 = 200 and x2 = 100 + 1006 / 5 = 301.
                int x1 = X + (Right - X) / 5;
                int x2 = X + (Right - X) * 2 / 5;
                int x3 = X + (Right - X) * 1 / 2;
                int x4 = X + (Right - X) * 3 / 5;
                int x5 = X + (Right - X) * 4 / 5;

                // Row edges split the height into thirds; Y = 100 and Bottom = 400 give y1 = 200
                // and y2 = 300.
                int y1 = Y + (Bottom - Y) / 3;
                int y2 = Y + (Bottom - Y) *2 / 3;
                #region Grid lines
                // The border is blue and the inner row lines are green, then purple. Labels reuse
                // the colour of the line they annotate, so a colour change here needs the same
                // change on those labels.
                LineObj lo1 = new LineObj(
                       new Point(X, Y),
                       new Point(Right, Y));
                lo1.ForeColor = Color.Blue;
                itemList.Add(lo1);

                LineObj lo2 = new LineObj(
                        new Point(X, y1),
                        new Point(Right, y1));
                lo2.ForeColor = Color.Green;
                itemList.Add(lo2);

                LineObj lo3 = new LineObj(
                        new Point(X, y2),
                        new Point(Right, y2));
                lo3.ForeColor = Color.Purple;
                itemList.Add(lo3);

                LineObj lo4 = new LineObj(
                        new Point(X, Bottom),
                        new Point(Right, Bottom));
                lo4.ForeColor = Color.Blue;
                itemList.Add(lo4);

                LineObj lo5 = new LineObj(
                        new Point(X, Y),
                        new Point(X, Bottom));
                lo5.ForeColor = Color.Blue;
                itemList.Add(lo5);

                LineObj lo6 = new LineObj(
                        new Point(x1, Y),
                        new Point(x1, Bottom));
                lo6.ForeColor = Color.Green;
                itemList.Add(lo6);

                LineObj lo7 = new LineObj(
                        new Point(x2, Y),
                        new Point(x2, Bottom));
                lo7.ForeColor = Color.Purple;
                itemList.Add(lo7);

                // The red centre line at x3 divides the half captioned Under from the half
                // captioned Over.
                LineObj lo8 = new LineObj(
                        new Point(x3, Y),
                        new Point(x3, Bottom));
                lo8.ForeColor = Color.Red;
                itemList.Add(lo8);

                LineObj lo9 = new LineObj(
                        new Point(x4, Y),
                        new Point(x4, Bottom));
                lo9.ForeColor = Color.Purple;
                itemList.Add(lo9);

               

                LineObj loA = new LineObj(
                        new Point(x5, Y),
                        new Point(x5, Bottom));
                loA.ForeColor = Color.Green;
                itemList.Add(loA);

                LineObj loB = new LineObj(
                        new Point(Right, Y),
                        new Point(Right, Bottom));
                loB.ForeColor = Color.Blue;
                itemList.Add(loB);
                #endregion 
                #region Text
                #region threshold time                
                // Each time-threshold box straddles one horizontal line. It runs from halfway into
                // the row above that line to halfway into the row below; the first box uses half
                // the top row above Y. With Y = 100 and y1 = 200 this box spans 50 to 150, centred
                // on Y.
                TextObj ttSag1 = new TextObj(
                        new Point(X - width, Y - (y1 - Y) / 2),
                        new Point(X, Y + (y1 - Y) / 2));
                ttSag1.Text = timeThresholdSag1;
                ttSag1.ForeColor = Color.Blue;
                itemList.Add(ttSag1);

                TextObj ttSag2 = new TextObj(
                        new Point(X - width, Y + (y1 - Y) / 2),
                        new Point(X, y1 + (y2 - y1) / 2));
                ttSag2.ForeColor = Color.Green;
                ttSag2.Text = timeThresholdSag2;
                itemList.Add(ttSag2);

                TextObj ttSag3 = new TextObj(
                        new Point(X - width, y1 + (y2 - y1) / 2),
                        new Point(X, y2 + (Bottom - y2) / 2));
                ttSag3.ForeColor = Color.Purple;
                ttSag3.Text = timeThresholdSag3;
                itemList.Add(ttSag3);

                // The last box extends below Bottom by half the bottom row, so it straddles the
                // bottom edge; with y2 = 300 and Bottom = 400 it spans 350 to 450.
                TextObj ttSag4 = new TextObj(
                        new Point(X - width, y2 + (Bottom - y2) / 2),
                        new Point(X, Bottom+(Bottom-y2)/2));
                ttSag4.ForeColor = Color.Blue;
                ttSag4.Text = timeThresholdSag4;
                itemList.Add(ttSag4);



                // Same vertical spans as the sag boxes, but in the strip width units wide just
                // right of Right.
                TextObj ttSwell1 = new TextObj(
                        new Point(Right , Y - (y1 - Y) / 2),
                        new Point(Right + width, Y + (y1 - Y) / 2));
                ttSwell1.Text = timeThresholdSwell1;
                ttSwell1.ForeColor = Color.Blue;
                itemList.Add(ttSwell1);

                TextObj ttSwell2 = new TextObj(
                        new Point(Right, Y + (y1 - Y) / 2),
                        new Point(Right + width, y1 + (y2 - y1) / 2));
                                ttSwell2.ForeColor = Color.Green;
                ttSwell2.Text = timeThresholdSwell2;
                itemList.Add(ttSwell2);

                TextObj ttSwell3 = new TextObj(
                        new Point(Right, y1 + (y2 - y1) / 2),
                        new Point(Right + width, y2 + (Bottom - y2) / 2));
                ttSwell3.ForeColor = Color.Purple;
                ttSwell3.Text = timeThresholdSwell3;
                itemList.Add(ttSwell3);

                TextObj ttSwell4 = new TextObj(
                        new Point(Right, y2 + (Bottom - y2) / 2),
                        new Point(Right + width, Bottom+(Bottom-y2)/2));
                ttSwell4.ForeColor = Color.Blue;
                ttSwell4.Text = timeThresholdSwell4;
                itemList.Add(ttSwell4);
                #endregion

                #region threshold value
                // Threshold labels sit in the strip directly above Y, each 2 * width wide and
                // centred on the vertical line of their colour. thresholdSag1 goes on x2 and
                // thresholdSag2 on x1, so Sag1 is the inner one; the swell pair mirrors this on x4
                // and x5.
                TextObj tSag1 = new TextObj(
                        new Point(x2 - width, Y - height),
                        new Point(x2 + width, Y));
                tSag1.ForeColor = Color.Purple;
                tSag1.Text = thresholdSag1;
                itemList.Add(tSag1);

                TextObj tSag2 = new TextObj(
                        new Point(x1 - width, Y - height),
                        new Point(x1 + width, Y));
                tSag2.ForeColor = Color.Green;
                tSag2.Text = thresholdSag2;
                itemList.Add(tSag2);

                TextObj tSwell1 = new TextObj(
                        new Point(x4 - width, Y - height),
                        new Point(x4 + width, Y));
                tSwell1.ForeColor = Color.Purple;
                tSwell1.Text = thresholdSwell1;
                itemList.Add(tSwell1);

                TextObj tSwell2 = new TextObj(
                        new Point(x5 - width, Y - height),
                        new Point(x5 + width, Y));
                tSwell2.ForeColor = Color.Green;
                tSwell2.Text = thresholdSwell2;
                itemList.Add(tSwell2);

                // The reference voltage sits one strip higher, centred on the red line x3. It
                // shares that strip with the Under caption spanning X..x3 and the Over caption
                // spanning x3..Right.
                TextObj tVoltage = new TextObj(
                        new Point(x3 - width, Y - 2 * height),
                        new Point(x3 + width, Y - height));
                tVoltage.ForeColor = Color.Red;
                tVoltage.Text = referVoltage;
                itemList.Add(tVoltage);

                TextObj tUnder = new TextObj(
                        new Point(X, Y - 2 * height),
                        new Point(x3, Y - height));
                tUnder.ForeColor = Color.Green;
                tUnder.Text = "Under";
                itemList.Add(tUnder);

                TextObj tOver = new TextObj(
                        new Point(x3, Y - 2 * height),
                        new Point(Right, Y - height));
                tOver.ForeColor = Color.Green;
                tOver.Text = "Over";
                itemList.Add(tOver);

                // The title uses the third strip, 2 * height to 3 * height above Y, across the
                // full grid width.
                TextObj tTtile = new TextObj(
                        new Point(X, Y - 3 * height),
                        new Point(Right, Y - 2 * height));
                tTtile.ForeColor = Color.Black;
                tTtile.Text = Title;
                itemList.Add(tTtile);
                #endregion
                #region number
                // Swell numbers fill the two right columns top to bottom: 1 to 3 in x5..Right and
                // 4 to 6 in x4..x5. The band from x2 to x4 gets no number.
                TextObj tnSwell1 = new TextObj(
                        new Point(x5, Y),
                        new Point(Right, y1));
                tnSwell1.ForeColor = Color.Black;
                tnSwell1.Text = numberSwell1;
                itemList.Add(tnSwell1);

                TextObj tnSwell2 = new TextObj(
                        new Point(x5, y1),
                        new Point(Right, y2));
                tnSwell2.ForeColor = Color.Black;
                tnSwell2.Text = numberSwell2;
                itemList.Add(tnSwell2);

                TextObj tnSwell3 = new TextObj(
                        new Point(x5, y2),
                        new Point(Right, Bottom));
                tnSwell3.ForeColor = Color.Black;
                tnSwell3.Text = numberSwell3;
                itemList.Add(tnSwell3);

                TextObj tnSwell4 = new TextObj(
                        new Point(x4, Y),
                        new Point(x5, y1));
                tnSwell4.ForeColor = Color.Black;
                tnSwell4.Text = numberSwell4;
                itemList.Add(tnSwell4);

                TextObj tnSwell5 = new TextObj(
                        new Point(x4, y1),
                        new Point(x5, y2));
                tnSwell5.ForeColor = Color.Black;
                tnSwell5.Text = numberSwell5;
                itemList.Add(tnSwell5);

                TextObj tnSwell6 = new TextObj(
                        new Point(x4, y2),
                        new Point(x5, Bottom));
                tnSwell6.ForeColor = Color.Black;
                tnSwell6.Text = numberSwell6;
                itemList.Add(tnSwell6);

                // Sag numbers mirror the swell layout on the left: 1 to 3 in X..x1 and 4 to 6 in
                // x1..x2, so Sag1 and Sag4 share the top row.
                TextObj tnSag1 = new TextObj(
                        new Point(X, Y),
                        new Point(x1, y1));
                tnSag1.Text = numberSag1;
                tnSag1.ForeColor = Color.Black;
                itemList.Add(tnSag1);

                TextObj tnSag2 = new TextObj(
                        new Point(X, y1),
                        new Point(x1, y2));
                tnSag2.Text = numberSag2;
                tnSag2.ForeColor = Color.Black;
                itemList.Add(tnSag2);

                TextObj tnSag3 = new TextObj(
                        new Point(X, y2),
                        new Point(x1, Bottom));
                tnSag3.Text = numberSag3;
                tnSag3.ForeColor = Color.Black;
                itemList.Add(tnSag3);

                TextObj tnSag4 = new TextObj(
                        new Point(x1, Y),
                        new Point(x2, y1));
                tnSag4.Text = numberSag4;
                tnSag4.ForeColor = Color.Black;
                itemList.Add(tnSag4);

                TextObj tnSag5 = new TextObj(
                        new Point(x1, y1),
                        new Point(x2, y2));
                tnSag5.Text = numberSag5;
                tnSag5.ForeColor = Color.Black;
                itemList.Add(tnSag5);

                TextObj tnSag6 = new TextObj(
                        new Point(x1, y2),
                        new Point(x2, Bottom));
                tnSag6.Text = numberSag6;
                tnSag6.ForeColor = Color.Black;
                itemList.Add(tnSag6);
                #endregion
                #endregion
                // Items paint in list order, so every line is drawn before any text and labels
                // land on top of the grid where they overlap.
                foreach (DrawBase db in itemList)
                {
                    db.Draw(gRaphic);
                }
            }


        }



    }
}
