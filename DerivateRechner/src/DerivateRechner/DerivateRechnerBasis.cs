/*
 * Builds a structured position out of legs (shares, futures, zero bonds, European and American
 * options, binary, log and power contracts) held as rows of a leg table, then values it across a
 * range of spot prices. Each Add method appends one row keyed by a type code. Calculate reads the
 * range, rate, maturity, dividend and volatility fields, asks AssetPricing to value each leg at
 * each spot, and writes one row per leg plus one summed row with ID 0 into a result table.
 * GetDataPoint and the text properties read these tables back for display, so Calculate has to run
 * after the legs and parameters are set.
 */
using System;
using System.Data;
using PelvoZo.Financial;
using System.Threading;


namespace DerivateRechner
{
	[Serializable()]
	public class DerivateRechnerBasis
	{
		/// <summary>
		/// Only changes the label built in DatenUnderlying; Calculate prices every leg the same way
		/// whichever value is set.
		/// </summary>
		public enum Underlying
		{
			Aktie			= 0,
			Aktienindex		= 1
		}

		/// <summary>
		/// _Min, _Max and _Schrittweite set the spot range that Calculate walks; with these
		/// defaults it visits 0, 0.1, … 40, which is 401 spot values.
		/// </summary>
		private double _Min				= 0;
		private double _Max				= 40;
		private double _Schrittweite	= 0.1;
		/// <summary>
		/// Only the two-letter language of the UI culture is kept; "de" selects German labels
		/// and anything else English.
		/// </summary>
		private string _Language		= Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

		/// <summary>
		/// One row per leg; its Typ code picks the pricing call in Calculate, and the ID numbers
		/// legs from 1.
		/// </summary>
		private DataTable			_Struktur;
		/// <summary>
		/// Rebuilt by each Calculate: for each spot, one row per leg carrying that leg's ID, then a
		/// summed row with ID 0, which is the row GetDataPoint searches for.
		/// </summary>
		private DataTable			_Ergebnis;

		/// <summary>
		/// Index 0 is the expected return (Rendite) and index 1 the volatility (Risiko). The
		/// volatility is both the sigma of the Probability density and the sigma handed to every
		/// option pricing call.
		/// </summary>
		private double[]			_Normvert = new double[2];
		/// <summary>
		/// Reference spot: the Probability column is evaluated at i / AktKurs, and AddStock copies
		/// it into each share leg.
		/// </summary>
		private double				AktKurs = 0;
		/// <summary>
		/// _RisikoloserZins and _Perioden are the r and T passed to every time-dependent pricing
		/// call; DatenUnderlying shows the rate as a percentage and the maturity in years.
		/// </summary>
		private double				_RisikoloserZins = 0.05;
		private double				_Perioden = 1;
		private Underlying			_CurrentUnderlying;		// Aktie / Aktienindex
		/// <summary>
		/// Passed only to the option, log and power calls, not to the share, future or zero bond.
		/// </summary>
		private double				_Dividende = 0;

		/// <summary>
		/// One instance values all legs at all spots.
		/// </summary>
		private AssetPricing		_PR = new AssetPricing();

		private string				_NameUnderlying;

		/// <summary>
		/// GetDataPoint replaces the five ??…?? markers. A template set through DataPointText that
		/// leaves out a marker simply doesn't show that value.
		/// </summary>
		private string				_DataPointText = "Actual data for spotprice ??Kurs??: payoff= ??Payoff??, structure price=??Price??, Delta=??Delta??, Gamma=??Gamma??";

		public double Dividende
		{
			get{ return this._Dividende;}
			set{ this._Dividende = value;}
		}

		public DerivateRechnerBasis.Underlying CurrentUnderlying
		{
			get{ return this._CurrentUnderlying;}
			set{ this._CurrentUnderlying = value;}
		}

		public string NameUnderlying
		{
			get{ return this._NameUnderlying;}
			set{ this._NameUnderlying = value;}
		}

		public string DataPointText
		{
			get{ return this._DataPointText;}
			set{ this._DataPointText = value;}
		}

