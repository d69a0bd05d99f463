/*
 * Holds one examination record as key-value entries, using the indexer inherited from
 * MainDataModule. Initialize seeds every key with a default. GetDataMap binds keys to fields on
 * Page2 or Page3, and GetData and SetData run the base step before applying that map. FillRender
 * appends the report text section by section in a fixed order, reading the same keys.
 */
using System.Windows.Forms;
using Lormebex.Printing;
using Lormebex.Common;

namespace Lormebex.KrokOdbyt
{
	public class KrokOdbytDataModule : MainDataModule
	{
		/// <summary>
		/// Each constant is the indexer key shared by Initialize, GetDataMap and FillRender, so all
		/// three stay in step only while they reference these constants rather than literals.
		/// </summary>
		public static readonly string SZER_KEY = "szer";
		public static readonly string GRUB_KEY = "grub";
		public static readonly string DLUG_KEY = "dlug";
		public static readonly string OBJETOSC_KEY = "objetosc";
		public static readonly string BUDOWA_KEY = "bud";
		public static readonly string BUDOWA_N_KEY = "bud_n";
		public static readonly string JEDNORODNA_KEY = "jednorod";
		public static readonly string ECHO_KEY = "echo";
		public static readonly string PODATNOSC_KEY = "podat";
		public static readonly string PODATNOSC_N_KEY = "podat_n";

		public static readonly string ZMIANY_OB_KEY = "zmiany_ob";
		/// <summary>
		/// This entry holds a DataList of ZmianaKrokDataModule items rather than a scalar, and
		/// KrokOdbytControl.ConnectData casts it back to DataList.
		/// </summary>
		public static readonly string ZMIANY_KEY = "ZmianaKrok:zmiana";

		public static readonly string OBSZAR_OB_KEY = "obszar_ob";
		public static readonly string OBSZAR_LOK_KEY = "obszar_lok";
		public static readonly string OBSZARX_KEY = "obszarx";
		public static readonly string OBSZARY_KEY = "obszary";
		public static readonly string OBSZARZ_KEY = "obszarz";
		public static readonly string OBSZAR_KOMENT_KEY = "obszar_kom";

		public static readonly string LEWY_WID_KEY = "l_wid";
		public static readonly string LEWY_SRED_KEY = "l_sred";

		public static readonly string PRAWY_WID_KEY = "p_wid";
		public static readonly string PRAWY_SRED_KEY = "p_sred";

		public static readonly string LEWY_DLUG_KEY = "lewy_dl";
		public static readonly string LEWY_SZER_KEY = "lewy_szer";
		public static readonly string LEWY_STRUKT_KEY = "lewy_strukt";

		public static readonly string PRAWY_DLUG_KEY = "prawy_dl";
		public static readonly string PRAWY_SZER_KEY = "prawy_szer";
		public static readonly string PRAWY_STRUKT_KEY ="prawy_strukt";

		public static readonly string PRZEWOD_KEY = "przewod";

		public static readonly string KOMENT_KEY = "koment";

		public static readonly string BADANIE_KEY = "badanie";

		#region Initialize and Data

		public KrokOdbytDataModule()
		{
			name = "KrokOdbyt";
		}

		public override string NazwaBadania()
		{
			return "Gruczoł krokowy - badanie przezodbytnicze";
		}

