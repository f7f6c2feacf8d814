/*
 * Runs a per-account browsing session through a WebView2 control and saves that session as JSON in
 * a "sessions" folder beside the executable. The constructor loads the saved session or creates a
 * new one. On load, the browser and its DevTools context are set up and the URL filter is applied.
 * Control_Visible then resumes any run whose LastProcess is "continue": it locks the options and
 * opens the first remaining target through GetDetail. When the browser reports the run finished,
 * Control_Finish unlocks the controls and saves. Stopping keeps "continue", so the remaining
 * targets resume when the form opens again.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using WebView2.DevTools.Dom;

namespace Obsalin
{
	public partial class FrmUsedcarsCoMw : FrmWithCallBack
	{
		/// <summary>
		/// Holds targets, counters, logs and results, and SaveSession serializes all of it.
		/// </summary>
		public AppSession Session;

		/// <summary>
		/// For example, an account with Code "X" and Id 7 maps to sessions/X-7.json.
		/// </summary>
		private readonly string SessionFile;

		/// <summary>
		/// TimerWaiting_Tick decrements this value until it reaches zero.
		/// </summary>
		private int WaitingSeconds;

		// The name shown to the user
		public string ToolName => Text;

		// Load the saved session of the account, or start a new one
		public FrmUsedcarsCoMw(Account account, dynamic frmMenu)
		{
			InitializeComponent();
			Account = account;
			FrmMenu = frmMenu;
			CallBack = StartScrape;
			SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sessions", $"{account.Code}-{account.Id}.json");
			// A new session takes the form's Text as its tool name.
			Session = File.Exists(SessionFile)
				? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
				: new AppSession(account.Code, ToolName, new AppSettings());
			Result.Datas = Session.Results;
		}

		// Get the browser ready, then resume a session left to continue
		private async void FrmUsedcarsCoMw_Load(object sender, EventArgs e)
		{
			// CoreWebView2 exists only after this completes, so the DevTools context must be
			// created afterwards.
			await Browser.WebView.EnsureCoreWebView2Async();
			Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
			// The filter is applied before Control_Visible, so a resumed run already loads under
			// it.
			Control_FilterUrl();
			Control_Visible();
		}

		public void Start()
		{
			// This prevents a second run from starting while one is active.
			if (Session.IsProcessing)
				return;
			Session.Category = Category.Text;
			// This value is what makes Control_Visible start the run.
			Session.LastProcess = "continue";
			Control_Visible();
		}

		// End the run; the remaining targets continue on the next open
		private void StopScrape()
		{
			Session.IsProcessing = false;
			// The value stays "continue", so the next load resumes the remaining targets.
			Session.LastProcess = "continue";
			SaveSession(false);
		}

		private void BtnProses_Click(object sender, EventArgs e)
		{
			if (Session.IsProcessing)
				StopScrape();
			else
				Start();
		}

		private void BtnOtherOptions_Click(object sender, EventArgs e)
		{
			using (var frm = new FrmUsedcarsCoMwSetting(Session))
				frm.ShowDialog();
			// The session is saved whatever the dialog returned.
			SaveSession(false);
		}

		public void ResetCount()
		{
			Result.Datas = new List<Lead>();
			Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
			SaveSession(false);
			((dynamic)FrmMenu).FatherAddCount(Account, "0");
		}

		// The URL of the next remaining target
		private string GetUrl()
		{
			// Returns null when no targets remain.
			return Session.Targets.FirstOrDefault()?.Url;
		}

		private void AddLog(string message, string detail = "")
		{
			Session.Logs.Add(new Log { Date = DateTime.Now, Message = message, Detail = detail });
			App.Debug(message, detail);
		}

		private void SaveSession(bool indented)
		{
			// Results and logs are copied into the session before it is serialized.
			Session.SetData(Result.Datas, Session.Logs);
			Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
			File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, indented ? Formatting.Indented : Formatting.None));
		}

		// Count the waiting seconds down on the Waiting label
		private void ShowWaiting(int seconds)
		{
			WaitingSeconds = seconds;
			Waiting.Text = seconds.ToString();
			Waiting.Visible = true;
			TimerWaiting.Start();
		}

		private void TimerWaiting_Tick(object sender, EventArgs e)
		{
			// The value is decremented before the test, so ShowWaiting(3) shows 3, then 2 and 1,
			// and the third tick hides the label.
			if (--WaitingSeconds <= 0)
				Control_Waiting();
			else
				Waiting.Text = WaitingSeconds.ToString();
		}

		// Make visible/hide some controls
		private void Control_Visible()
		{
			BtnContinue.Visible = false;

			// Any value other than "continue" leaves the controls as they are.
			if (Session.LastProcess == "continue")
			{
				Category.Enabled = false;
				LimitResults.Enabled = false;
				SaveToList.Enabled = false;
				BtnOtherOptions.Enabled = false;
				BtnActions.Enabled = false;

				Progres.Visible = true;
				BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;

				Session.IsStopScroll = true;
				BtnProses.Text = CT.Current.Stop;
				BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;

				// GetDetail is async void, so this method returns before the page has been
				// processed.
				GetDetail();
			}
		}

		// Hide waiting symbol
		private void Control_Waiting()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		// Set filter if exists
		private void Control_FilterUrl()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				// The separator is "ॐ", and StringSplitOptions.None keeps empty entries.
				string[] arr_filter = Session.Cfg.FilterUrls.Split("ॐ", StringSplitOptions.None);
				Browser.InitFilterUrl(arr_filter, CoreWebView2WebResourceContext.All);
			}
		}

		// Get detail from url
		private async void GetDetail()
		{
			bool isFinish = await Browser.GetDetail(GetUrl());

			// A false result leaves the run marked as processing with its controls locked.
			if (isFinish)
			{
				Control_Finish();
			}
		}

		// Restore controls when the process is finished
		private void Control_Finish()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;
			Category.Enabled = true;
			LimitResults.Enabled = true;
			SaveToList.Enabled = true;
			BtnAddList.Enabled = true;
			BtnRefreshList.Enabled = true;
			BtnOtherOptions.Enabled = true;
			BtnActions.Enabled = true;

			BtnProses.Text = CT.Current.Start;
			BtnProses.Enabled = true;

			Progres.Visible = false;
			// Export is offered only when there are results.
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;

			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		// Dynamic progress bar value
		private void IncreaseProgress()
		{
			Progres.Value += 1;
		}
	}
}