		/// <summary>
		/// Picks the underlying name by UI language and builds both table schemas; rows are added
		/// only by the Add methods and Calculate.
		/// </summary>
		public DerivateRechnerBasis()
		{
			if (this._Language == "de")
				this._NameUnderlying = "XY Aktie";
			else
				this._NameUnderlying = "XY share";

				this._Struktur = new DataTable();
			this._Ergebnis = new DataTable();

			// Each column gets a fresh DataColumn because a column object can belong to only one
			// table; adding the same instance a second time throws.
			DataColumn Spalte = new DataColumn();

			//---DataStructure---
			Spalte.DataType = System.Type.GetType("System.Int32");
			Spalte.ColumnName = "ID";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.String");
			Spalte.ColumnName = "Typ";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.String");
			Spalte.ColumnName = "Title";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Int32");
			Spalte.ColumnName = "Stückzahl";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Basispreis";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Nominalwert";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Value1";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Value2";
			this._Struktur.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "SpotPrice";
			this._Struktur.Columns.Add(Spalte);

			//---Result---
			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Int32");
			Spalte.ColumnName = "ID";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Kurs";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Pay-off";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Price";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.String");
			Spalte.ColumnName = "Title";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Probability";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Delta";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Gamma";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Rho";
			this._Ergebnis.Columns.Add(Spalte);

			Spalte = new DataColumn();
			Spalte.DataType = System.Type.GetType("System.Double");
			Spalte.ColumnName = "Vega";
			this._Ergebnis.Columns.Add(Spalte);
		}

