namespace Obsalin
{
	partial class FrmUsedcarsCoMw
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.PanelTop = new System.Windows.Forms.FlowLayoutPanel();
			this.Category = new Sunny.UI.UIComboBox();
			this.LimitResults = new Sunny.UI.UITextBox();
			this.SaveToList = new Sunny.UI.UICheckBox();
			this.BtnProses = new Sunny.UI.UISymbolButton();
			this.BtnContinue = new Sunny.UI.UISymbolButton();
			this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
			this.BtnActions = new Sunny.UI.UISymbolButton();
			this.BtnAddList = new Sunny.UI.UISymbolButton();
			this.BtnRefreshList = new Sunny.UI.UISymbolButton();
			this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
			this.Progres = new System.Windows.Forms.ProgressBar();
			this.Waiting = new Sunny.UI.UILabel();
			this.Browser = new Obsalin.Shared.Browser();
			this.Result = new Obsalin.Shared.ResultGrid();
			this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
			this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
			this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
			// 
			// PanelTop
			// 
			this.PanelTop.AutoSize = true;
			this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.Category, this.LimitResults, this.SaveToList, this.BtnProses, this.BtnContinue, this.BtnOtherOptions,
				this.BtnActions, this.BtnAddList, this.BtnRefreshList, this.BtnExportToExcel, this.Progres, this.Waiting });
			this.LimitResults.Text = "10";
			this.LimitResults.Width = 50;
			this.SaveToList.Text = "Save to list";
			this.BtnProses.Text = "Start";
			this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
			this.BtnContinue.Text = "Continue";
			this.BtnOtherOptions.Text = "Options";
			this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
			this.BtnActions.Text = "Actions";
			this.BtnAddList.Text = "Add list";
			this.BtnRefreshList.Text = "Refresh list";
			this.BtnExportToExcel.Text = "Export";
			this.BtnExportToExcel.Visible = false;
			this.Progres.Visible = false;
			this.Waiting.AutoSize = true;
			this.Waiting.Visible = false;
			// 
			// Browser
			// 
			this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// Result
			// 
			this.Result.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Result.Height = 200;
			this.Result.ReadOnly = true;
			// 
			// TimerWaiting
			// 
			this.TimerWaiting.Interval = 1000;
			this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
			// 
			// FrmUsedcarsCoMw
			// 
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.Browser);
			this.Controls.Add(this.Result);
			this.Controls.Add(this.PanelTop);
			this.Text = "Usedcars.co.mw";
			this.Load += new System.EventHandler(this.FrmUsedcarsCoMw_Load);
		}

		private System.Windows.Forms.FlowLayoutPanel PanelTop;
		private Sunny.UI.UIComboBox Category;
		private Sunny.UI.UITextBox LimitResults;
		private Sunny.UI.UICheckBox SaveToList;
		private Sunny.UI.UISymbolButton BtnProses;
		private Sunny.UI.UISymbolButton BtnContinue;
		private Sunny.UI.UISymbolButton BtnOtherOptions;
		private Sunny.UI.UISymbolButton BtnActions;
		private Sunny.UI.UISymbolButton BtnAddList;
		private Sunny.UI.UISymbolButton BtnRefreshList;
		private Sunny.UI.UISymbolButton BtnExportToExcel;
		private System.Windows.Forms.ProgressBar Progres;
		private Sunny.UI.UILabel Waiting;
		private Obsalin.Shared.ResultGrid Result;
		private System.Windows.Forms.Timer timerSaveSetting;
		private System.Windows.Forms.Timer timerSaveToDb;
		private System.Windows.Forms.Timer TimerWaiting;
	}
}
