/*
 * A plain data holder whose five read-write properties each store and return their own private
 * field unchanged, with no validation.
 */
namespace JalreZa
{
	public class food
	{

		/// <summary>
		/// String fields stay null until their setters run.
		/// </summary>
		string p_name;
		public string name
		{
			get
			{ return p_name; }
			set
			{ p_name = value; }
		}
		int p_foodgroup;
		public int foodgroup
		{
			get
			{ return p_foodgroup; }
			set
			{ p_foodgroup = value; }
		}

		string p_bikou;
		public string bikou
		{
			get
			{ return p_bikou; }
			set
			{ p_bikou = value; }
		}


		/// <summary>
		/// Any double is kept as given, including zero, negative values or NaN.
		/// </summary>
		double p_grammeatari;
		public double grammeatari
		{
			get
			{ return p_grammeatari; }
			set
			{ p_grammeatari = value; }
		}


		string p_minmaxkugiri;
		public string minmaxkugiri
		{
			get
			{ return p_minmaxkugiri; }
			set
			{ p_minmaxkugiri = value; }
		}

	}
}
