/*
 * Pairs an eiyo with a string, treating two pairs as equal when the eiyo matches by name and unit
 * and the strings are equal.
 */
using static JalreZa.GENERIC;
namespace JalreZa
{
	public class eiyoANDstring
	{
		#region properties

		private eiyo p_eiyo;
		private string p_string;

		public eiyo eiyo
		{
			get
			{
				return this.p_eiyo;
			}
			set
			{
				this.p_eiyo = value;
			}
		}
		public string sstring
		{
			get
			{
				return this.p_string;
			}
			set
			{
				this.p_string = value;
			}
		}
		#endregion properties

		#region methods
		public override bool Equals(object obj)
		{
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}
			// フィールドの値が等しいかどうかを比較する
			eiyoANDstring t = (eiyoANDstring)obj;
			if (this.eiyo.Equals(t.eiyo) && this.sstring.Equals(t.sstring))
			{
				return true;
			}
			return false;
		}
		public override int GetHashCode()
		{
			// Hashes the eiyo's name(unit) text, its STRING.strTOhash512 digest and the string
			// together, so equal pairs give equal codes.
			string keta = STRING.strTOhash512(this.eiyo.nametani);
			return (this.eiyo.nametani + keta + this.sstring).GetHashCode();
		}
		#endregion methods
	}//end_eiyo_
}
