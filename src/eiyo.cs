/*
 * Holds a name with its unit, compares objects by both, and converts them to and from a short
 * string whose first char is the delimiter.
 */
using System;

namespace JalreZa
{
	public class eiyo
	{
		string p_name;
		const int NAME = 0;
		public string name
		{
			get
			{ return p_name; }
			set
			{ p_name = value; }
		}
		string p_tani;
		const int TANI = 1;
		public string tani
		{
			get
			{ return p_tani; }
			set
			{ p_tani = value; }
		}
		/// <summary>
		/// Equal only for the same runtime type with ordinal-equal name and tani.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			eiyo other = (eiyo)obj;
			if (string.Equals(name, other.name) && string.Equals(tani, other.tani))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Built only from name and tani, the fields Equals compares, so equal objects hash alike
		/// as long as strTOhash512 gives the same output for the same input.
		/// </summary>
		public override int GetHashCode()
		{
			string guid = GENERIC.STRING.strTOhash512(name + tani);
			return (name + guid + tani).GetHashCode();
		}




		const int COUNT = 2;		//この数はいじるな

		/// <summary>
		/// With name エネルギー and tani kcal, as set by tobe_energy, this gives エネルギー(kcal).
		/// </summary>
		public string nametani
		{
			get
			{ return name + "(" + tani + ")"; }
		}

		public void tobe_energy()
		{
			name = "エネルギー";
			tani = "kcal";
		}


		public string TextConvert_totext()
		{
			string[] tmp = new string[COUNT];
			tmp[NAME] = p_name;
			tmp[TANI] = p_tani;

			char delimiter = GENERIC.STRING.notHASstring(string.Join("", tmp));
			// Unlike the purchase format, the delimiter leads the text: delimiter, name,
			// delimiter, tani.
			return delimiter + string.Join( delimiter.ToString(), tmp);
		}
		public void TextConvert_fromtext(string HStext)
		{
			string delimiter = HStext.Substring(0, 1);
			string[] tmp = HStext.Substring(1).Split(delimiter.ToCharArray());
			// Pads to COUNT slots, so text with no unit leaves p_tani null; extra parts are
			// ignored.
			System.Array.Resize(ref tmp, System.Math.Max(tmp.Length, COUNT));

			p_name = tmp[NAME];
			p_tani = tmp[TANI];
		}
	}
}
