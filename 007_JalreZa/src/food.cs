/*
 * Holds one food record as five settable fields with no checks or logic: a name, an integer group,
 * a bikou string, a double grammeatari and a minmaxkugiri string, each stored exactly as given.
 */
namespace JalreZa
{
	public class food
	{
		#region properties

		private string p_name;
		private int p_foodgroup;
		private string p_bikou;

		private string p_minmaxkugiri;
		private double p_grammeatari;

		public string name
		{
			get
			{
				return this.p_name;
			}
			set
			{
				this.p_name = value;
			}
		}
		public int foodgroup
		{
			get
			{
				return this.p_foodgroup;
			}
			set
			{
				this.p_foodgroup = value;
			}
		}
		public string bikou
		{
			get
			{
				return this.p_bikou;
			}
			set
			{
				this.p_bikou = value;
			}
		}
		public double grammeatari
		{
			get
			{
				return this.p_grammeatari;
			}
			set
			{
				this.p_grammeatari = value;
			}
		}
		public string minmaxkugiri
		{
			get
			{
				return this.p_minmaxkugiri;
			}
			set
			{
				this.p_minmaxkugiri = value;
			}
		}
		#endregion properties
	}//end_food_
}
