/*
 * Tests the logging of proofreading sessions through App. Each test sets up a paid project, saves
 * one or more sessions, then checks the files under Resources/Progress and the labels, combo boxes
 * and reports that read them back. A session is filed in a folder for its own year, month and day
 * but named h_mm_ss from the moment it is saved, so tests that save twice pause over a second
 * between saves. WithProject and Project fix the default 60,000-word book and read its single
 * project file, whose fifth line is CompletionDate and eighth is WordsProofed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Talvovio.Tests
{
	public class ProgressTests
	{
		/// <summary>
		/// Multi-line labels break with Environment.NewLine, so expected texts are joined with it.
		/// </summary>
		static readonly string NL = Environment.NewLine;

		/// <summary>
		/// Adds the proofreader, customer, paying transaction and project for "The Long Road" in
		/// one call, then returns the same app so a session can be chained on.
		/// </summary>
		static App WithProject(App app, int words = 60000)
		{
			app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", words);
			return app;
		}

		/// <summary>
		/// Single throws unless exactly one project file exists, so every caller depends on having
		/// created just one project.
		/// </summary>
		static string[] Project(App app)
		{
			return File.ReadAllLines(app.Files("Projects").Single());
		}

		[Fact]
		public void ASessionIsFiledUnderItsDayAndNamedFromTheSaveTime()
		{
			App.Run(app =>
			{
				// The session is dated a minute back so that its day folder and the save time in
				// its name can be told apart.
				DateTime session = DateTime.Now.AddMinutes(-1);
				WithProject(app);
				DateTime before = DateTime.Now;
				app.LogSession("Sam Reed", "The Long Road", 1500, session);
				DateTime after = DateTime.Now;

				string file = app.Files("Progress").Single();
				// The folder parts come from Year, Month and Day without padding, so 7 March gives
				// .../3/7 rather than .../03/07.
				Assert.Equal(Path.Combine(app.Dir, "Resources", "Progress", session.Year.ToString(), session.Month.ToString(), session.Day.ToString()), Path.GetDirectoryName(file));
				TimeSpan named = TimeSpan.ParseExact(Path.GetFileNameWithoutExtension(file), @"h\_mm\_ss", null);
				// The name is the save time, not the session time: it must fall between one second
				// before the call and the moment it returned.
				Assert.InRange(named, before.TimeOfDay - TimeSpan.FromSeconds(1), after.TimeOfDay);
				string[] lines = File.ReadAllLines(file);
				// A session file holds the word count, then the title, then a line starting "new
				// daily words needed:".
				Assert.Equal(new[] { "proofed:1500", "in title:The Long Road" }, lines.Take(2));
				Assert.StartsWith("new daily words needed:", lines[2]);

				app.AssertSaid("Proofreading session data was successfully recorded: ");
				Assert.Equal("Total proofed all sessions:" + NL + "1,500 words", app.Text("lblTotWrdAllSess"));
				// 1,500 of 60,000 words is 0.025, shown as 2.50 %.
				Assert.Equal("Percent done: 2.50 %", app.Text("lblPercentDone"));
				// The combo lists the session as the session's date plus the time of day read from
				// the file name.
				Assert.Equal(new[] { session.Date.Add(named).ToString() }, app.Get<ComboBox>("cboProgressionFile").Items.Cast<string>());
			});
		}

		[Fact]
		public void PickingTheTitleAgainListsBothSessionsWithTheirTotals()
		{
			App.Run(app =>
			{
				WithProject(app).LogSession("Sam Reed", "The Long Road", 1500);
				// Waiting 1,100 ms moves the save time past the next second, so the second session
				// gets its own h_mm_ss name.
				app.Pump(1100);
				app.LogSession("Sam Reed", "The Long Road", 2000);
				// Cleared so that the check below sees only what picking the title says.
				app.Messages.Clear();

				app.PickProgressTitle("Sam Reed", "The Long Road");
				Assert.Empty(app.Messages);
				// Turns each file name back into a clock time, e.g. 9_05_09 into 9:05:09, to
				// rebuild what the combo should show.
				string[] times = app.Files("Progress").Select(f => Path.GetFileNameWithoutExtension(f).Replace('_', ':')).ToArray();
				ComboBox sessions = app.Get<ComboBox>("cboProgressionFile");
				// Both sides are sorted because the folder listing and the combo need not list
				// sessions in the same order.
				Assert.Equal(times.Select(t => DateTime.Parse(DateTime.Now.AddMinutes(-1).ToShortDateString() + " " + t).ToString()).OrderBy(t => t),
				             sessions.Items.Cast<string>().OrderBy(t => t));
				Assert.Equal("Total words proofed across" + NL + "all sessions: 3,500", app.Text("lblTotWrdAllSess"));
				// 1,500 + 2,000 = 3,500 of 60,000 words gives 5.8333…, shown rounded as 5.83 %.
				Assert.Equal("Percent done: 5.83 %", app.Text("lblPercentDone"));
				Assert.Equal("Book length:" + NL + "60,000 words", app.Text("lblBookLength"));

				// With two items, 1 - index swaps 0 and 1, forcing a selection change that fills
				// the session count.
				sessions.SelectedIndex = 1 - sessions.SelectedIndex;
				Assert.Equal("Total progress sessions:" + NL + "2", app.Text("lblTotalSessions"));
			});
		}

		[Fact]
		public void ATitleWithNoSessionsStartsItsTotalsAtZero()
		{
			App.Run(app =>
			{
				WithProject(app).LogSession("Sam Reed", "The Long Road", 1500);
				app.AddCustomer("Bo Park");
				// A second title for the same proofreader but a different customer, paid ten days
				// ago like the first.
				app.AddTransaction("Bo Park", "Sam Reed", "Tin Harbor", 100, 0, date: DateTime.Today.AddDays(-10));
				app.AddProject("Sam Reed", "Bo Park", "Tin Harbor", 6000, DateTime.Today.AddDays(30));
				app.Pump(1100);
				app.LogSession("Sam Reed", "Tin Harbor", 5200);

				// Only Tin Harbor's 5,200 words count; the 1,500 words logged for The Long Road
				// stay out of this total.
				Assert.Equal("Total proofed all sessions:" + NL + "5,200 words", app.Text("lblTotWrdAllSess"));
				Assert.Equal("Total progress sessions:" + NL + "1", app.Text("lblTotalSessions"));
			});
		}

		[Fact]
		public void ATitleWithAColonKeepsItsSessions()
		{
			App.Run(app =>
			{
				const string title = "Dune: The Sequel";
				app.AddPaidProject("Sam Reed", "Ann Lee", title, 60000);
				app.LogSession("Sam Reed", title, 1500);
				app.Pump(1100);
				app.LogSession("Sam Reed", title, 2000);
				// The colon inside the title survives in the stored "in title:" line rather than
				// being split off as a separator.
				Assert.Contains("in title:" + title, File.ReadAllLines(app.Files("Progress").First()));

				app.PickProgressTitle("Sam Reed", title);
				Assert.Equal("Total words proofed across" + NL + "all sessions: 3,500", app.Text("lblTotWrdAllSess"));
				app.Menu("totalWordsProofedToolStripMenuItem");
				app.Select("cboProoferWordsProofed", "Sam Reed");
				Assert.Contains("Total words proofed in ongoing projects: 3,500", app.Text("lblFilesParsed"));
				// The per-title line names the title whole, with its colon, and counts both
				// sessions.
				Assert.Contains(" - in '" + title + "': 3,500 across 2 session(s)", app.Text("lblFilesParsed"));
				app.Menu("newProjectToolStripMenuItem");
				app.Select("cboProjectTitle", title);
				Assert.DoesNotContain("There isn't any proofreading progress data", app.Text("txtReport"));

				app.Pump(1100);
				app.LogSession("Sam Reed", title, 56500);
				// 1,500 + 2,000 + 56,500 = 60,000 brings WordsProofed up to the full book length.
				Assert.Equal("WordsProofed^60000", Project(app)[7]);
				Assert.DoesNotContain(app.Messages, m => m.StartsWith("Unhandled"));
			});
		}

		[Fact]
		public void UnderADayFirstCultureSessionsReadBackAndCountToday()
		{
			App.Run(app =>
			{
				// en-GB reads dates day first, so a date written month first by another culture
				// would fail or swap day and month when parsed.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
				WithProject(app);
				app.LogSession("Sam Reed", "The Long Road", 1500, DateTime.Now.AddMinutes(-1));
				// The expected combo entry is today plus the time taken from the single session
				// file name.
				DateTime named = DateTime.Today.Add(TimeSpan.ParseExact(Path.GetFileNameWithoutExtension(app.Files("Progress").Single()), @"h\_mm\_ss", null));
				Assert.Equal(new[] { named.ToString() }, app.Get<ComboBox>("cboProgressionFile").Items.Cast<string>());
				app.Menu("totalWordsProofedToolStripMenuItem");
				app.Select("cboProoferWordsProofed", "Sam Reed");
				Assert.Contains("Words proofed today: 1,500 across 1 session(s)", app.Text("lblFilesParsed"));
				// "String was not recognized" is the text of a date parse failure, so its absence
				// shows every stored date read back.
				Assert.DoesNotContain(app.Messages, m => m.Contains("String was not recognized"));
			});
		}

		[Fact]
		public void CompleteAtNextLogFillsInTheWordsStillNeeded()
		{
			App.Run(app =>
			{
				// A 40,000-word book with 36,000 words already logged leaves 4,000 to go.
				WithProject(app, 40000).LogSession("Sam Reed", "The Long Road", 36000);
				app.PickProgressTitle("Sam Reed", "The Long Road");
				CheckBox complete = app.Get<CheckBox>("chkComplete");
				// The box is only expected to be enabled once a title with progress has been
				// picked.
				Assert.True(complete.Enabled);

				app.Messages.Clear();
				complete.Checked = true;
				app.Pump();
				// Ticking it fills the session count with the remaining 40,000 - 36,000 = 4,000
				// words, without any message.
				Assert.Equal(4000, app.Get<NumericUpDown>("numWordsThisSession").Value);
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void WordsProofedReportNamesTheSessionsWords()
		{
			App.Run(app =>
			{
				WithProject(app).LogSession("Sam Reed", "The Long Road", 1500);
				app.Menu("totalWordsProofedToolStripMenuItem");
				app.Select("cboProoferWordsProofed", "Sam Reed");

				string report = app.Text("lblFilesParsed");
				Assert.Contains("Total words proofed in ongoing projects: 1,500", report);
				Assert.Contains("Grand total words proofed by proofreader \"Sam Reed\": 1,500", report);
				Assert.Contains("Words proofed today: 1,500 across 1 session(s)" + NL + " - in 'The Long Road': 1,500 across 1 session(s)", report);
				// The project's start date is its paying transaction's date, ten days ago as set
				// up by AddPaidProject.
				Assert.Contains("\"The Long Road\" started " + DateTime.Today.AddDays(-10).ToShortDateString(), report);
				// The status bar's yearly total is polled until it appears rather than read
				// straight away.
				Assert.True(app.PumpUntil(() => app.Get<ToolStripStatusLabel>("statusLabel").Text.Contains("proofed in " + DateTime.Now.Year + " (per 1 progress files): 1,500 words")));
			});
		}

		[Fact]
		public void EachProofreadersReportNamesItsOngoingProjectsOnce()
		{
			App.Run(app =>
			{
				WithProject(app);
				app.AddProofreader("Kim Park");
				// The second proofreader's project reuses the first customer, so reports must
				// still split projects by proofreader.
				app.AddTransaction("Ann Lee", "Kim Park", "Tin Harbor", 100, 0, date: DateTime.Today.AddDays(-10));
				app.AddProject("Kim Park", "Ann Lee", "Tin Harbor", 6000, DateTime.Today.AddDays(30));
				app.Menu("totalWordsProofedToolStripMenuItem");
				foreach (string[] proofreaderAndTitle in new[] { new[] { "Sam Reed", "The Long Road" }, new[] { "Kim Park", "Tin Harbor" } })
				{
					app.Select("cboProoferWordsProofed", proofreaderAndTitle[0]);
					string report = app.Text("lblFilesParsed");
					// Exactly one match means the project is not repeated in its proofreader's
					// report.
					Assert.Single(Regex.Matches(report, "\"" + proofreaderAndTitle[1] + "\" started"));
					Assert.Contains("Number of ongoing projects for proofreader " + proofreaderAndTitle[0] + ": 1", report);
				}
			});
		}

		[Fact]
		public void SessionChecksAndTheSessionThatCompletesTheBook()
		{
			App.Run(app =>
			{
				WithProject(app).LogSession("Sam Reed", "The Long Road", 70000);
				// 70,000 words against a 60,000-word book overshoots by 10,000; the message text
				// keeps its double space.
				app.AssertSaid("would exceed  the book length of title 'The Long Road' by 10,000 word(s).");
				app.LogSession("Sam Reed", "The Long Road", 1500, DateTime.Now.AddHours(1));
				app.AssertSaid("Please modify date and time of day so they don't represent a time in the future.");
				// Neither the oversized session nor the one dated an hour ahead left a file.
				Assert.Empty(app.Files("Progress"));

				app.LogSession("Sam Reed", "The Long Road", 1500);
				app.Pump(1100);
				app.LogSession("Sam Reed", "The Long Road", 1500);
				// The second 1,500-word session is refused even though it was saved over a second
				// later, leaving one file.
				app.AssertSaid("Save progress: An existing proofreading session progress file with the same month/day/year");
				Assert.Single(app.Files("Progress"));

				// 1,500 already logged plus 58,500 reaches exactly 60,000, the session that
				// completes the book.
				app.LogSession("Sam Reed", "The Long Road", 58500);
				Assert.Equal(2, app.Files("Progress").Length);
				Assert.Equal("WordsProofed^60000", Project(app)[7]);
				// CompletionDate no longer holds the 1/1/1800 value a new project starts with.
				Assert.NotEqual("CompletionDate^1/1/1800 12:00:00 AM", Project(app)[4]);

				app.PickProgressTitle("Sam Reed", "The Long Road");
				GroupBox addProgress = app.Get<GroupBox>("gbAddProgress");
				Assert.Equal("Title has been completed...", addProgress.Text);
				// Once the book is complete, the group for adding progress is disabled and says so
				// in its caption.
				Assert.False(addProgress.Enabled);
				Assert.Equal("Percent done: 100.00 %", app.Text("lblPercentDone"));
			});
		}

		[Fact]
		public void StoredSessionPathsReadBackOnTheTwentyFourHourClock()
		{
			App.Run(app =>
			{
				// Calls the private parser directly; 14_05_09 must read as 14:05:09 on the 24-hour
				// clock.
				Assert.Equal(new DateTime(2026, 3, 7, 14, 5, 9), app.Call("parseProgressFileFullPathToDateTime", "/data/Resources/Progress/2026/3/7/14_05_09.txt"));
				// Morning, noon and afternoon names, so 12_30_00 must stay 12:30 and 15_00_00 must
				// become 15:00.
				foreach (string time in new[] { "9_05_09", "12_30_00", "15_00_00" })
				{
					string extracted = (string)app.Call("extractDateTimePortionFromProgressFilePath", "/data/Resources/Progress/2026/3/7/" + time + ".txt");
					Assert.Equal(new DateTime(2026, 3, 7).Add(TimeSpan.ParseExact(time, @"h\_mm\_ss", null)), app.Call("buildFullDateTimeFromExtractedString", extracted));
				}
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void AMatchingNotesDocumentIsOffered()
		{
			App.Run(app =>
			{
				WithProject(app);
				// An empty .docx in the Notes folder is enough for the offer to open it.
				File.WriteAllText(Path.Combine(app.Dir, "Resources", "Notes", "the road notes.docx"), "");
				app.PickProgressTitle("Sam Reed", "The Long Road");
				app.AssertSaid("Open document?: \"Talvovio\" found a word processor file that may match the selected title. Would you like to open document 'the road notes.docx'");
			});
		}
	}
}
