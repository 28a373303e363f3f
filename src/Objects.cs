/*
 * Defines the serializable data records for proofreading work: two kinds of party sharing one
 * contact base class, money transactions between them, per-session progress entries and
 * whole-project records. Every setter stores its value as given, except ProofreadTransaction's
 * date setter, which truncates to the day. Transactions and progress entries hold Person-derived
 * objects, while projects hold the parties only as name strings. Money is kept as separate dollar
 * and cent integers.
 */
using System;

namespace Talvovio
{
	/// <summary>
	/// Members number from 0 in declared order, so any store that keeps the numeric value depends
	/// on this order; appending new members keeps older values valid.
	/// </summary>
	public enum TypeOfTransaction { PaymentByCustomer, RefundByProofreader }
	public enum ThePaymentTypes { PayPal, PersonalCheck, Cash, CreditCard, DebitCard, CashiersCheck, Bitcoin, Free, MoneyOrder, WireTransfer }
	/// <summary>
	/// Base for both parties; each property simply stores and returns its field, so any string,
	/// including null, is accepted.
	/// </summary>
	[Serializable]
	public class Person
	{
		private string name;
		private string email;
		private string website;
		private string fb;
		private string phone;

		public string Name    {get{return name;}    set{name = value;}}
		public string Email   {get{return email;}   set{email = value;}}
		public string Website {get{return website;} set{website = value;}}
		public string FB      {get{return fb;}      set{fb = value;}}
		public string Phone   {get{return phone;}   set{phone = value;}}
	}
	[Serializable]
	public class Customer : Person
	{
		/// <summary>
		/// Assigns through the inherited properties; with no parameterless constructor, an instance
		/// can only be built by supplying all five values.
		/// </summary>
		public Customer(string name, string email, string website, string fb, string phone)
		{
			this.Name = name;
			this.Email = email;
			this.Website = website;
			this.FB = fb;
			this.Phone = phone;
		}
	}
	[Serializable]
	public class Proofreader : Person
	{
		public Proofreader(string name, string email, string website, string fb, string phone)
		{
			this.Name = name;
			this.Email = email;
			this.Website = website;
			this.FB = fb;
			this.Phone = phone;
		}
	}
	[Serializable]
	public class ProofreadTransaction
	{
		private Customer            trans_customer;
		private Proofreader         trans_proofreader;
		private TypeOfTransaction   trans_type;
		/// <summary>
		/// An amount is split in two, e.g. $12.05 is dollars 12 and cents 5; nothing keeps cents
		/// within 0 to 99 or carries excess cents into dollars.
		/// </summary>
		private int                 trans_amount_dollars, trans_amount_cents;
		private string              title;
		private DateTime            trans_date;
		private ThePaymentTypes     pymt_type;

		public Customer       TransCustomer    {get{return trans_customer;}    set{trans_customer = value;}}
		public Proofreader    TransProofreader {get{return trans_proofreader;} set{trans_proofreader = value;}}
		public TypeOfTransaction   TransType    {get{return trans_type;}        set{trans_type = value;}}
		public int                 TransAmountDollars{get{return trans_amount_dollars;} set{trans_amount_dollars = value;}}
		public int                 TransAmountCents  {get{return trans_amount_cents;} set{trans_amount_cents = value;}}
		public ThePaymentTypes     PaymentType     {get{return pymt_type;}         set{pymt_type = value;}}
		public string              Title           {get{return title;}             set{title = value;}}
		/// <summary>
		/// Round-trips through the current culture's short date string, discarding the time of day:
		/// a value at 3:45 PM is stored as midnight of that same day.
		/// </summary>
		public DateTime       TransactionDate  {get{return trans_date;}        set{trans_date = DateTime.Parse(value.ToShortDateString());}}

		public ProofreadTransaction(Proofreader proofer, Customer custer, TypeOfTransaction ttype,
		                             int _dollars, int _cents, string title, DateTime dt, ThePaymentTypes pt)
		{
			this.TransProofreader           = proofer;
			this.TransCustomer              = custer;
			this.TransType                  = ttype;
			this.TransAmountDollars         = _dollars;
			this.TransAmountCents           = _cents;
			this.PaymentType                = pt;
			this.Title                      = title;
			// Goes through the property setter, so the constructor also truncates the date to
			// midnight.
			this.TransactionDate            = dt;
		}
	}

	[Serializable]
	public class Progress
	{
		private string     author;
		private string     title;
		private int        words_proofed_this_session;
		private DateTime   timestamp;
		private Proofreader proofer_making_progress;

		public string     Author                    {get{return author;}                           set{author = value;}}
		public string     Title                     {get{return title;}                            set{title = value;}}
		public int        WordsProofedThisSession   {get{return words_proofed_this_session;}       set{words_proofed_this_session = value;}}
		public DateTime   Timestamp                 {get{return timestamp;}                        set{timestamp = value;}}
		public Proofreader ProoferMakingProgress     {get{return proofer_making_progress;}            set{proofer_making_progress = value;}}

		/// <summary>
		/// A public parameterless constructor lets serializers create an empty instance and fill
		/// its properties afterwards.
		/// </summary>
		public Progress() {}
	}


	/// <summary>
	/// Unlike ProofreadTransaction, the two parties are held only as name strings, so this record
	/// carries none of their contact details.
	/// </summary>
	[Serializable]
	public class ProofreadProject
	{
		private DateTime       due_date_for_proj;
		private DateTime       initiation_date;
		private DateTime       completion_date;
		private string         proofreaderName;
		private string         customerName;
		private string         title;
		private int            total_words_in_book;
		/// <summary>
		/// Stored independently of TotalWordsInBook; neither setter compares them, so proofed words
		/// above the book total are kept as given.
		/// </summary>
		private int            words_proofed;
		
		public DateTime   DueDateForProject {get{return due_date_for_proj;} set{due_date_for_proj = value;}}
		public DateTime   InitiationDate    {get{return initiation_date;}    set{initiation_date = value;}}
		public DateTime   CompletionDate    {get{return completion_date;}    set{completion_date = value;}}
		public string     ProofreaderName   {get{return proofreaderName;}    set{proofreaderName = value;}}
		public string     CustomerName      {get{return customerName;}       set{customerName = value;}}
		public string     Title             {get{return title;}              set{title = value;}}
		public int        TotalWordsInBook  {get{return total_words_in_book;} set{total_words_in_book = value;}}
		public int        WordsProofed      {get{return words_proofed;}      set{words_proofed = value;}}
		
		public ProofreadProject(){}
	}
}
