/*
 * Renders a payoff chart from a DataTable into an off-screen bitmap and draws that bitmap onto a
 * caller's Graphics. The DataSource setter builds a table with one row per distinct ID and title,
 * and creates views over both tables. Zeichnen sets the vertical range from the scale columns and
 * the horizontal range from Kurs. It then draws the grid, the axes and the spot-price line, one
 * polyline per ID, and the optional probability, price and greek curves of the ID 0 rows. Last it
 * draws end-of-line labels pushed apart so they do not overlap. The bitmap is kept in _Diag, so
 * later Zeichnen calls only copy it until Restart clears it; Width, Height and DataSource must be
 * set before the first Zeichnen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DerivateRechner
{
    class DrawChart
    {
        //---------------------------------------------------
        //Deklarationen
        //---------------------------------------------------
        private int _Width;
        private int _Height;
        private Image _Diag;                                    //Image-Objekt
        private Graphics _Graphics;                             //Grafikobjekt
        /// <summary>
        /// Felder holds the columns drawn once per leg, and SkalaFelder holds the columns that set the
        /// vertical value range.
        /// </summary>
        private System.Collections.ObjectModel.Collection<String> Felder = new System.Collections.ObjectModel.Collection<String>();
        private System.Collections.ObjectModel.Collection<String> SkalaFelder = new System.Collections.ObjectModel.Collection<String>();
        private DataTable _Daten;                               //Datenquelle
        /// <summary>
        /// Filled by the DataSource setter with one row for each distinct ID of that table, keeping
        /// the first title seen for it.
        /// </summary>
        private DataTable _ID = new DataTable();
        /// <summary>
        /// Label list: X and Y are the end point of a curve, YReal and YReal1 are the vertical
        /// pixel band the label gets after overlap resolution, and Color is an ARGB value.
        /// </summary>
        private DataTable _Titles = new DataTable();
        private DataView IDV;
        private DataView DV;
        private Exception _Ex;

        /// <summary>
        /// Vertical value range as [minimum, maximum] in currency units; MinMaxX below is the same
        /// for the Kurs column.
        /// </summary>
        private double[] MinMax = new double[2];
        private double[] MinMaxX = new double[2];

        /// <summary>
        /// Pixels per value unit: [0] vertical, [1] horizontal.
        /// </summary>
        private double[] Einheit = new double[2];
        private double[] XWerte = new double[2];
        private String _XAchse = "Kurs";
        private String _XTitle = "X-Achse";

        private String _ChartTitle = "Payoff bei Fälligkeit";
        /// <summary>
        /// Plot box in pixels: [0] top offset, [1] height, [2] left offset, [3] width.
        /// </summary>
        private int[] XYDim = new int[6];
        /// <summary>
        /// X pixel at which the vertical axis labels and the currency label are written.
        /// </summary>
        private int _LeftY = 10;
        private int _FontSize = 10;
        private bool _ShowPrice = true;
        private bool _ShowDetails = true;
        private String _DatenUnderlying = "";
        private double _Price = 18;
        private bool _ShowGreeks = false;
        private bool _ShowProbability = false;
        private int _OffSetX = 0;
        private int _OffSetY = 0;
        /// <summary>
        /// Currency symbol of the culture of the thread that builds the object, in brackets, e.g.
        /// "[€]" under a euro culture.
        /// </summary>
        private String _Curr = "[" + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol + "]";

        /// <summary>
        /// Builds the column layouts of _Titles and _ID; rows are added later by AddTitle and the
        /// DataSource setter.
        /// </summary>
        public DrawChart()
        {

            DataColumn ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.Int32");
            ColTemp.ColumnName = "X";
            _Titles.Columns.Add(ColTemp);

            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.Int32");
            ColTemp.ColumnName = "Y";
            _Titles.Columns.Add(ColTemp);

            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.Int32");
            ColTemp.ColumnName = "YReal";
            _Titles.Columns.Add(ColTemp);

            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.Int32");
            ColTemp.ColumnName = "YReal1";
            _Titles.Columns.Add(ColTemp);

            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.String");
            ColTemp.ColumnName = "Title";
            _Titles.Columns.Add(ColTemp);

            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.Int32");
            ColTemp.ColumnName = "Color";
            _Titles.Columns.Add(ColTemp);


            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.Int32");
            ColTemp.ColumnName = "ID";
            _ID.Columns.Add(ColTemp);
            ColTemp = new DataColumn();
            ColTemp.DataType = System.Type.GetType("System.String");
            ColTemp.ColumnName = "Title";
            _ID.Columns.Add(ColTemp);

        }

        /// <summary>
        /// Releases the data table and the GDI+ objects; any exception is swallowed, as those
        /// fields are null when nothing was set or drawn.
        /// </summary>
        ~DrawChart()
        {
            try
            {
                _Daten.Dispose();
                _Graphics.Dispose();
                _Diag.Dispose();
            }
            catch { }
        }



        /// <summary>
        /// The currency suffix is appended, so "Kurs" becomes "Kurs [€]" under a euro culture.
        /// </summary>
        public String XTitle
        {
            set
            {
                _XTitle = value + ' ' + _Curr;
            }
        }


        public bool ShowGreeks
        {
            get
            {
                return _ShowGreeks;
            }
            set
            {
                _ShowGreeks = value;
            }
        }

        public bool ShowProbability
        {
            get
            {
                return _ShowProbability;
            }
            set
            {
                _ShowProbability = value;
            }
        }

        /// <summary>
        /// Each row needs an int ID and a Title. lastID tracks IDs already seen as "{id}" tokens;
        /// the braces keep ID 1 from matching inside "{11}". With IDs 0, 1, 1, 2 the string ends as
        /// "{0}{1}{2}" and three rows are added. The views are made inside the loop, so an empty
        /// table leaves DV and IDV unset and Zeichnen needs a non-empty source.
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                _Daten = value;
                DataRow ZRow = null;

                String lastID = "";
                foreach (DataRow DZRow in _Daten.Rows)
                {
                    if (!lastID.Contains("{" + DZRow["ID"].ToString() + "}"))
                    {
                        ZRow = _ID.NewRow();
                        ZRow["ID"] = (int)DZRow["ID"];
                        ZRow["Title"] = DZRow["Title"].ToString();
                        _ID.Rows.Add(ZRow);
                        lastID +="{" + DZRow["ID"].ToString() + "}";
                    }

                    DV = new DataView(_Daten);
                    IDV = new DataView(_ID);
                }

            }
        }

        public bool ShowDetails
        {
            get
            {
                return _ShowDetails;
            }
            set
            {
                _ShowDetails = value;
            }
        }

        public String DatenUnderlying
        {
            set
            {
                _DatenUnderlying = value;
            }
        }


        public int OffSetX
        {
            set
            {
                _OffSetX = value;
            }
        }

        public int OffSetY
        {
            set
            {
                _OffSetY = value;
            }
        }

        public Exception Error
        {
            get
            {
                return _Ex;
            }
        }

        public bool ShowPrice
        {
            get
            {
                return _ShowPrice;
            }
            set
            {
                _ShowPrice = value;
            }
        }

        public double PriceUnderlying
        {
            set
            {
                _Price = value;
            }
        }
        public int Height { set { _Height = value; } }

        /// <summary>
        /// Drops the cached bitmap and the labels so the next Zeichnen renders again; it disposes
        /// _Diag and _Graphics directly, so it needs a rendered chart before it.
        /// </summary>
        public void Restart()
        {
            _Diag.Dispose();
            _Diag = null;
            _Graphics.Dispose();
            _Titles.Clear();
        }


        public int Width { set { _Width = value; } }

        public String Title { set { _ChartTitle = value.Trim(); } }

        /// <summary>
        /// Draws the chart onto Diagramm at the offset. The first call renders everything into
        /// _Diag. Later calls draw the cached image, so changes to the Show properties take effect
        /// only after Restart.
        /// </summary>
        public void Zeichnen(Graphics Diagramm)
        {
            //Arbeitsvariable
            int YPos = 0;
            double[] Zeiger = new double[5];
            double[] LastZeiger = new double[5];

            Color NewColor = Color.Blue;
            String LineTitle = "";
            int I = -99;
            Boolean FirstPass = true;
            int LineSize = 1;

            String Filter = "";

            double Output = 0;
            double ProbabilityScale = 0;


            //Filterstring setzen
            try
            {
                // Felder lists the columns drawn as one line per ID; SkalaFelder lists the columns
                // whose values set the vertical range.
                Felder.Clear();
                SkalaFelder.Clear();
                Felder.Add("Pay-off");
                SkalaFelder.Add("Pay-off");

                if (_ShowGreeks)
                {
                    SkalaFelder.Add("Gamma");
                    SkalaFelder.Add("Delta");
                }
                else
                {
                    try { SkalaFelder.Remove("Gamma"); }
                    catch { }
                    try { SkalaFelder.Remove("Delta"); }
                    catch { }
                }
            }
            catch { }

            // With details every ID is drawn; otherwise only the rows with ID 0.
            if (_ShowDetails)
            {
                DV.RowFilter = null;
            }
            else
            {
                DV.RowFilter = "ID=0 ";
            }


            // Cached path: the bitmap from an earlier render is reused as it is.
            if (_Diag != null)
            {
                Diagramm.DrawImage(_Diag, new Point(_OffSetX, _OffSetY));
                return;
            }

            // Example with 800 x 600 pixels: left 40, width 664, top 30, height 507, leaving space
            // right of the box for labels and below it for the axis title.
            _Diag = new Bitmap(_Width, _Height);
            XYDim[2] = (int)(0.05 * _Width);
            XYDim[3] = (int)(0.83 * _Width);
            XYDim[0] = (int)(0.05 * _Height);
            XYDim[1] = (int)(0.845 * _Height);

            // All drawing helpers work through _Graphics, so it must be bound to the new bitmap
            // before any of them runs.
            _Graphics = Graphics.FromImage(_Diag);
            _Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;


            //Zeichne Hintergrund
            Rechteck(0, 0, _Diag.Width, _Diag.Height, Color.LightSteelBlue);

            DV.Sort = "ID DESC, Kurs ASC";


            //Überschrift
            SchreibenZentriert(_ChartTitle, "Tahoma", _FontSize, XYDim[2], 2, XYDim[3] - 2 * XYDim[2], Color.Black, true);
            //Kasten
            Rechteck(XYDim[2] + 5, XYDim[0] + 5, XYDim[2] + XYDim[3] + 5, XYDim[0] + XYDim[1] + 5, Color.DimGray);
            // The white plot area is filled over the gray rectangle shifted by 5 pixels, so the
            // gray shows only as a shadow on the right and lower edges; Rechteck takes two
            // corners, not a size.
            Rechteck(XYDim[2], XYDim[0], XYDim[2] + XYDim[3], XYDim[0] + XYDim[1], Color.White);

            //Senkrechte Achse
            Linie(XYDim[2], XYDim[0], XYDim[2], XYDim[0] + XYDim[1], Color.Black, 2);
            // Currency label above the vertical axis, at half the top margin.
            Schreiben(_Curr, "Tahoma", _FontSize, _LeftY, XYDim[0] / 2 - 2, Color.Black, false);


            // Start values any real value will replace, so the first column read sets both ends.
            MinMax[0] = 999999999999;
            MinMax[1] = -999999999999;


            if (_ShowDetails)
            {
                Filter = "ID>=0";
            }
            else
            {
                Filter = "ID=0";
            }
            DV.RowFilter = Filter;

            // The first row in descending Probability order gives the largest probability; a row
            // whose value cannot be cast to double throws and is skipped.
            DV.Sort = "Probability DESC";
            foreach (DataRowView ZRow in DV)
            {

                try
                {
                    ProbabilityScale = (double)ZRow["Probability"];
                    break;
                }
                catch { }
            }
            DV.Sort = null;


            //Alle Rows betrachten, um min-max der darzustellenden Felderr herauszubekommen ####
            if (_ShowPrice)
            {
                // SkalaFelder was cleared at the top, so Price is added at most once per render.
                try { SkalaFelder.Add("Price"); }
                catch { }
            }
            else
                try { SkalaFelder.Remove("Price"); }
                catch { }

            double Times = 1;
            foreach (String Title in SkalaFelder)
            {
                // Values outside plus or minus 999999999 are left out, so they do not stretch the
                // range.
                DV.RowFilter = Filter + " AND [" + Title + "]>-999999999 and [" + Title + "]<999999999";

                // Gamma is scaled by 10 here because its curve is drawn as 10 times Gamma.
                if (Title == "Gamma")
                {
                    Times = 10;
                }
                else
                {
                    Times = 1;
                }

                try
                {
                    // After an ascending sort the first row is the minimum and the last the
                    // maximum; if no row passes the filter, DV[0] throws and the catch skips that
                    // column.
                    DV.Sort = Title + " ASC";
                    Output = (double)DV[0].Row[Title] * Times;
                    if (Output < MinMax[0])
                    {
                        MinMax[0] = Output;
                    }

                    Output = (double)DV[DV.Count - 1].Row[Title] * Times;
                    if (Output > MinMax[1])
                    {
                        MinMax[1] = Output;
                    }
                }
                catch
                {
                }

            }
            DV.RowFilter = Filter;


            //Runde Minima / Maxima ab bzw. auf
            MinMax[0] = Math.Floor(MinMax[0]);
            // Rounded outward to whole units, so every value stays inside the range.
            MinMax[1] = Math.Ceiling(MinMax[1]);


            //Stets zumind. den Nullpunkt mit darstellen (und etwas Freiraum)
            if (MinMax[0] > 0)
            {
                MinMax[0] = 0;
            };
            // The range always includes zero and at least -10 to 10. Example: values from -3 to 25
            // give -10 and 25, and the margin below turns this into -12 and 27.
            if (MinMax[0] > -10)
            {
                MinMax[0] = -10;
            }
            if (MinMax[1] < 0)
            {
                MinMax[1] = 0;
            }
            if (MinMax[1] < 10)
            {
                MinMax[1] = 10;
            }

            //Schließlich noch etwas Rand
            MinMax[0] = MinMax[0] - 2;
            // Two units of margin above and below.
            MinMax[1] = MinMax[1] + 2;


            //Zeicheneinheit pro Euro berechnen (maximal XYDim[1] - 2 Pixel)
            Einheit[0] = (XYDim[1]) / (MinMax[1] + Math.Abs(MinMax[0]));

            // The start value already fits the box height exactly, so this loop only trims
            // floating-point excess. Example: height 507 and range -12 to 27 (39 units) give 13
            // pixels per unit.
            while (((MinMax[1] + Math.Abs(MinMax[0])) * Einheit[0]) > XYDim[1])
            {
                Einheit[0] = Einheit[0] - 0.0001;
            }

            // Horizontal range from the lowest and highest Kurs of the filtered rows.
            MinMaxX[0] = 99999999999999;
            MinMaxX[1] = -99999999999999;
            DV.Sort = _XAchse + " ASC";
            Output = (double)DV[0].Row[_XAchse];

            if (Output < MinMaxX[0])
            {
                MinMaxX[0] = Output;
            }

            // Times still holds the factor of the last scale column, which is never Gamma, so it
            // is 1 here; only the upper end is rounded up.
            Output = (double)DV[DV.Count - 1].Row[_XAchse] * Times;
            if (Output > MinMaxX[1])
            {
                MinMaxX[1] = Output;
            }
            MinMaxX[1] = Math.Ceiling(MinMaxX[1]);

            //Zeicheneinheit auf der x-Achse pro Euro berechnen (maximal XYDim[3] - 2 Pixel)
            Einheit[1] = (XYDim[3]) / (MinMaxX[1] - MinMaxX[0]);

            // Example: Kurs 0 to 100 in a 664-pixel box gives 6.64 pixels per unit.
            while (((MinMaxX[1] - MinMaxX[0]) * Einheit[1]) > XYDim[3])
            {
                Einheit[1] = Einheit[1] - 0.001;
            }

            //Horiz. Linien zeichnen
            double YAbstand = Math.Pow(10, (Math.Round(Math.Max(Math.Abs(MinMax[0]), MinMax[1]), 0).ToString().Length - 2)) * 5;

            // Grid step is 5 x 10^(digits - 2) of the larger of the absolute minimum and the
            // maximum: 27 has two digits and gives 5, 150 gives 50. The loop counts in whole units
            // from the minimum, which is a whole number, so it always passes zero.
            for (double X = Math.Round(MinMax[0], 0); X <= MinMax[1]; X++)
            {
                // Zero gets the bold axis line, and its pixel row is kept in YPos so the Kurs
                // labels are written along the zero line.
                if (X % YAbstand == 0)                                                 //horizontale gestrichelte Linie im gegeb. Abstand zeichnen?
                {
                    // Value to pixel: box bottom minus (value - minimum) x unit. Example: top 30,
                    // height 507, minimum -12, 13 pixels per unit gives row 537 - 156 = 381 for
                    // zero.
                    Zeiger[0] = XYDim[0] + XYDim[1] - (X - MinMax[0]) * Einheit[0];
                    if (X == 0)
                    {
                        YPos = (int)Zeiger[0];
                        Linie(XYDim[2], YPos, XYDim[2] + XYDim[3], YPos, Color.Black, 2);
                    }
                    else
                    {
                        Linie(XYDim[2], (int)Zeiger[0], XYDim[2] + XYDim[3], (int)Zeiger[0], Color.LightGray, 1);
                    }

                    //Y - Achse - Text
                    Schreiben((Convert.ToString(X)), "Tahoma", _FontSize, _LeftY, (int)Zeiger[0] - (int)(_FontSize / 2.0), Color.Black, false);
                }
            }


            // Axis title and DatenUnderlying text are written below the plot box.
            Schreiben(_XTitle, "Tahoma", _FontSize, XYDim[3] - 50, XYDim[0] + XYDim[1] + 20, Color.Black, false);
            Schreiben(_DatenUnderlying, "Tahoma", _FontSize, XYDim[2], XYDim[0] + XYDim[1] + 20, Color.Black, false);
            Schreiben("www.pelvozo.example", "Tahoma", _FontSize - 2, XYDim[2], XYDim[0] + XYDim[1] + 40, Color.Black, false);
            //x-Achse
            double XAbstand = Math.Pow(10, (Math.Round(MinMaxX[1] - MinMaxX[0], 0).ToString().Length - 2)) * 5;
            // Step is 5 x 10^(digits - 2) of the Kurs span: a span of 100 gives 50. A span below
            // 10 gives 0.5, and every whole X is a multiple of that, so each unit gets a line.
            for (double X = Math.Round(MinMaxX[0], 0); X <= MinMaxX[1]; X++)
            {
                if (X % XAbstand == 0)                                                 //senkrechte Linie im gegeb. Abstand zeichnen?
                {
                    Zeiger[1] = XYDim[2] + (X - MinMaxX[0]) * Einheit[1];
                    if (X == 0)
                    {
                        Linie((int)Zeiger[1], XYDim[0], (int)Zeiger[1], XYDim[0] + XYDim[1], Color.Black, 2);
                    }
                    else
                    {
                        Linie((int)Zeiger[1], XYDim[0], (int)Zeiger[1], XYDim[0] + XYDim[1], Color.LightGray, 1);
                    }

                    Schreiben((Convert.ToString(Math.Round(X, 0))), "Tahoma", _FontSize, (int)Zeiger[1] - (_FontSize), YPos, Color.Black, false);
                }
            }

            // Vertical line at the spot price of the underlying, mapped with the same horizontal
            // scale as the data.
            Zeiger[1] = XYDim[2] + (_Price - MinMaxX[0]) * Einheit[1];
            Linie((int)Zeiger[1], XYDim[0], (int)Zeiger[1], XYDim[0] + XYDim[1], Color.Sienna, 1);
            Schreiben("Spotprice Underlying", "Tahoma", _FontSize - 2, (int)Zeiger[1] + (_FontSize), XYDim[0], Color.Sienna, false);

            // Same ID filter as for the data view; ascending ID draws ID 0 first, so the other
            // legs are drawn over it.
            IDV.RowFilter = Filter;
            IDV.Sort = "ID";

            // For each column in Felder, one polyline is drawn per ID from the rows of that ID in
            // ascending Kurs order.
            foreach (String Title in Felder)
            {

                foreach (DataRowView ZRow in IDV)
                {
                    I = (int)ZRow["ID"];
                    DV.RowFilter = "ID=" + I.ToString();
                    DV.Sort = "Kurs ASC";

                    //Linienfarbe
                    LineTitle = ZRow["Title"].ToString();
                    LineSize = 1;
                    // ID 0 is red and two pixels wide; IDs above 10 share blue with ID 1.
                    switch (I)
                    {
                        case 0:
                            LineSize = 2;
                            NewColor = Color.Red;
                            break;
                        case 1:
                            NewColor = Color.Blue;
                            break;
                        case 2:
                            NewColor = Color.Cyan;
                            break;
                        case 3:
                            NewColor = Color.Orange;
                            break;
                        case 4:
                            NewColor = Color.Black;
                            break;
                        case 5:
                            NewColor = Color.Indigo;
                            break;
                        case 6:
                            NewColor = Color.Yellow;
                            break;
                        case 7:
                            NewColor = Color.Gold;
                            break;
                        case 8:
                            NewColor = Color.DarkTurquoise;
                            break;
                        case 9:
                            NewColor = Color.DarkMagenta;
                            break;
                        case 10:
                            NewColor = Color.Cyan;
                            break;
                        default:
                            NewColor = Color.Blue;
                            break;

                    }

                    LastZeiger[0] = 0;
                    LastZeiger[1] = 0;
                    // The first row only sets the start point; each later row draws a segment from
                    // the previous point.
                    FirstPass = true;

                    //x,y-Pos der Ecken der Linie berechnen
                    foreach (DataRowView Zor in DV)
                    {
                        //x-Pos

                        Zeiger[1] = XYDim[2] + (((double)Zor[_XAchse] - MinMaxX[0]) * Einheit[1]);
                        //y-Pos
                        Zeiger[0] = XYDim[0] + XYDim[1] - (((double)Zor[Title] - MinMax[0]) * Einheit[0]);


                        if (!FirstPass)
                        {
                            Linie((int)LastZeiger[1], (int)LastZeiger[0], (int)Zeiger[1], (int)Zeiger[0], NewColor, LineSize);
                        }
                        else
                        {
                            FirstPass = false;
                        }

                        LastZeiger[0] = Zeiger[0];
                        LastZeiger[1] = Zeiger[1];

                    }

                    // The label is anchored at the last point of the curve, the one with the
                    // highest Kurs.
                    AddTitle(LineTitle, (int)Zeiger[1], (int)Zeiger[0], NewColor);

                }

            }


            // Zero coordinates mark that there is no previous point yet; the loop below draws only
            // when both are non-zero.
            LastZeiger[0] = 0;
            LastZeiger[1] = 0;

            //Probability
            ProbabilityScale = XYDim[1] / ProbabilityScale;
            // ProbabilityScale is now pixels per probability unit, so the largest probability
            // reaches the top of the box. Example: a maximum of 0.04 and a height of 507 give
            // 12675, and 0.04 maps to 507 pixels above the bottom. This curve is measured from the
            // box bottom, not from the zero line.
            DV.RowFilter = "ID=0";
            DV.Sort = "Kurs ASC";
            foreach (DataRowView Zor in DV)
            {
                //x-Pos
                Zeiger[1] = XYDim[2] + (((double)Zor[_XAchse] - MinMaxX[0]) * Einheit[1]);

                //y-Pos
                if (_ShowProbability)
                    Zeiger[0] = XYDim[0] + XYDim[1] - ((double)Zor["Probability"] * ProbabilityScale);

                if (_ShowPrice)
                    //y-Pos
                    Zeiger[2] = XYDim[0] + XYDim[1] - (((double)Zor["Price"] - MinMax[0]) * Einheit[0]);

                if (_ShowGreeks)
                {
                    //y-Pos
                    Zeiger[3] = XYDim[0] + XYDim[1] - (((double)Zor["Delta"] - MinMax[0]) * Einheit[0]);
                    //y-Pos
                    Zeiger[4] = XYDim[0] + XYDim[1] - (((10.0 * (double)Zor["Gamma"]) - MinMax[0]) * Einheit[0]);
                }

                // Skips the first row, which has no previous point.
                if (LastZeiger[0] != 0 && LastZeiger[1] != 0)
                {
                    if (_ShowProbability)
                        Linie((int)LastZeiger[1], (int)LastZeiger[0], (int)Zeiger[1], (int)Zeiger[0], Color.Black, 1);
                    if (_ShowPrice)
                        Linie((int)LastZeiger[1], (int)LastZeiger[2], (int)Zeiger[1], (int)Zeiger[2], Color.MediumPurple, 2);
                    if (_ShowGreeks)
                    {
                        Linie((int)LastZeiger[1], (int)LastZeiger[3], (int)Zeiger[1], (int)Zeiger[3], Color.Blue, 1);
                        Linie((int)LastZeiger[1], (int)LastZeiger[4], (int)Zeiger[1], (int)Zeiger[4], Color.Sienna, 1);
                    }
                }
                //Aktuellen Wert als letzten speichern
                LastZeiger[0] = Zeiger[0];
                LastZeiger[1] = Zeiger[1];
                LastZeiger[2] = Zeiger[2];
                LastZeiger[3] = Zeiger[3];
                LastZeiger[4] = Zeiger[4];
            }

            // Labels for the extra curves at their last points, in their line colors.
            if (_ShowPrice)
            {
                AddTitle("Price", (int)Zeiger[1], (int)Zeiger[2], Color.MediumPurple);
            }
            if (_ShowGreeks)
            {
                AddTitle("Delta", (int)Zeiger[1], (int)Zeiger[3], Color.Blue);
                AddTitle("Gamma (*10)", (int)Zeiger[1], (int)Zeiger[4], Color.Sienna);
            }
            if (_ShowProbability)
            {
                AddTitle("NV(x)", (int)Zeiger[1], (int)Zeiger[0], Color.Black);
            }

            // Labels are placed in order of their anchor Y. Each one starts one font height above
            // its anchor and moves down pixel by pixel while its row falls inside a band already
            // taken. Example with font 10: A at 200 takes 190 to 201; B at 205 starts at 195,
            // which is inside A's band, and moves to 202. Rows not yet placed have no YReal, so
            // they never match.
            YPos = 0;
            Zeiger[0] = 0;
            DataView TView = new DataView(_Titles);
            TView.Sort = "Y ASC";
            // _Titles is replaced by a copy sorted by Y, so the loop walks the labels from top to
            // bottom.
            _Titles = TView.ToTable();
            foreach (DataRow ZRow in _Titles.Rows)
            {
                YPos = (int)ZRow["Y"] - _FontSize;
                while (_Titles.Select("YReal<=" + YPos.ToString() + " AND " + Convert.ToString(YPos) + "<=YReal1").Length > 0)
                {
                    YPos++;
                }
                ZRow["YReal"] = YPos;
                ZRow["YReal1"] = YPos + _FontSize + 1;
                ZRow.AcceptChanges();
            }
            TView = new DataView(_Titles);
            TView.Sort = "YReal ASC";
            // Each label is written 10 pixels right of its anchor, in its curve color.
            foreach (DataRow ZRow in TView.ToTable().Rows)
            {
                Schreiben(ZRow["Title"].ToString(), "Tahoma", _FontSize, (int)ZRow["X"] + 10, (int)ZRow["YReal"], Color.FromArgb((int)ZRow["Color"]), true);
            }

            // The bitmap is kept as the cache for later calls; only the Graphics bound to it is
            // released.
            Diagramm.DrawImage(_Diag, new Point(_OffSetX, _OffSetY));
            _Graphics.Dispose();
        }



        /// <summary>
        /// Empty titles are ignored, and a title already listed keeps its first position, so legs
        /// with the same title share one label; quotes are doubled for the Select expression.
        /// </summary>
        private void AddTitle(String Title, int X, int Y, Color Farbe)
        {
            if (Title.Length == 0) return;
            if (_Titles.Select("Title='" + Title.Replace("'", "''") + "'").Length > 0) return;

            DataRow Zeile = _Titles.NewRow();
            Zeile["X"] = X;
            Zeile["Y"] = Y;
            Zeile["Title"] = Title;
            Zeile["Color"] = Farbe.ToArgb();

            _Titles.Rows.Add(Zeile);

        }

        /// <summary>
        /// Any exception from DrawLine is swallowed, so that segment is left out and drawing goes
        /// on.
        /// </summary>
        private void Linie(int X1, int Y1, int X2, int Y2, Color C, float LineSize)
        {
            using (Pen RectPen = new Pen(C, LineSize))
            {
                try
                {
                    _Graphics.DrawLine(RectPen, new Point(X1, Y1), new Point(X2, Y2));
                }
                catch { }
            }
        }

        /// <summary>
        /// Takes two corners and turns them into the width and height FillRectangle needs.
        /// </summary>
        private void Rechteck(int X1, int Y1, int X2, int Y2, Color C)
        {
            using (SolidBrush RectBrush = new SolidBrush(C))
            {
                _Graphics.FillRectangle(RectBrush, X1, Y1, X2 - X1, Y2 - Y1);
            }
        }

        /// <summary>
        /// Writes text with its top-left corner at X, Y; the font and brush are created and
        /// released on each call.
        /// </summary>
        private void Schreiben(String Text, string Font, int FontSize, int X, int Y, System.Drawing.Color C, bool Bold)
        {
            Font TextFont = null;
            if (Bold)
            {
                TextFont = new Font(Font, FontSize, FontStyle.Bold);
            }
            else
            {
                TextFont = new Font(Font, FontSize);
            }
            SolidBrush TextBrush = new SolidBrush(C);
            _Graphics.DrawString(Text, TextFont, TextBrush, new Point(X, Y));
            TextFont.Dispose();
            TextBrush.Dispose();
        }

        /// <summary>
        /// Text is centered both ways in a rectangle starting at X, Y with width X + Width and 1.5
        /// font sizes of height.
        /// </summary>
        private void SchreibenZentriert(String Text, string Font, int FontSize, int X, int Y, int Width, System.Drawing.Color C, bool Bold)
        {
            Rectangle TextRect = new Rectangle(X, Y, X + Width, Y + (int)(FontSize * 1.5));
            Font TextFont = null;
            if (Bold)
            {
                TextFont = new Font(Font, FontSize, FontStyle.Bold);
            }
            else
            {
                TextFont = new Font(Font, FontSize);
            }
            SolidBrush TextBrush = new SolidBrush(C);
            StringFormat StringTopCenter = new StringFormat();
            StringTopCenter.Alignment = StringAlignment.Center;
            StringTopCenter.LineAlignment = StringAlignment.Center;

            _Graphics.DrawString(Text, TextFont, TextBrush, TextRect, StringTopCenter);
            TextFont.Dispose();
            TextBrush.Dispose();
            StringTopCenter.Dispose();
        }

        /// <summary>
        /// The cached bitmap; null before the first render and after Restart.
        /// </summary>
        public Image GetImage()
        {
            return _Diag;
        }



        /// <summary>
        /// Empties the column lists and releases the data, the ID table and the drawing objects;
        /// exceptions are swallowed, as the drawing objects are null when no chart was drawn.
        /// </summary>
        public void Dispose()
        {

            try
            {

                Felder = new System.Collections.ObjectModel.Collection<String>();
                SkalaFelder = new System.Collections.ObjectModel.Collection<String>();


                _Daten.Dispose();
                _Graphics.Dispose();
                _ID.Dispose();
                _Diag.Dispose();
                _ChartTitle = "";
            }
            catch
            {
                //ignore. exception will be raised if chart has not been drawn
            }
        }
    }
}
