/*
 * Holds a nutrient as a name and a unit, compares and hashes on both, and turns itself to and from
 * one line of text. TextConvert_totext writes the separator character first, then the two parts
 * divided by it, and TextConvert_fromtext reads the separator back from that first character.
 */
using System;
using static JalreZa.GENERIC;
namespace JalreZa
{
	public class eiyo
	{
        #region const
        /// <summary>
        /// Positions of name and unit in the split text; COUNT is the minimum array length
        /// TextConvert_fromtext pads to.
        /// </summary>
        const int NAME = 0;
        const int TANI = 1;
        const int COUNT = 2;
        #endregion const

        #region properties

        private string p_name;
		private string p_tani;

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
		public string tani
		{
			get
			{
				return this.p_tani;
			}
			set
			{
				this.p_tani = value;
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
			eiyo t = (eiyo)obj;
			if (this.name.Equals(t.name) && this.tani.Equals(t.tani))
			{
				return true;
			}
			return false;
		}
		public override int GetHashCode()
		{
			// The hash text is name, a STRING.strTOhash512 digest of name plus unit, then unit, so
			// objects that are Equal always give the same code.
			string keta = STRING.strTOhash512(this.name + this.tani);
			return (this.name + keta + this.tani).GetHashCode();
		}
		#endregion methods

		public string nametani
		{
			get
			{
				// Example: name エネルギー and unit kcal give エネルギー(kcal).
				return this.p_name + "(" + this.p_tani + ")";
			}
		}
		public void tobe_energy()
		{
			this.name = ("エネルギー");
			this.tani = ("kcal");
		}
        public string TextConvert_totext()
        {
            // The separator comes from STRING.notHASstring over both parts joined, and it is also
            // written in front so TextConvert_fromtext can recover it.
            string HSkugirimoji = STRING.notHASstring(String.Join("",new string[]{this.p_name, this.p_tani})).ToString();
            return HSkugirimoji + String.Join(HSkugirimoji, 
                new string[]{this.p_name, this.p_tani}
                );

        }// TextConvert_totext

        public void TextConvert_fromtext(string HStext)
        {
            // Needs at least one character. Example: #エネルギー#kcal takes # as separator and gives
            // エネルギー and kcal.
            string[] HSarrytext = HStext.Substring(1).Split(HStext.Substring(0,1).ToCharArray());

            // Padding to two entries means a text with no unit part, such as #x, leaves tani null;
            // parts past the second are ignored.
            Array.Resize(ref HSarrytext, Math.Max(HSarrytext.Length,COUNT));

            string HSname = HSarrytext[NAME];
            string HStani = HSarrytext[TANI];

            this.p_name = HSname;
            this.p_tani = HStani;
        }// TextConvert_fromtext
	}//end_eiyo_
}
