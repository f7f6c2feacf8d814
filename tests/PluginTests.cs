using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

public class PluginTests
{
    [Fact]
    public void HostLoadsThePluginFormInsideItsTemplateAndStopsIt()
    {
        var plugin = Ui.Open("host", new Menu(), session => { });

        Assert.True(Ui.Run(() => plugin.PluginForm().Controls.Contains(plugin.FrmPlugin)));
        Assert.StartsWith("test", plugin.Name());
        Assert.EndsWith("host", plugin.Name());
        Ui.Run(plugin.Stop);
        Assert.True(plugin.FrmPlugin.IsDisposed);
        Ui.Run(plugin.PluginForm().Close);
    }

    [Fact]
    public void RunTurnsDetailPagesIntoLeadsAndSkipsNotFoundAndDuplicates()
    {
        var menu = new Menu();
        var plugin = Ui.Open("run", menu, session => Site.Setup(session, "/a", "/gone", "/same", "/d"));
        FrmUsedcarsCoMw form = plugin.FrmPlugin;

        Ui.Run(() => plugin.Start());
        Form dialog = Ui.Dialog<Form>();
        Assert.Equal("Usedcars.co.mw has finished.", Ui.Run(() => dialog.Controls[0].Text));
        Ui.Run(dialog.Close);
        Ui.Until(() => Ui.Field<Control>(form, "Category").Enabled);

        Lead[] leads = Ui.Field<ResultGrid>(form, "Result").Datas.ToArray();
        Assert.Equal(new[] { "Blantyre", "Zomba" }, leads.Select(x => x.City));
        Assert.Equal(new[] { "0999123456", "0888765432" }, leads.Select(x => x.Phone));
        Assert.Equal(new[] { "1", "2" }, menu.Counts);
        Assert.Equal(2, Ui.Field<ProgressBar>(form, "Progres").Value);
        string[] logs = form.Session.Logs.Select(x => x.Message).ToArray();
        Assert.Contains(logs, x => x.EndsWith("/gone," + CT.Current.DetailDataNotFound));
        Assert.Contains(logs, x => x.EndsWith("/same," + CT.Current.DuplicateData));
        AppSession saved = Ui.Saved(plugin);
        Assert.Equal(CT.Current.Completed, saved.LastProcess);
        Assert.Equal(2, saved.Results.Count);
        Assert.Empty(saved.Targets);
        Ui.Run(plugin.PluginForm().Close);
    }

    [Fact]
    public void StopKeepsTheRemainingTargetsAndTheNextOpenResumesThem()
    {
        var menu = new Menu();
        AppPlugin plugin = null;
        menu.OnCount = () => Ui.Field<Button>(plugin.FrmPlugin, "BtnProses").PerformClick();
        plugin = Ui.Open("stop", menu, session => Site.Setup(session, "/a", "/d"));

        Ui.Run(() => plugin.Start());
        Ui.Until(() => Ui.Field<Control>(plugin.FrmPlugin, "Category").Enabled);
        AppSession saved = Ui.Saved(plugin);
        Assert.Equal("continue", saved.LastProcess);
        Assert.Equal(new[] { Site.Root + "/d" }, saved.Targets.Select(x => x.Url));
        Ui.Run(plugin.PluginForm().Close);

        var again = Ui.Open("stop", new Menu());
        Ui.Run(Ui.Dialog<Form>().Close);
        Ui.Until(() => Ui.Field<Control>(again.FrmPlugin, "Category").Enabled);
        Assert.Equal(new[] { "0999123456", "0888765432" }, Ui.Saved(again).Results.Select(x => x.Phone));
        Ui.Run(again.PluginForm().Close);
    }

    [Fact]
    public void OptionsDialogShowsAndChangesTheSessionsSettings()
    {
        var plugin = Ui.Open("options", new Menu(), session => session.Cfg.Username = "amy");

        Ui.Post(Ui.Field<Button>(plugin.FrmPlugin, "BtnOtherOptions").PerformClick);
        var dialog = Ui.Dialog<FrmUsedcarsCoMwSetting>();
        Ui.Run(() =>
        {
            Assert.Equal("amy", Ui.Field<UITextBox>(dialog, "Username").Text);
            Assert.Equal(new AppSettings().PhoneFormat, Ui.Field<UIComboBox>(dialog, "PhoneFormat").Text);
            Assert.Equal(CT.Current.Options, dialog.Text);
            Ui.Field<UITextBox>(dialog, "FilterPhoneInitial").Text = "99";
            Assert.Equal("99", plugin.FrmPlugin.Session.Cfg.FilterPhoneInitial);
            Assert.Contains("99", Ui.Field<UILabel>(dialog, "FilterPhoneInitialInfo").Text);
            Ui.Field<UITextBox>(dialog, "IntervalDetailMax").Text = "9";
            Ui.Field<UISymbolButton>(dialog, "BtnReset").PerformClick();
            Assert.Equal("", Ui.Field<UITextBox>(dialog, "Username").Text);
            Assert.Equal("5", Ui.Field<UITextBox>(dialog, "IntervalDetailMax").Text);
            Ui.Field<UICheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
            dialog.Close();
        });
        Ui.Until(() => !dialog.Visible);
        Assert.True(Ui.Saved(plugin).Cfg.IsSaveOnlyHasPhone);
        Ui.Run(plugin.PluginForm().Close);
    }

    [Fact]
    public void ResetCountClearsTheResultsAndTellsTheMenu()
    {
        var menu = new Menu();
        var plugin = Ui.Open("reset", menu, session =>
        {
            session.Results.Add(new Lead { Phone = "0999123456" });
            session.JmlInsert = 1;
        });

        Ui.Run(plugin.ResetCount);
        AppSession saved = Ui.Saved(plugin);
        Assert.Empty(saved.Results);
        Assert.Equal(0, saved.JmlInsert);
        Assert.Empty(Ui.Field<ResultGrid>(plugin.FrmPlugin, "Result").Datas);
        Assert.Equal(new[] { "0" }, menu.Counts);
        Ui.Run(plugin.PluginForm().Close);
    }
}
