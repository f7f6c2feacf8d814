using Microsoft.Web.WebView2.Core;
using System;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Obsalin
{
	public partial class FrmUsedcarsCoMw : FrmWithCallBack
	{
		// Make visible/hide some controls
		private void Control_Visible()
		{
			BtnContinue.Visible = false;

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
				BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Stop;
				BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;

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
				string[] arr_filter = Session.Cfg.FilterUrls.Split("ॐ", StringSplitOptions.None);
				Browser.InitFilterUrl(arr_filter, CoreWebView2WebResourceContext.All);
			}
		}

		// Get detail from url
		private async void GetDetail()
		{
			bool isFinish = await Browser.GetDetail(GetUrl());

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

			BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Start;
			BtnProses.Enabled = true;

			Progres.Visible = false;
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;

			Session.LastUpdate = DateTime.Now;
			SaveSession(false);
		}

		// Dynamic progress bar value
		private void IncreaseProgress()
		{
			Progres.Value += 1;
		}
	}
}
