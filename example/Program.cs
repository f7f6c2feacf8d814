// The host's part, and no more: it loads the plug-in for one account, shows its window and starts it.
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

public class Menu
{
    public void FatherAddCount(Account account, string count)
    {
        Console.WriteLine($"{account.Code}-{account.Id}: {count} leads");
    }
}

static class Program
{
    [STAThread]
    static void Main()
    {
        var plugin = new AppPlugin(new Account { Code = "usedcars", Id = "1" }, new Menu());
        Form form = plugin.PluginForm();
        form.Shown += (s, e) => plugin.Start();
        Application.Run(form);
    }
}
