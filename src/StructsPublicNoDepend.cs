/*
 * Declares value-type records whose only behaviour is field-backed properties, shaped to carry
 * transaction, progress and date-range data. Being structs, each is copied on assignment and when
 * read out of a collection, so changing a property on a copy leaves the original untouched. An
 * unset instance has null strings, zero numbers and DateTime.MinValue dates. None depends on other
 * types in the namespace; TransactionPlusFilepath mirrors ProofreadTransaction's fields as text.
 */
using System;

namespace Talvovio
{
	/// <summary>
	/// Every field, amounts and date included, is text, so consumers must parse Dollars, Cents and
	/// TransDate back themselves; Filepath travels alongside the transaction fields.
	/// </summary>
	public struct TransactionPlusFilepath
	{
		private string proofer_name;
		public string ProoferName {get{return proofer_name;} set{proofer_name = value;}}

		private string custer_name;
		public string CusterName {get{return custer_name;} set{custer_name = value;}}

		private string trans_type;
		public string TransType {get{return trans_type;} set{trans_type = value;}}

		private string dollars;
		public string Dollars {get{return dollars;} set{dollars = value;}}

		private string cents;
		public string Cents {get{return cents;} set{cents = value;}}

		private string title;
		public string Title {get{return title;} set{title = value;}}

		private string trans_date;
		public string TransDate {get{return trans_date;} set{trans_date = value;}}

		private string payment_type;
		public string PaymentType {get{return payment_type;} set{payment_type = value;}}

		private string filepath;
		public string Filepath {get{return filepath;} set{filepath = value;}}
	}
	
	/// <summary>
	/// Summary counters for a set of transactions; amounts are whole cents, e.g. $12.05 is 1205.
	/// </summary>
	public struct CustTransBreakdown
	{
		private int num_trans;
		public int NumberOfTransactions {get{return num_trans;} set{num_trans = value;}}
		private int least_tot_cents;
		public int LeastTotalCents {get{return least_tot_cents;} set{least_tot_cents = value;}}
		private int most_tot_cents;
		public int MostTotalCents {get{return most_tot_cents;} set{most_tot_cents = value;}}
		/// <summary>
		/// An int caps totals at int.MaxValue cents, about 21.47 million dollars; in the default
		/// unchecked context, additions beyond that wrap to negative.
		/// </summary>
		private int grand_tot_cents;
		public int GrandTotalCents {get{return grand_tot_cents;} set{grand_tot_cents = value;}}
		private DateTime earliest_trans;
		public DateTime EarliestTransaction {get{return earliest_trans;} set{earliest_trans = value;}}
		private DateTime latest_trans;
		public DateTime LatestTransaction {get{return latest_trans;} set{latest_trans = value;}}
	}

	public struct ProgressMade
	{
		private string title;
		public string Title {get{return title;} set{title = value;}}

		private string proofer_name;
		public string ProoferName {get{return proofer_name;} set{proofer_name = value;}}

		private string filepath;
		public string Filepath {get{return filepath;} set{filepath = value;}}

		private string extra_data;
		public string ExtraData {get{return extra_data;} set{extra_data = value;}}

		private int    words_proofed_this_session;
		public int WordsProofedThisSession {get{return words_proofed_this_session;} set{words_proofed_this_session = value;}}
		private DateTime dt_and_time_progress_occurred;
		public DateTime DateAndTimeProgressOccurred {get{return dt_and_time_progress_occurred;} set{dt_and_time_progress_occurred = value;}}

		private int total_words_in_title;
		public int TotalWordsInTitle {get{return total_words_in_title;} set{total_words_in_title = value;}}
	}

	/// <summary>
	/// Holds only year numbers; EarliestAndLatestFullDatesInTransactions below keeps complete
	/// dates.
	/// </summary>
	public struct EarliestAndLatestYearsInTransactions
	{
		private int earliest_year;
		public int EarliestYear
		{
			get
			{
				return earliest_year;
			}
			set
			{
				earliest_year = value;
			}
		}
		
		private int latest_year;
		public int LatestYear
		{
			get
			{
				return latest_year;
			}
			set
			{
				latest_year = value;
			}
		}
	}
	
	public struct EarliestAndLatestFullDatesInTransactions
	{
		private DateTime earliest;
		public DateTime Earliest {get{return earliest;} set{earliest = value;}}

		private DateTime latest;
		public DateTime Latest {get{return latest;} set{latest = value;}}
	}



	public struct TitlesAndWordsProofedPerSession
	{
		private string title;
		public string Title {get{return title;} set{title = value;}}
		private int words_this_session;
		public int WordsThisSession {get{return words_this_session;} set{words_this_session = value;}}
	}

	public struct Progression
	{
		private int words;
		public int Words {get{return words;} set{words = value;}}

		private string title;
		public string Title {get{return title;} set{title = value;}}

		/// <summary>
		/// A string, so callers store the rate already formatted and cannot compute with it
		/// directly.
		/// </summary>
		private string rate_needed;
		public string RateNeeded {get{return rate_needed;} set{rate_needed = value;}}
	}

	/// <summary>
	/// StillNeeded is a plain stored field, not derived: for BookLength 80000 and WordsProofed
	/// 30000, a caller must set it to 50000 itself.
	/// </summary>
	public struct ToComplete
	{
		private int wordsProofed;
		public int WordsProofed
		{
			get{return wordsProofed;}
			set{wordsProofed = value;}
		}
		
		private int bookLength;
		public int BookLength
		{
			get{return bookLength;}
			set{bookLength = value;}
		}
		
		private int    stillNeeded;
		public int StillNeeded
		{
			get{return stillNeeded;}
			set{stillNeeded = value;}
		}
	}

}