		/// <summary>
		/// The base step runs first, then the defaults. Numeric fields start at 0.0. OBJETOSC_KEY
		/// starts as a string, matching its string registration and its GetString read. Radio-group
		/// keys start at 1, which FillRender prints as the first option, e.g. BUDOWA_KEY 1 gives
		/// "symetryczna".
		/// </summary>
		public override void Initialize()
		{
			base.Initialize ();

			this[SZER_KEY] = 0.0;
			this[GRUB_KEY] = 0.0;
			this[DLUG_KEY] = 0.0;
			this[OBJETOSC_KEY] = "";
			this[BUDOWA_KEY] = 1;
			this[BUDOWA_N_KEY] = "";
			this[JEDNORODNA_KEY] = 1;
			this[ECHO_KEY] = 1;
			this[PODATNOSC_KEY] = 1;
			this[PODATNOSC_N_KEY] = "";

			this[ZMIANY_OB_KEY] = false;
			// A new list is created on each call, so a re-initialized record starts with no items.
			this[ZMIANY_KEY] = new DataList(typeof(ZmianaKrokDataModule));

			this[OBSZAR_OB_KEY] = false;
			this[OBSZAR_LOK_KEY] = "";
			this[OBSZARX_KEY] = 0.0;
			this[OBSZARY_KEY] = 0.0;
			this[OBSZARZ_KEY] = 0.0;
			this[OBSZAR_KOMENT_KEY] = "";

			// Both flags start true, so their lines appear in the report unless the user clears
			// them.
			this[LEWY_WID_KEY] = true;
			this[LEWY_SRED_KEY] = 0.0;

			this[PRAWY_WID_KEY] = true;
			this[PRAWY_SRED_KEY] = 0.0;
	
			this[LEWY_DLUG_KEY] = 0.0;
			this[LEWY_SZER_KEY] = 0.0;
			this[LEWY_STRUKT_KEY] = "";

			this[PRAWY_DLUG_KEY] = 0.0;
			this[PRAWY_SZER_KEY] = 0.0;
			this[PRAWY_STRUKT_KEY] = "";

			this[PRZEWOD_KEY] = 1;

			this[KOMENT_KEY] = "";

			// The signature is captured when Initialize runs and later changes to the current user
			// do not affect it.
			this[BADANIE_KEY] = User.Current.Podpis;
		
		}
		#endregion
		#region DataMapping

		/// <summary>
		/// A new map is built on each call. The two type checks are independent, and any control
		/// that is neither Page2 nor Page3, such as Page1, gets a map with nothing registered.
		/// </summary>
		public override DataMap GetDataMap(Control control)
		{
			DataMap d = new DataMap(this);

			if (control is Page2)
			{
				Page2 c = control as Page2;
				d.Register(SZER_KEY, c.Szer, typeof(double));
				d.Register(GRUB_KEY, c.Grub, typeof(double)); 
				d.Register(DLUG_KEY, c.Dlug, typeof(double));
				d.Register(OBJETOSC_KEY, c.Objetosc, typeof(string));
				// Radio groups are registered with the RadioButton type, and their stored values
				// are the integers FillRender compares against 1, 2 or 3.
				d.Register(BUDOWA_KEY, c.BudowaGroup, typeof(RadioButton));
				d.Register(BUDOWA_N_KEY, c.Budowa, typeof(string));
				d.Register(JEDNORODNA_KEY, c.JednorodnaGroup, typeof(RadioButton));
				d.Register(ECHO_KEY, c.EchoGroup, typeof(RadioButton));
				d.Register(PODATNOSC_KEY, c.PodatnoscGroup, typeof(RadioButton));
				d.Register(PODATNOSC_N_KEY, c.Podatnosc, typeof(string));
				d.Register(ZMIANY_OB_KEY, c.ZmianaCheck, typeof(bool));
				// The list key takes the item type and the Zmiana control as extra arguments,
				// which is the same pairing ConnectData uses.
				d.Register(ZMIANY_KEY, c.ZmianaSelector, typeof(ZmianaKrokDataModule), c.Zmiana);
				
			}

			if (control is Page3)
			{
				Page3 c = control as Page3;
				d.Register(OBSZAR_OB_KEY, c.ObszarCheck, typeof(bool));
				d.Register(OBSZAR_LOK_KEY, c.ObszarLok, typeof(string));
				d.Register(OBSZARX_KEY, c.ObszarX, typeof(double));
				d.Register(OBSZARY_KEY, c.ObszarY, typeof(double));
				d.Register(OBSZARZ_KEY, c.ObszarZ, typeof(double));
				d.Register(OBSZAR_KOMENT_KEY, c.ObszarKoment, typeof(string));
				d.Register(LEWY_WID_KEY, c.LewyWidoczny, typeof(bool));
				d.Register(LEWY_SRED_KEY, c.LewySrednica, typeof(double));
				d.Register(PRAWY_WID_KEY, c.PrawyWidoczny, typeof(bool));
				d.Register(PRAWY_SRED_KEY, c.PrawySrednica, typeof(double));
				d.Register(LEWY_DLUG_KEY, c.LewyDlugosc, typeof(double));
				d.Register(LEWY_SZER_KEY, c.LewySzerokosc, typeof(double));
				d.Register(LEWY_STRUKT_KEY, c.LewyStruktura, typeof(string));
				d.Register(PRAWY_DLUG_KEY, c.PrawyDlugosc, typeof(double));
				d.Register(PRAWY_SZER_KEY, c.PrawySzerokosc, typeof(double));
				d.Register(PRAWY_STRUKT_KEY, c.PrawyStruktura, typeof(string));
				d.Register(PRZEWOD_KEY, c.PrzewodGroup, typeof(RadioButton));
				d.Register(KOMENT_KEY, c.Koment, typeof(string));
				d.Register(BADANIE_KEY, c.BadanieWykonalCombo, typeof(string));

				
			}
			return d;
		}

