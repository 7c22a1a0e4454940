/*
 * Holds one purchase record (company, shop, day, person, amount, tax rate and whether the amount
 * includes tax) and turns arrays of records to and from one delimited string. Each record is
 * encoded by textANDobj, which wraps the version-A body from textANDobj_A with a version tag, and
 * arrays join those record strings with a further delimiter. Every level ends its text with its
 * delimiter char, and decoding reads that last char back to split. Company, shop and person names
 * pass through GENERIC.STRING.EncryptString with a short key cut from a hash, and the key's length
 * also carries intax. Failures come back as the caller's err value rather than as exceptions, and
 * arrTO_companyTOshop groups shop names by company.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
	//------------------------------------------------------------------------------
	//消費履歴クラス
	public class shopping_history
	{
		public string companyname;//会社名
		public string shopname;    //店名
		public System.DateTime buyday;//買い物の日にち
		public string name;//名前
		/// <summary>
		/// Amount as written; whether it already includes tax is given by intax.
		/// </summary>
		public decimal pay;//支払額

		/// <summary>
		/// Returns pay with tax (isintax true) or without it, converting only when intax differs
		/// from what is asked. With pay 110, tax_percent 10 and intax true, GetPay(false) gives 110
		/// / 1.1 = 100, while GetPay(true) returns 110 unchanged.
		/// </summary>
		public decimal GetPay(bool isintax)
		{

			if (isintax)
			{
				if (intax) { return pay; }
				else { return pay * (1 + tax_percent / 100); }
			}
			else
			{

				if (intax) { return pay / (1 + tax_percent / 100); }
				else { return pay; }

			}
		}
		public bool intax;//消費税込みの表記か[ true : 込み ][false   : 記載されてない]
		/// <summary>
		/// Percent figure, so 10 means 10% and the factor used in GetPay is 1 + 10/100 = 1.1.
		/// </summary>
		public decimal tax_percent;//%の数字だけ値が入る

	}



	public static class SHOPPING_HISTORY
	{
		//フォルダ定数
		public const string FOLDER = "SHOPPING_HISTORY";




		//--------------------------------------
		//配列     ←→         文字列 
		public static string arrTOtext(shopping_history[] HSarr, string err)
		{

			try
			{
				string[] arr_txt = new string[HSarr.Length];
				for (int i = 0; i <= arr_txt.Length - 1; i++)
				{

					// Each record is encoded on its own; a single null (failed) record makes the
					// whole result err.
					arr_txt[i] = objTOtext(HSarr[i], null);
					if (arr_txt[i] == null) { return err; }

				}
				// Records are joined with a delimiter char picked from their combined text, and
				// one more copy is appended so textTOarr can read the delimiter from the last
				// char.
				char delimiter = GENERIC.STRING.notHASstring(string.Join("", arr_txt));
				string text = string.Join(delimiter.ToString(), arr_txt) + delimiter.ToString();
				return text;
			}
			catch
			{ return err; }

		}

		public static shopping_history[] textTOarr(string HStext, shopping_history[] err)
		{
			try
			{
				// The last char is the delimiter; empty input makes Substring throw and the catch
				// returns err. Text from an empty array is a lone delimiter, which splits into one
				// empty part that textTOobj rejects, so that also yields err.
				string delimiterstr = HStext.Substring(HStext.Length - 1);
				string[] texts = HStext.Substring(0, HStext.Length - 1).Split(delimiterstr.ToCharArray());

				shopping_history[] arr = new shopping_history[texts.Length];
				for (int i = 0; i <= texts.Length - 1; i++)
				{
					arr[i] = new shopping_history();
					arr[i] = textTOobj(texts[i], null);
					if (arr[i] == null) { return err; }
				}
				return arr;
			}
			catch { return err; }
		}

		//--------------------------------------
		//オブジェクト     ←→         文字列 
		public static string objTOtext(shopping_history HSobj, string err)
		{
			string HStext = "";
			// textANDobj fills HStext by ref; false means encoding failed and err is returned.
			if (!textANDobj(true, ref HStext, ref HSobj))
			{ return err; }

			return HStext;
		}

		public static shopping_history textTOobj(string HStext, shopping_history err)
		{
			// A fresh object is passed by ref; on decode it is replaced by the one textANDobj_A
			// builds.
			shopping_history HSobj = new shopping_history();
			if (!textANDobj(false, ref HStext, ref HSobj))
			{ return err; }

			return HSobj;
		}



		//--------------------------------------
		private static bool textANDobj(bool totext, ref string HStext, ref shopping_history HSobj)
		{

			if (totext)
			{
                //オブジェクトが変わったらversionも変えること
                //Version文字列は・固定     　に書く
                const string VERSION = "A";

                //文字列化する処理・固定         に書く
                string verTXT = "";
				// VERSION is fixed to A, so encoding always goes through textANDobj_A; the default
				// branch only matters if the constant changes.
				switch (VERSION)
				{

					case "A":
						if (!textANDobj_A(totext, ref verTXT, ref HSobj)) { return false; }
						break;

					default:
						return false;
				}
                // The outer text is body, delimiter, version tag, delimiter; the decoder reads the
                // tag from texts[1].
                string[] tmp_text = { verTXT, VERSION };
                char delimiter = GENERIC.STRING.notHASstring(string.Join("", tmp_text));
                string text = string.Join(delimiter.ToString(), tmp_text) + delimiter.ToString();
                HStext = text;

				return true;
			}
			else
			{
				//文字列
				//処理の方法 分岐

				//--DELIMITER + Version			は     	共通処理によって取り出したとする

				//文字列をDELIMITER で分割
				if (HStext.Length == 0) { return false; }
				string delimiterstr = HStext.Substring(HStext.Length - 1);
				// Split on the last char; padding to two parts (with nulls) lets texts[1] be read
				// even when only one part exists, and a null or unknown tag falls to default and
				// returns false.
				string[] texts = HStext.Substring(0, HStext.Length - 1).Split(delimiterstr.ToCharArray());

				//無理やり　　[1]に　DELIMITER + Version
				System.Array.Resize(ref texts,Math.Max( texts.Length ,2));

				//ここの分岐のように書く。  			Version	の数字ごとに処理を分ける	
				switch (texts[1])
				{
					// Tag A decodes texts[0] with the version-A layout.
					case "A":
						if (!textANDobj_A(totext,ref texts[0], ref HSobj)) { return false; }

						break;
					default:
						return false;
				}

				return true;
			}
		}
		//--------------------------------------   VERSION 必ず消さないで
		//    VERSION  version 管理用               
		//--------------------------------------
		private static bool textANDobj_A(bool totext, ref string HStext, ref shopping_history HSobj)
		{//この引数だけいじれば良い
		 //try{これ丸ごと} catch{ return false; } しても良い
		 //デバッグする時とかは消す

			try
			{
				// Builds twelve slots: [2] year, [4] seconds into the year, [6] key, [8] company,
				// [10] name, [9] and [7] the integer and fraction digits of pay, [5] shop, [3] and
				// [1] those of tax_percent; [0] and [11] stay null and join as empty.
				if (totext)
				{

					//やる事
					//１　紐付けをしてしまったら、VERSION A 保守時以外はいじってはいけない
					//２　最後に帰る値を作って HStextへ代入する

					//互換性を持たせたい時はAの下にBをコピーしてつかって、オブジェクトが変わったら直して、Bにする
					//互換性を落としたい時は、AをBにすればおｋ
					//いつかAは消えるからマイグレーションをする


					string[] tmp_string = new string[12];

					//日
					int year = HSobj.buyday.Year;
					// A purchase one day and 30 seconds after the start of its year gives 86430;
					// fractions of a second are dropped by the int cast.
					TimeSpan elapsed = HSobj.buyday - new DateTime(year, 1, 1, 0, 0, 0);
					int elapsedSeconds = (int)elapsed.TotalSeconds;
					tmp_string[2] = year.ToString();
					tmp_string[4] = elapsedSeconds.ToString();

					//店３兄弟の暗号化に使うハッシュ
					string guid = new Guid().ToString();
					guid = GENERIC.STRING.strTOhash512(guid);
					// The key's length carries intax: 3 chars (odd) when tax is included, 4 (even)
					// when not, read back on decode from the parity of texts[6].
					if (HSobj.intax) { guid = guid.Substring(0, 3); }		//指定文字数以上ならOK
					else { guid = guid.Substring(0, 4); }					//指定文字数未満は、消費税抜き
					tmp_string[6] = guid;

					//店名
					string companynameENC = HSobj.companyname;
					// Company, name and shop are all encrypted with that key, which is stored as
					// is in slot 6 so decoding can use it.
					companynameENC = GENERIC.STRING.EncryptString(companynameENC, tmp_string[6]);
					tmp_string[8] = companynameENC;

					//人
					//名前　→　ENC
					string HIToname = HSobj.name;
					HIToname = GENERIC.STRING.EncryptString(HIToname , tmp_string[6]);
					tmp_string[10] = HIToname;

					//値段
					string delimiterstr = Math.PI.ToString().Substring(1, 1);//小数点の文字

					// The decimal separator comes from how the current culture prints Math.PI; an
					// amount without one gets the separator and 0 appended, so 120 splits into 120
					// and 0 and 12.5 into 12 and 5.
					string pay_string = HSobj.pay.ToString();
					if (pay_string.IndexOf(delimiterstr) == -1)
					{ pay_string = pay_string + delimiterstr + new decimal().ToString().Substring(0, 1); }

					tmp_string[9] = pay_string.Substring(0, pay_string.IndexOf(delimiterstr));
					tmp_string[7] = pay_string.Substring(pay_string.IndexOf(delimiterstr) + delimiterstr.Length);

					//無理やりやり込んでいく


					//店名
					string shopname = HSobj.shopname;
					shopname = GENERIC.STRING.EncryptString(shopname, tmp_string[6]);
					tmp_string[5] = shopname;

					//-----

					//税金
					//親規約文字は必要 .
					//小数点の記号を調べる
					//小数点の記号で、文字列を分割

					delimiterstr = Math.PI.ToString().Substring(1, 1);//小数点の文字


					//税金　は　絶対数字　を 入れる
					string tax_string = HSobj.tax_percent.ToString();
					//tax_string に小数点がなかった時の小数点の補正
					if (tax_string.IndexOf(delimiterstr) == -1)
					{ tax_string = tax_string + delimiterstr + new decimal().ToString().Substring(0, 1); }

					// tax_percent is split the same way, so 10 stores 10 and 0.
					tmp_string[3] = tax_string.Substring(0, tax_string.IndexOf(delimiterstr));
					tmp_string[1] = tax_string.Substring(tax_string.IndexOf(delimiterstr) + delimiterstr.Length);


					//-----


					//最後の処理
					//１セットの値にしてあげる
					//セットの値　の値を最後に取る処理


					char delimiter = GENERIC.STRING.notHASstring(string.Join("", tmp_string));
					// Same closing pattern as the outer levels: parts joined with a char chosen
					// from their text, plus a trailing copy.
					string text = string.Join(delimiter.ToString(), tmp_string) + delimiter.ToString();

					HStext = text;

					return true;
				}
				else
				{ //文字列から、オブジェクトへ
					//文字列
					//処理の方法
					//1　複合化に使う文字列・準備が必要な文字列を作る
					//										(イレギュラーが起きても対応できるようにしておく)

					//文字列をDELIMITER で分割
					string delimiterstr = HStext.Substring(HStext.Length - 1);
					// Missing slots make a later index throw, which the outer catch turns into
					// false.
					string[] texts = HStext.Substring(0, HStext.Length - 1).Split(delimiterstr.ToCharArray());

					//作ってあるなら	ここは　[数字] だけでOK
					HSobj = new shopping_history();


					//今日を作る
					int HIToyear = GENERIC.INTEGER.strTOint(texts[2], int.MinValue);
					int HIToseconds = GENERIC.INTEGER.strTOint(texts[4], int.MinValue);
					// int.MinValue is the fallback passed to strTOint, so that value marks an
					// unreadable year or seconds count.
					if (HIToyear == int.MinValue || HIToseconds == int.MinValue)
					{
						return false;
					}
					HSobj.buyday = new DateTime(HIToyear, 1, 1, 0, 0, 0);
					HSobj.buyday = HSobj.buyday.AddSeconds(HIToseconds);

					//店屋
					string companynameENC = texts[8];
					companynameENC = GENERIC.STRING.DecryptString(companynameENC, texts[6]);
					HSobj.companyname = companynameENC;


					//消費税込みの記載かどうか
					if (texts[6].Length % 2 == 0) { HSobj.intax = false; }//込みでない
					else { HSobj.intax = true; }//込み

					//人
					//名前
					string peopleENC = texts[10];
					peopleENC = GENERIC.STRING.DecryptString(peopleENC, texts[6]);
					HSobj.name = peopleENC;


					//値段
					string delimiterforFF = Math.PI.ToString().Substring(1, 1);//FloatにかえたらIDになる可能性がある
					// Rebuilds the amount from the two digit slots with the current culture's
					// separator; a result equal to decimal.MinValue, the fallback given, is
					// treated as failure.
					string pay_string = texts[9] + delimiterforFF + texts[7];
					HSobj.pay = GENERIC.DECIMAL.strTOdec(pay_string, decimal.MinValue);
					if (HSobj.pay == decimal.MinValue) { return false; }


					//店名
					string shopname = texts[5];
					shopname = GENERIC.STRING.DecryptString(shopname, texts[6]);
					HSobj.shopname = shopname;


					//税金
					delimiterforFF = Math.PI.ToString().Substring(1, 1);//FloatにかえたらIDになる可能性がある
					string salestax_string = texts[3] + delimiterforFF + texts[1];
					HSobj.tax_percent = GENERIC.DECIMAL.strTOdec(salestax_string, decimal.MinValue);
					if (HSobj.tax_percent == decimal.MinValue) { return false; }
					//--

				}
				return true;
			}
			catch { return false; }
		}
		//--------------------------------------   VERSION この中いじらないで





		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------
		//ここから下はDBのやつ----------------------------------------------------------------------------

		public static Dictionary<string, List<string>> arrTO_companyTOshop(shopping_history[] HSarr)
		{
			// Groups distinct shop names under each company name, in first-seen order.
			Dictionary<string, List<string>> HSdic = new Dictionary<string, List<string>>();
			for (int i = 0; i <= HSarr.Length - 1; i++)
			{
				// A null record or a null company name throws inside the try, and that record is
				// skipped.
				try
				{
					string company = HSarr[i].companyname;
					string shop = HSarr[i].shopname;

					List<string> shopList = new List<string>();
					if (HSdic.ContainsKey(company)) { shopList = HSdic[company]; }
					if (!shopList.Contains(shop)) { shopList.Add(shop); }

					HSdic[company] = shopList;
				}
				catch { }
			}

			return HSdic;
		}
	}
}