		/// <summary>
		/// Add an underlying
		/// </summary>
		public void AddStock(int Stückzahl, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "S";
			_Row["Stückzahl"] = Stückzahl;
			// IDs count the existing rows, so they restart at 1 after Clear. Every leg ID is
			// therefore at least 1, which keeps 0 free for the summed rows in Calculate.
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			// FormatPlus_Minus prefixes the signed quantity: a quantity of 3 with title "XY" gives
			// "+3 XY". StrukturInvertieren later swaps these signs in the title text.
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title;
			// The spot price is stored with the leg (saved structures hold it); Calculate prices
			// the share at each spot of the range.
			_Row["SpotPrice"] = this.AktKurs;
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// Adds a future
		/// </summary>
		public void AddFuture(int Stückzahl, double Lieferpreis, string Title)
		{
			// The delivery price is stored in Basispreis, which Calculate passes to ShareFuture as
			// K.
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "F";
			_Row["Stückzahl"] = Stückzahl;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title;
			_Row["Basispreis"] = Lieferpreis;

			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// Adds a zerobond
		/// </summary>
		public void AddBond(int Stückzahl, double Nominalwert, string Title)
		{
			// Calculate passes Nominalwert to Zerobond together with the rate and maturity but no
			// spot, so a bond adds the same amounts at every spot.
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "B";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Nominalwert"] = Nominalwert;
			// The title ends with a space after the face value, e.g. "+2 Bond 100 "; the joined
			// Title property trims only its outer ends.
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + Nominalwert.ToString() + " ";
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			this._Struktur.Rows.Add(_Row);
		}
		
		/// <summary>
		/// Convert.ToString formats the strike in the current culture, so 2.5 shows as "2,5" under
		/// German settings.
		/// </summary>
		public void AddPut(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "P";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// Same row layout as AddPut; only the code PA differs, and it routes the leg to
		/// PutShareAmerican.
		/// </summary>
		public void AddPutAmerican(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "PA";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddCall(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "C";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddCallAmerican(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "CA";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// Asset-or-nothing legs store only the strike; the cash-or-nothing adders below also store
		/// Nominalwert, which Calculate passes as the cash amount c.
		/// </summary>
		public void AddAssetOrNothingCall(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "AONC";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddAssetOrNothingPut(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "AONP";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// Calculate unboxes Nominalwert as a double for CONC and CONP rows, so a row of this type
		/// without that value makes the cast throw.
		/// </summary>
		public void AddCashOrNothingCall(int Stückzahl, double Basispreis, double Nominalwert, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "CONC";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["Nominalwert"] = Nominalwert;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddCashOrNothingPut(int Stückzahl, double Basispreis, double Nominalwert, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "CONP";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["Nominalwert"] = Nominalwert;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddLogContract(int Stückzahl, double Basispreis, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "LOG";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// Has no strike, so Calculate passes LogSContract only the spot, volatility, dividend,
		/// rate and maturity.
		/// </summary>
		public void AddLogSContract(int Stückzahl, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "LOGS";
			_Row["Stückzahl"] = Stückzahl;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title;
			
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// The exponent goes into Value1, which Calculate reads back as Power. Quantity 1, title
		/// "Pow", power 2 and strike 10 give the title "+1 Pow (2) 10".
		/// </summary>
		public void AddPowerContract(int Stückzahl, double Basispreis, double Power, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "POW";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["Value1"] = Power;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " (" + Power.ToString() + ") " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddStandardPowerCall(int Stückzahl, double Basispreis, double Power, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "SPC";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["Value1"] = Power;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " (" + Power.ToString() + ") " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		public void AddStandardPowerPut(int Stückzahl, double Basispreis, double Power, string Title)
		{
			DataRow _Row = this._Struktur.NewRow();

			_Row["Typ"] = "SPP";
			_Row["Stückzahl"] = Stückzahl;
			_Row["Basispreis"] = Basispreis;
			_Row["Value1"] = Power;
			_Row["ID"] = this._Struktur.Rows.Count + 1;
			_Row["Title"] = this.FormatPlus_Minus(Stückzahl) + " " + Title + " (" + Power.ToString() + ") " + System.Convert.ToString(Basispreis);
			
			this._Struktur.Rows.Add(_Row);
		}

		/// <summary>
		/// DataTable.Clear removes rows but keeps the columns, so both tables stay usable. The
		/// range, rate, maturity, dividend and underlying name keep their values.
		/// </summary>
		public void Clear()
		{
			this._Ergebnis.Clear();
			this._Struktur.Clear();
			this.AktKurs = 0;
			this._Normvert[0] = 0;
			this._Normvert[1] = 0;
		}

		public double SpotPrice
		{
			get {return this.AktKurs;}
			set {this.AktKurs = value;}
		}

		/// <summary>
		/// Used as Mu of the log-normal density behind Probability and shown in DatenUnderlying; no
		/// pricing call receives it.
		/// </summary>
		public double Rendite
		{
			get {return this._Normvert[0];}
			set {this._Normvert[0] = value;}
		}

		public double Risiko
		{
			get{return this._Normvert[1];}
			set{this._Normvert[1] = value;}
		}

		public double Minimum
		{
			get{return this._Min;}
			set{this._Min = value;}
		}

		public double Maximum
		{
			get{return this._Max;}
			set{this._Max = value;}
		}

		/// <summary>
		/// Must be positive. Calculate adds it to the spot on each step, so zero or a negative step
		/// never reaches the upper bound.
		/// </summary>
		public double Schrittweite
		{
			get {return this._Schrittweite;}
			set {this._Schrittweite = value;}
		}

		/// <summary>
		/// Returns the live leg table, not a copy; rows changed through it feed straight into the
		/// next Calculate.
		/// </summary>
		public DataTable Daten
		{
			get{return this._Struktur;}
		}

		public DataTable Ergebnis
		{
			get {return this._Ergebnis;}
		}

		public double RisikoloserZins
		{
			get{ return this._RisikoloserZins;}
			set{ this._RisikoloserZins = value;}
		}

		public double Laufzeit
		{
			get{ return this._Perioden;}
			set{ this._Perioden = value;}
		}

		/// <summary>
		/// Rows are written spot by spot: for each spot, the leg rows in leg order, then the summed
		/// row. With 3 legs and the default range, the table ends with 401 × 4 = 1604 rows.
		/// </summary>
		public void Calculate()
		{
			// Earlier results are dropped first so that repeated calls don't pile up rows.
			this._Ergebnis.Clear();
			AssetInfo Result;

			string LongShort = "";
			
			// The spot is summed in floating point, so 40 may come out as 40.0000000000003; half a
			// step of tolerance lets the loop still reach _Max.
			for (double i=this._Min; i<=this._Max + this._Schrittweite / 2; i+=this._Schrittweite)
			{
				// Summed row for this spot. ID 0 marks it for GetDataPoint, and its totals start
				// at 0 because the additions below unbox them as double, which would fail on an
				// empty value.
				DataRow ResRow = this._Ergebnis.NewRow();

				ResRow["ID"]			= 0;
				ResRow["Kurs"]			= i;
				ResRow["Price"]			= 0;
				ResRow["Delta"]			= 0;
				ResRow["Gamma"]			= 0;
				ResRow["Pay-off"]		= 0;
				// At i equal to SpotPrice the argument is 1, so with Rendite 0.1 and Risiko 0.2
				// the density is about 1.76.
				ResRow["Probability"]	= 
					this.LogNormalverteilung(i / this.AktKurs, this._Normvert[0], this._Normvert[1]);
				foreach (DataRow Row in this._Struktur.Rows)
				{
					// A quantity of 0 is labelled long.
					if ((int)Row["Stückzahl"] < 0)
						LongShort = "short ";
					else
						LongShort = "long ";

					// Each leg gets its own result row carrying the leg's ID, alongside the summed
					// row for the same spot.
					DataRow ErgRow = this._Ergebnis.NewRow();
					ErgRow["ID"]	= Row["ID"];
					ErgRow["Kurs"]	= i;

					// Type codes must match those written by the Add methods exactly; any other
					// code falls through to default.
					switch(Row["Typ"].ToString())
					{				
  					case "S":
						// Like every other leg, the share is priced with the loop's spot i as both
						// current and terminal price.
						Result = _PR.Share((int)Row["Stückzahl"],
							i,	// S(t)
							i);	//S(T)
						ErgRow["Title"] = LongShort + "Aktie";
						break;
					case "F":
						Result = _PR.ShareFuture((int)Row["Stückzahl"],
							(double)Row["Basispreis"],	// K
							i);	//S(T)
						ErgRow["Title"] = LongShort + "Future";
						break;
					// No spot argument is passed, so the bond contributes the same values at every
					// i.
					case "B":
						Result = _PR.Zerobond((int)Row["Stückzahl"],
							(double)Row["Nominalwert"],	// K
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "Zerobond";
						break;
					// All option-style cases take sigma from Risiko, the dividend from Dividende,
					// and K from the row's Basispreis.
					case "C":
						Result = _PR.CallShareEuropean((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "CallE " + Row["Basispreis"].ToString();
						break;
					case "CA":
						Result = _PR.CallShareAmerican((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "CallA " + Row["Basispreis"].ToString();
						break;
					case "P":
						Result = _PR.PutShareEuropean((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "PutE " + Row["Basispreis"].ToString();
						break;
					case "PA":
						Result = _PR.PutShareAmerican((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "PutA " + Row["Basispreis"].ToString();
						break;
					case "AONC":
						Result = _PR.AssetOrNothingCall((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "AONC " + Row["Basispreis"].ToString();
						break;
					case "AONP":
						Result = _PR.AssetOrNothingPut((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "AONP " + Row["Basispreis"].ToString();
						break;
					// Cash-or-nothing legs also pass the row's Nominalwert as the cash amount c.
					case "CONC":
						Result = _PR.CashOrNothingCall((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							(double)Row["Nominalwert"],	// c
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "CONC " + Row["Basispreis"].ToString();
						break;
					case "CONP":
						Result = _PR.CashOrNothingPut((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							(double)Row["Nominalwert"],	// c
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "CONP " + Row["Basispreis"].ToString();
						break;
					case "LOG":
						Result = _PR.LogContract((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "LOG " + Row["Basispreis"].ToString();
						break;
					// The only option-style case without a strike argument, matching
					// AddLogSContract, which stores none.
					case "LOGS":
						Result = _PR.LogSContract((int)Row["Stückzahl"],
							i,		// st_K
							i,		// S(T)
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "LOGS ";
						break;
					case "POW":
						Result = _PR.PowerContract((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							(double)Row["Value1"],		// Power
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "POW" + Row["Value1"].ToString() + ": " + Row["Basispreis"].ToString();
						break;
					case "SPC":
						Result = _PR.StandardPowerCall((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							(double)Row["Value1"],		// Power
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "SPC" + Row["Value1"].ToString() + ": " + Row["Basispreis"].ToString();
						break;
					case "SPP":
						Result = _PR.StandardPowerPut((int)Row["Stückzahl"],
							i,		// st_K
							(double)Row["Basispreis"],	// K
							i,		// S(T)
							(double)Row["Value1"],		// Power
							this._Normvert[1],		// sigma
							this._Dividende,	// Dividende
							this._RisikoloserZins,	// r
							this._Perioden);	//T
						ErgRow["Title"] = LongShort + "SPP" + Row["Value1"].ToString() + ": " + Row["Basispreis"].ToString();
						break;
					// An unknown code gets a default-constructed AssetInfo and leaves the leg's
					// Title empty; its values are still copied and added into the totals below.
					default:
						Result = new AssetInfo();
						break;
					}

					ErgRow["Pay-off"]	= Result.Payoff;
					ErgRow["Price"]		= Result.Price;
					ErgRow["Delta"]		= Result.Delta;
					ErgRow["Gamma"]		= Result.Gamma;
					
					// Each total is read back from the row and increased by this leg's value. Leg
					// prices of 2.0 and −0.5 leave a Price of 1.5 on the summed row.
					ResRow["Price"]		= (double)ResRow["Price"] + (double)ErgRow["Price"];
					ResRow["Pay-off"]	= (double)ResRow["Pay-off"] + (double)ErgRow["Pay-off"];
					ResRow["Delta"]		= (double)ResRow["Delta"] + (double)ErgRow["Delta"];
					ResRow["Gamma"]		= (double)ResRow["Gamma"] + (double)ErgRow["Gamma"];
					// Set inside the leg loop, so with no legs the summed row is still added but
					// its Title stays empty.
					ResRow["Title"]		= "Payoff";

					this._Ergebnis.Rows.Add(ErgRow);
				}
				// Added after its leg rows, so each spot's rows stay together with the total last.
				this._Ergebnis.Rows.Add(ResRow);
			}
		}

		/// <summary>
		/// Berechnet den Wert der Dichte Z an der Stelle Mu und Sigma
		/// </summary>
		private double Normalverteilung(double Z, double Mu, double Sigma)
		{
			// Normal density: 1/(Sigma·√(2·π)) · e^(−(Z−Mu)²/(2·Sigma²)).
			return ( 1 / (Sigma * Math.Sqrt( 2 * Math.PI)) ) * Math.Exp(-1 * ((Z-Mu)*(Z-Mu)) / (2 * Sigma*Sigma));
		}

		/// <summary>
		/// Example: Z = 1, Mu = 0.1 and Sigma = 0.2 give ln Z = 0 and a normal density of
		/// 1/(0.2·√(2π))·e^(−0.01/0.08) ≈ 1.995·0.8825 ≈ 1.76, which is then divided by Z = 1.
		/// </summary>
		private double LogNormalverteilung(double Z, double Mu, double Sigma)
		{
			// The normal density of ln Z times 1/Z. Z = 0 gives a density of 0 and a negative Z
			// yields NaN.
			double Formula = this.Normalverteilung(Math.Log(Z), Mu, Sigma);
			return Z > 0 ? Formula / Z : Formula;
		}

		/// <summary>
		/// Erstellt den Titel des Instruments
		/// </summary>
		public string Title
		{
			// Joins the leg titles in table order with single spaces; an empty structure gives an
			// empty string.
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(5000);
				

				foreach(DataRow Row in this._Struktur.Rows)
				{
					sb.Append(Row["Title"] + " ");
				}
				return sb.ToString().Trim();
			}
		}

		/// <summary>
		/// Zero and positive numbers get an explicit "+", while negatives keep the "-" from
		/// ToString: 3 gives "+3", 0 gives "+0" and −2 gives "-2".
		/// </summary>
		private string FormatPlus_Minus(int Zahl)
		{
			if (Zahl >= 0)
				return "+" + Zahl.ToString();
			else
				return Zahl.ToString();
		}

		/// <summary>
		/// Clears first, then sets spot 18, return 10% and volatility 20%. The range, rate,
		/// maturity and dividend keep their current values.
		/// </summary>
		public void SetStandard()
		{
			this.Clear();
			this.SpotPrice = 18;

			this.Rendite = 0.1;
			this.Risiko = 0.2;

			this._CurrentUnderlying = Underlying.Aktie;

			if (this._Language == "de")
				this._NameUnderlying = "XY Aktie";
			else
				this._NameUnderlying = "XY share";
		}

		/// <summary>
		/// Negates every leg's Stückzahl and swaps the sign characters in its Title. Result titles
		/// need no change, because Calculate derives long or short from the quantity.
		/// </summary>
		public void StrukturInvertieren()
		{
			foreach (DataRow Row in this._Struktur.Rows)
			{
				// The branch is chosen from the quantity before it is negated below.
				if ((int)Row["Stückzahl"] >= 0)
					Row["Title"] = Row["Title"].ToString().Replace("+", "-");
				else
					Row["Title"] = Row["Title"].ToString().Replace("-", "+");

				Row["Stückzahl"] = -(int)Row["Stückzahl"];
			}
		}


		/// <summary>
		/// Gets the current data for display under chart
		/// </summary>
		public string DatenUnderlying
		{
			// Reads the fields at call time, whether or not Calculate has run. Rate, return and
			// volatility are multiplied by 100, so 0.05 shows as "5%".
			get
			{
				string TypUnderlying;


				if (this._Language == "de")
				{
					switch(this._CurrentUnderlying)
					{
						case Underlying.Aktie:
							TypUnderlying = " (Aktie)";
							break;
						case Underlying.Aktienindex:
							TypUnderlying = " (Aktienindex)";
							break;
						default:
							TypUnderlying = " (Aktie)";
							break;
					}

					// Convert.ToString uses the current culture, so fractional values show with
					// that culture's decimal separator.
					return "Basiswert " + this._NameUnderlying + TypUnderlying + ", Restlaufzeit " + this._Perioden.ToString() + " Jahr(e), risikoloser Zins " +
						System.Convert.ToString(this._RisikoloserZins * 100) + "%, Rendite " + System.Convert.ToString(this._Normvert[0] * 100) +
						"%, Volatilität " + System.Convert.ToString(this._Normvert[1] * 100) + "%";
				}
				else
				{
					switch (this._CurrentUnderlying)
					{
						case Underlying.Aktie:
							TypUnderlying = " (share)";
							break;
						case Underlying.Aktienindex:
							TypUnderlying = " (share index)";
							break;
						default:
							TypUnderlying = " (share)";
							break;
					}

					return "Underlying: " + this._NameUnderlying + TypUnderlying + ", Maturity " + this._Perioden.ToString() + " year(s), riskfree interest rate " +
						System.Convert.ToString(this._RisikoloserZins * 100) + "%, return " + System.Convert.ToString(this._Normvert[0] * 100) +
						"%, volatility " + System.Convert.ToString(this._Normvert[1] * 100) + "%";
				}
			}
		}

		/// <summary>
		/// Fills DataPointText from the summed row whose spot lies in (Kurs − 0.1, Kurs]. If
		/// Calculate hasn't run or no spot falls in that window, the value markers stay in the
		/// text.
		/// </summary>
		public string GetDataPoint(double Kurs)
		{
			// The 0.1 window equals the default step, so usually one spot falls in it: Kurs 18
			// matches spots above 17.9 up to 18.
			double KursMit = Kurs - 0.1;
			string S = this.DataPointText;

			// DataTable.Select expressions need a dot as decimal separator, so a comma produced by
			// a German culture is rewritten before the filter is built.
			DataRow[] RowsWithProfits = this._Ergebnis.Select("ID=0 AND Kurs>"+ 
				KursMit.ToString().Replace(",", ".") + " AND Kurs<=" + 
				Kurs.ToString().Replace(",", "."));

			DataRow Row;
			// After the first matching row replaces the markers they are gone, so if several rows
			// match, only the first row's values show.
			for (int i=0; i<RowsWithProfits.Length; i++)
			{
				Row = RowsWithProfits[i];
				// Pay-off and price are rounded to 2 decimals, Delta and Gamma to 5.
				S = S.Replace("??Payoff??", Math.Round((double)Row["Pay-off"],2).ToString()).
					Replace("??Price??", Math.Round((double)Row["Price"],2).ToString()).
					Replace("??Delta??", Math.Round((double)Row["Delta"],5).ToString()).
					Replace("??Gamma??", Math.Round((double)Row["Gamma"],5).ToString());
			}

			// ??Kurs?? gets the requested value rather than the matched row's spot, and it is
			// replaced even when no row matched.
			return S.Replace("??Kurs??", Kurs.ToString());
		}
	}
}
