/*
 * Works through a snapshot of the session's targets one at a time. Each detail page is opened in
 * the embedded browser, and the city is read and the phone revealed through configured scripts.
 * Both phone fields are then normalised. A lead is either dropped as a duplicate or added to
 * Result and saved with the session. Each handled target is removed from Session.Targets, so a
 * saved session keeps only the unhandled ones. After the loop the run is stopped and saved, and
 * the code waits briefly for results to reach Progres 2 before returning to the last page and
 * reporting completion.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Dom;
using Mapster;
using Newtonsoft.Json;
using Obsalin.Shared;
using Obsalin.Shared.Help;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmUsedcarsCoMw : FrmWithCallBack
    {
        #region 爬虫

        /// <summary>
        /// 爬取详情页面
        /// </summary>
        /// <returns></returns>
        private async Task StartScrape()
        {
            // Stage marker written into log lines, including the catch, so a failure shows how far
            // the current target got; its values are labels, not a sequence.
            int step = 0;

            Session.LastProcess = "准备开始";

            // Url of the most recently started target, reopened after the loop; stays empty when
            // there were no targets.
            string lastUrl = "";

            #region 爬取详情页面

            try
            {
                step = 1;
                int index = 0;
                // Count taken once before the loop; it sets the progress maximum and the total in
                // each "[index/total]" log line.
                int total = Session.Targets.Count;
                //更新总数后才开始处理
                Invoke(new Action(() => { Progres.Maximum = total; }));

                step = 2;
                // The loop iterates a copy because Session.Targets is modified inside it by
                // RemoveAll; enumerating the live list would throw on the first removal.
                var targets = Session.Targets.ToList();
                foreach (var target in targets)
                {
                    //判断是否是手动停止
                    if (!Session.IsProcessing)
                        return;

                    step = 3;
                    // Adapt maps the target into a separate Lead, so the edits below go to item
                    // rather than to the target entry.
                    var item = target.Adapt<Lead>();
                    index = index + 1;

                    lastUrl = item.Url;
                    AddLog($"匹配[{CT.Current.GetDetail}]:[{index}/{total}],{item.Name}");

                    // Navigation waits up to 30000 ms, followed by a 500 ms pause before the page
                    // is queried.
                    await Browser.NavigateAndWaitAsync(item.Url, 30000);
                    await Task.Delay(500);

                    //判断是否是手动停止
                    if (!Session.IsProcessing)
                        return;

                    step = 4;
                    // If the element from PhoneScript is found, the page counts as having no
                    // detail data. The target is removed without a lead being stored or the
                    // progress bar moving, but the interval wait below still runs.
                    var notFound = await Driver.FindElementSafe(Session.Cfg.PhoneScript, true);
                    if (notFound != null)
                    {
                        AddLog($"[{step}],{item.Url},{CT.Current.DetailDataNotFound}");

                        Session.Targets.RemoveAll(x => x.Url == item.Url);
                    }
                    else
                    {
                        step = 5;
                        item.Name = "";
                        step = 9;
                        // Waits up to 30 s for the DetailDataExpect element. If it appears,
                        // CityScript is evaluated on it and the text between CityDbExpect and
                        // CityDbExpectEnd becomes City. Otherwise City keeps its mapped value.
                        var cityElement = await Driver.WaitElementSafe(Session.Cfg.DetailDataExpect, true, 30000);
                        if (cityElement != null)
                        {
                            item.City = StringHelper.GetBetween(await cityElement.EvaluateFunctionAsync<string>(Session.Cfg.CityScript, cityElement),Session.Cfg.CityDbExpect,Session.Cfg.CityDbExpectEnd);
                           
                        }

                        step = 10;
                        var phoneButton = await Driver.FindElementSafe(Session.Cfg.PhoneButtonScript, true);
                        if (phoneButton != null)
                        {
                            // After the click, a 3 s pause gives the page time to show the number
                            // before DetailPhoneScript is queried.
                            await phoneButton.ClickAsync();
                            await Task.Delay(3000);
                            var phoneElement = await Driver.FindElementSafe(Session.Cfg.DetailPhoneScript, true);
                            if (phoneElement != null)
                            {
                                item.Phone = await phoneElement.GetInnerTextAsync();

                                //排除掉奇怪的手机号（再点击显示之后，又被隐藏了）
                                if (!string.IsNullOrEmpty(item.Phone) && item.Phone.Contains("<mask>"))
                                {
                                    // A phone containing the marker text is kept only when its
                                    // first four characters equal the prefix literal; otherwise it
                                    // is cleared and treated as missing.
                                    string prefix = item.Phone.Substring(0, 4);
                                    if (prefix != "<prefix>")
                                        item.Phone = null;
                                }
                            }
                        }

                        step = 15;
                        item.Country = "";
                        item.Search = Session.SearchKeyword;
                        item.Category = Session.Category;

                        step = 16;
                        // The prefix is taken from PhoneFormat between the two markers and reused
                        // in every pattern for both phone fields.
                        string phonePrefix = StringHelper.GetBetween(Session.Cfg.PhoneFormat, "<start>", "<end>"); //手机号前几位
                        step = 17;
                        if (!string.IsNullOrEmpty(item.Phone))
                        {
                            // A phone not already matching the expected shape has the length-based
                            // pattern stripped and the prefix put in front. Separator characters
                            // in both ASCII and full-width forms are then removed. Finally every
                            // run of digits ending in the prefix is deleted.
                            if (!System.Text.RegularExpressions.Regex.IsMatch(item.Phone, @"\d{10,11}" + phonePrefix + "<sep>" + phonePrefix))
                            {
                                string pattern = "<head>" + phonePrefix.Replace("<fill>", "").Length + "<tail>";
                                string rest = System.Text.RegularExpressions.Regex.Replace(item.Phone,
                                    pattern, "");
                                item.Phone = phonePrefix + rest;
                            }

                            item.Phone = item.Phone.ReplaceByEmpty("*", "＊", ",", "，", "-", "－");

                            string cleanPattern = @"\d*" + phonePrefix;
                            item.Phone = System.Text.RegularExpressions.Regex.Replace(item.Phone, cleanPattern, "");
                        }

                        step = 18;
                        // Phone2 goes through the same three steps as Phone. It is only non-empty
                        // if the mapped lead already carried it.
                        if (!string.IsNullOrEmpty(item.Phone2))
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(item.Phone2,
                                    @"\d{10,11}" + phonePrefix + "<sep>" + phonePrefix))
                            {
                                string pattern = "<head>" + phonePrefix.Replace("<fill>", "").Length + "<tail>";
                                string rest = System.Text.RegularExpressions.Regex.Replace(item.Phone2,
                                    pattern, "");
                                item.Phone2 = phonePrefix + rest;
                            }

                            item.Phone2 = item.Phone2.ReplaceByEmpty("*", "＊", ",", "，", "-", "－");

                            string cleanPattern = @"\d*" + phonePrefix;
                            item.Phone2 = System.Text.RegularExpressions.Regex.Replace(item.Phone2, cleanPattern, "");
                        }

                        step = 21;
                        //格式化成座机
                        if (!string.IsNullOrEmpty(item.Phone))
                            item.Phone = StringHelper.FormatPhone(item.Phone, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);

                        if (!string.IsNullOrEmpty(item.Phone2))
                            item.Phone2 = StringHelper.FormatPhone(item.Phone2, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);

                        //电话不能重复
                        if (item.Phone == item.Phone2)
                        {
                            item.Phone2 = null;
                        }

                        //没有电话1，把电话2，赋值给电话1
                        if (string.IsNullOrEmpty(item.Phone))
                        {
                            item.Phone = item.Phone2;
                            item.Phone2 = null;
                        }

                        step = 30;
                        //查重
                        var duplicate = Result.Datas.Where(x => x.Matching(item.Phone, item.Phone2)).FirstOrDefault();

                        if (duplicate != null)
                        {
                            AddLog($"[{step}],{item.Url},{CT.Current.DuplicateData}",
                                "");
                            Session.Targets.RemoveAll(x => x.Url == item.Url);
                        }
                        else
                        {
                            step = 26;
                            // The target is removed before the data is added and the session
                            // saved, so the saved session no longer lists it as pending.
                            Session.Targets.RemoveAll(x => x.Url == item.Url);
                            Result.AddData(item);
                            Session.LastUpdate = DateTime.UtcNow;
                            SaveSession(false);

                            ((dynamic)FrmMenu).FatherAddCount(Account, Result.Datas.Count.ToString());
                            step = 27;
                            // Invoke marshals the progress update onto the UI thread; only stored
                            // leads advance the bar.
                            Invoke(new Action(() => { Progres.Value += 1; }));

                            step = 28;
                            if (Session.IsDebug)
                                AddLog(JsonConvert.SerializeObject(item));

                            //判断是否是手动停止
                            if (!Session.IsProcessing)
                                return;
                        }
                    }

                    //等待搜索间隔时间
                    step = 22;
                    // Waits a random number of seconds between IntervalDetailMin and
                    // IntervalDetailMax after every target, whether it was stored, skipped or not
                    // found.
                    int count = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin,
                        Session.Cfg.IntervalDetailMax); //秒数

                    ShowWaiting(count);
                    await Task.Delay(count * 1000);
                    
                }

                step = 23;
                // Reached only when the loop finishes without a manual stop. The run is stopped,
                // periodic saving disabled and the completed state saved.
                StopScrape();
                timerSaveSetting.Enabled = false;

                Session.LastProcess = CT.Current.Completed;

                Session.LastUpdate = DateTime.UtcNow;
                SaveSession(false);

                step = 24;
                int timeout = 10000;
                int retry = 0;
                // Polls every 100 ms for at most 10000 / 100 = 100 rounds, about 10 s. It exits
                // sooner once no result has Progres below 2.
                while (retry < timeout / 100 && Result.Datas.Any(x => x.Progres < 2))
                {
                    await Task.Delay(100);
                    retry++;
                }

                step = 25;
                // Reopens the last visited page without waiting for navigation to finish.
                Browser.WebView.CoreWebView2.Navigate(lastUrl);

                string message = CT.Current.Completed.Replace("<tool-name>", ToolName);
                AddLog(message);
                ShowSuccessDialog(message, true);
            }
            catch (Exception ex)
            {
                // Any exception ends the whole run at that point. Only the stage and message are
                // logged; the completion steps above are not run.
                AddLog($"[{step}],{ex.Message}", "");
            }

            #endregion
        }

        #endregion
    }
}
