using System;

namespace MergeExcelData
{
	/// <summary>
	/// Klasa opisująca adres komórki w Excelu
	/// </summary>
	class ExcelArith
	{
		// kolumna komórki
		public string col;

		// wiersz komórki
		public int row;

		/// <summary>
		/// Opis komóki w arkuszu np. (A, 12)
		/// </summary>
		public String Address
		{
			get
			{
				// col is trimmed here but not when it is parsed, so a column set through the
				// constructor with spaces still prints without them.
				return col.Trim() + row.ToString();
			}
			set
			{
				// The parse is lenient. Leading letters become the column and the digits after
				// them become the row. Anything after those digits is ignored, so "AB12X" gives
				// col "AB" and row 12.
				int i = 0;
				col = "";
				// Starting at "0" keeps Int32.Parse from failing when there are no digits; "B"
				// gives row 0. A run of too many digits still overflows and throws.
				String rowt = "0";

				row = 0;
				while (i < value.Length && System.Char.IsLetter(value,i))
				{
					col = col + value[i];
					i++;
				}
				while (i < value.Length && System.Char.IsDigit(value, i))
				{
					rowt = rowt + value[i];
					i++;
				}
				row = Int32.Parse(rowt);
			}
		}

		/// <summary>
		/// Ustawia wskaznik na następny wiersz. Kolumna pozostaje bez zmian
		/// </summary>
		public void SetNextPosition()
		{
			// Only the row moves; the column stays, so values fill down one column.
			row++;
		}

		/// <summary>
		/// Domyślny kontruktor
		/// </summary>
		/// <param name="row">numer wiersza</param>
		/// <param name="col">oznaczenie kolumny</param>
		public ExcelArith(int row, string col)
		{
			this.row = row;
			this.col = col;
		}

		/// <summary>
		/// Kontruktor
		/// </summary>
		/// <param name="address">opis komórki np. (A,12)</param>
		public ExcelArith(String address)
		{
			this.Address = address;
		}

		/// <summary>
		/// Sprawdza, czy komóka zadeskrybowana w ciągu znaków jest poprawna
		/// </summary>
		/// <param name="a">Opis komórki</param>
		/// <returns>true - jeżeli opis komórki jest poprawny</returns>
		public static Boolean IsOK(String a)
		{
			int i = 0;
			String rowt = "";
			String coll = "";

			while (i < a.Length && System.Char.IsLetter(a, i))
			{
				coll = coll + a[i];
				i++;
			}
			while (i < a.Length && System.Char.IsDigit(a, i))
			{
				rowt = rowt + a[i];
				i++;
			}

			// Rejects any text left over after the letters and digits, such as "A1B" or " A1".
			// Letters after digits fail here.
			if ((coll + rowt) != a)
			{
				return false;
			}
			
			int rowtn = 0;
			// An overflowing or empty row leaves rowtn at 0, so cond1 rejects it.
			Int32.TryParse(rowt, out rowtn);
			
			Boolean cond1 = (rowtn > 0);
			// Allows only one or two column letters, e.g. "AB12" passes and "ABC1" fails. Case is
			// not checked.
			Boolean cond2 = (coll.Length > 0 && coll.Length <= 2);

			if (cond1 && cond2)
			{
				return true;
			}

			return false;
		}

	}
}