		/// <summary>
		/// Both directions call the base method first and only then build and apply a fresh map for
		/// the same control.
		/// </summary>
		public override void GetData(Control control)
		{
			base.GetData (control);
			GetDataMap(control).Get();
		}

		public override void SetData(Control control)
		{
			base.SetData (control);
			GetDataMap(control).Set();

		}

		#endregion
		#region Renders
		public override Render FillRender(Render render)
		{
			render = base.FillRender (render);

			render.Font(Render.DefaultBoldFont);
			render.Write("Wymiary: ");
			render.Font(Render.DefaultFont);
			render.Write("szerokość: " + GetDouble(SZER_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", grubość: " + GetDouble(GRUB_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", długość (wymiar szczyt-podstawa): " + GetDouble(DLUG_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", objętość: " + GetString(OBJETOSC_KEY) + "\u00A0mm³");
			render.NewLine();

			render.Font(Render.DefaultBoldFont);
			render.Write("Budowa: ");
			render.Font(Render.DefaultFont);
			// A value outside 1 to 3 writes nothing after the label, and only the line break
			// follows. The same holds for the other radio fields below.
			int budowa = GetInt(BUDOWA_KEY);
			if (budowa == 1)
				render.Write("symetryczna");
			if (budowa == 2)
				render.Write("niesymetryczna");
			if (budowa == 3)
				render.Write(GetString(BUDOWA_N_KEY));
			render.NewLine();

			render.Font(Render.DefaultBoldFont);
			render.Write("Echostruktura strefy obwodowej: ");
			render.Font(Render.DefaultFont);
			int jednorodna = GetInt(JEDNORODNA_KEY);
			if (jednorodna == 1)
				render.Write("jednorodna");
			if (jednorodna == 2)
				render.Write("niejednorodna");
			render.NewLine();

			render.Font(Render.DefaultBoldFont);
			render.Write("Echostruktura strefy centralnej i przejściowej: ");
			render.Font(Render.DefaultFont);
			int echo = GetInt(ECHO_KEY);
			if (echo == 1)
				render.Write("normoechogeniczna");
			if (echo == 2)
				render.Write("hiperechogeniczna");
			if (echo == 3)
				render.Write("hipoechogeniczna");
			render.NewLine();

			render.Font(Render.DefaultBoldFont);
			render.Write("Podatność na ucisk strefy obwodowej: ");
			render.Font(Render.DefaultFont);
			int podatnosc = GetInt(PODATNOSC_KEY);
			if (podatnosc == 1)
				render.Write("obecna");
			// Only option 2 uses PODATNOSC_N_KEY, appending its text after "nieobecna ".
			if (podatnosc == 2)
				render.Write("nieobecna " + GetString(PODATNOSC_N_KEY));
			render.NewLine();

			// The list is printed only when the checkbox flag is true, and items in the list are
			// skipped otherwise.
			if (GetBool(ZMIANY_OB_KEY))
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("Zmiany_ogniskowe: ");
				render.Font(Render.DefaultFont);
				render.NewLine();
				DataList zmiany = GetDataList(ZMIANY_KEY);
				// The loop passes indices 1 through Count to the DataList indexer and prints the
				// same number as the label. For example, two items print "1. " and "2. ".
				for (int i=1; i<=zmiany.Count; i++)
				{
					render.Write(i.ToString() + ". "); 
					render.SetMargin();
					// Each item writes into the same render between SetMargin and ResetMargin, and
					// the render it returns replaces the local reference.
					render = zmiany[i].FillRender(render);
					render.ResetMargin();
				}
			}

			if(GetBool(OBSZAR_OB_KEY))
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Obszar zaburzeń unaczynienia: ");
				render.Font(Render.DefaultFont);
				render.Write("lokalizacja: " + GetString(OBSZAR_LOK_KEY));
				render.Write(", wielkość: " + GetDouble(OBSZARX_KEY).ToString(INV) + "\u00A0mm\u00A0x\u00A0");
				render.Write(GetDouble(OBSZARY_KEY).ToString(INV) + "\u00A0mm\u00A0x\u00A0");
				render.Write(GetDouble(OBSZARZ_KEY).ToString(INV) + "\u00A0mm");
				// The comment and its leading comma are added only when the field is not empty.
				if (!EmptyVal(OBSZAR_KOMENT_KEY))
					render.Write(", " + GetString(OBSZAR_KOMENT_KEY));
				render.NewLine();
			}

			if (GetBool(LEWY_WID_KEY))
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Nasieniowód lewy: ");
				render.Font(Render.DefaultFont);
				render.Write("widoczny - średnica: " + GetDouble(LEWY_SRED_KEY).ToString(INV) + "\u00A0mm");
				render.NewLine();
			}
			if (GetBool(PRAWY_WID_KEY))
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Nasieniowód prawy: ");
				render.Font(Render.DefaultFont);
				render.Write("widoczny - średnica: " + GetDouble(PRAWY_SRED_KEY).ToString(INV) + "\u00A0mm");
				render.NewLine();
			}
			// Both vesicle lines print unconditionally, so zero sizes and empty descriptions
			// appear as they are.
			render.Font(Render.DefaultBoldFont);
			render.Write("Pęcherzyk nasienny lewy: ");
			render.Font(Render.DefaultFont);
			render.Write("wymiar: długość: " + GetDouble(LEWY_DLUG_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", szerokość: " + GetDouble(LEWY_SZER_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", opis struktury: " + GetString(LEWY_STRUKT_KEY));
			render.NewLine();

			render.Font(Render.DefaultBoldFont);
			render.Write("Pęcherzyk nasienny prawy: ");
			render.Font(Render.DefaultFont);
			render.Write("wymiar: długość: " + GetDouble(PRAWY_DLUG_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", szerokość: " + GetDouble(PRAWY_SZER_KEY).ToString(INV) + "\u00A0mm");
			render.Write(", opis struktury: " + GetString(PRAWY_STRUKT_KEY));
			render.NewLine();

			render.Font(Render.DefaultBoldFont);
			render.Write("Przewód wytryskowy: ");
			render.Font(Render.DefaultFont);
			int przewod = GetInt(PRZEWOD_KEY);
			if (przewod == 1)
				render.Write("widoczny");
			if (przewod == 2)
				render.Write("niewidoczny");
			render.NewLine();

			if (!EmptyVal(KOMENT_KEY))
			{
				render.Write(GetString(KOMENT_KEY));
				render.NewLine();
			}

			// A blank line and a line holding a single space separate the findings from the
			// signature, which is written between SetMargin and ResetMargin.
			render.NewLine();
			render.Write(" ");
			render.NewLine();
			render.Write("Badanie wykonał ");
			render.SetMargin();
			render.Write(GetString(BADANIE_KEY));
			render.ResetMargin();

            return render;
        }

		#endregion
	}
}
