/*
 * Visits each queued target page in turn in the embedded browser and reads a lead's name, photo,
 * address, phone and website from it. The lead goes into the result grid unless a lead with the
 * same URL or the same identifier is already there. Progress lives in the shared Session: each
 * handled target is removed from Session.Targets, and the session is saved after every added lead,
 * so a later run resumes with the targets that remain. The loop ends early as soon as
 * Session.IsProcessing turns false, which the Stop button does through StopScrape. After the last
 * target it unlocks the form, waits briefly for pending results and reports completion.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Microsoft.Web.WebView2.Core;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using MessageBox = Sunny.UI.UIMessageBox;
using Mapster;

namespace Obsalin
{
    public partial class FrmNewhomesforsaleCoUk : FrmWithCallBack
    {
        /// <summary>
        /// Built on first use, then kept for the form's lifetime. It calls a member on FrmMenu at
        /// run time, passing the account and the current result count as text.
        /// </summary>
        private static CallSite<Action<CallSite, object, Account, string>> accountStatusSite;

        /// <summary>
        /// Nothing awaits this async void method, so every exception is caught inside it.
        /// NomerLooping records the last step reached, and the catch block logs that step with the
        /// message.
        /// </summary>
        public override async void CallBack()
        {
            int NomerLooping = 0;
            Session.LastProcess = "";

            string url = "";

            try
            {
                NomerLooping = 1;
                int index = 0;
                // Taken once before the loop. Targets removed during the run do not change it, so
                // the log reads "index of total" against the starting count.
                int total = Session.Targets.Count;

                // Saved results are loaded into the grid on the UI thread first, so the duplicate
                // checks below also see leads from earlier runs.
                Invoke(new Action(() =>
                {
                    Result.AddDatas(Session.Results);
                }));

                NomerLooping = 2;
                // The loop runs over a copy because Session.Targets is shrunk with RemoveAll
                // inside it; enumerating the live list while it changes would throw.
                List<LeadTarget> Targets = Session.Targets.ToList();

                foreach (var targetItem in Targets)
                {
                    // The stop flag is checked both before and after navigation. A Stop between
                    // targets, or during a page load of up to 30 seconds, then ends the run before
                    // more data is touched.
                    if (!Session.IsProcessing)
                    {
                        return;
                    }

                    NomerLooping = 3;
                    // Mapster copies the target's matching properties into a new Lead.
                    Lead itemLead = targetItem.Adapt<Lead>();

                    index++;

                    url = itemLead.Url;

                    AddLog(string.Format("", CT.Current.GetDetail, index,
                        total, itemLead.Name), "");

                    await Browser.NavigateAndWaitAsync(itemLead.Url, loadTimeout: 30000);
                    if (!Session.IsProcessing)
                    {
                        return;
                    }

                    if (IsDevelopment)
                    {
                        App.IsiListKode(ToolId, 201, "", "");
                        App.IsiListKode(ToolId, 201, "", "");
                        App.IsiListKode(ToolId, 201, "", "");
                        App.IsiListKode(ToolId, 201, "", "");
                        App.IsiListKode(ToolId, 201, "", "");
                    }

                    // Property ExtId - Code
                    NomerLooping = 5;
                    // Cleared so the identifier is rebuilt below from this page's phone or name.
                    itemLead.ExtId = null;
                    itemLead.Category = Session.Category;
                    // Category

                    // Wait for the details
                    NomerLooping = 6;
                    // Each selector comes from App.ProsesCode for this tool, and the built-in
                    // value is used when that returns null or empty. The same pattern repeats for
                    // the name, photo, address and phone.
                    string waitCode = App.ProsesCode(this.ToolId, StringHelper.CoreHelper("(å°æ½‘å¨æ‚å¨å¯‘æ‘è¦æŽ…æŽ‰æŽå«æŠæ‰æå©æŽˆæŽ‰å¨æŽå¨æŽ·"));
                    if (string.IsNullOrEmpty(waitCode))
                        waitCode = StringHelper.CoreHelper("å¯ˆå¯å­å¯•å¯å¯—å¯…å°å°„");
                    // If the details element does not appear within 30 seconds, the target is
                    // skipped. It stays in Session.Targets, so a later run tries it again.
                    var details = await WebView2Helper.WaitElementSafe(Driver, waitCode, true, 30000);
                    if (details == null)
                    {
                        AddLog(CT.Current.WaitExtract, StringHelper.CoreHelper("æƒ¤æƒæƒ§æƒ æ‚æƒæ·æ€æˆæˆ˜æˆæ€æˆæˆš"), true);
                        continue;
                    }

                    // Property Name
                    NomerLooping = 7;
                    string nameCode = App.ProsesCode(this.ToolId, StringHelper.CoreHelper("ã·ã¡ã±ã ã´ã²ã¢ã±ã²ã¡ã«ã¼ã ã½ã²ã«ã½ã²ã¹ã¹ã¥"));
                    if (string.IsNullOrEmpty(nameCode))
                        nameCode = StringHelper.CoreHelper("ã·ã¡ã±ã ã´ã²ã¢ã±ã²ã¡ã«ã¼ã ã½ã²ã«ã½ã²ã¹ã¹ã¥");
                    // The name is looked up on the whole page through Driver, while the photo,
                    // address and phone are searched only inside the details element.
                    var title = await WebView2Helper.FindElementSafe(Driver, nameCode, true);
                    if (title != null)
                    {
                        itemLead.Name = await title.EvaluateFunctionAsync<string>(StringHelper.CoreHelper("à¼à¼¶à¼®à¼·à¼¼àº—à»à»‡à¼à¼©à¼»à¼¦à¼’à¼¿à¼¦à»‡à»‡àºàº›à¼¢à¼¼à¼¦à¼¢à¼¼à¼´à¼»à¼¼à¼¹à¼¢à¼»à¼¥à¼¾à¼“àº—à¼¡à¼–à¼šàº—"), title);

                        itemLead.Name = global::Extensions.ReplaceByEmpty(itemLead.Name, new string[]
                        {
                            "âŸ"
                        });
                    }

                    NomerLooping = 9;
                    string photoCode = App.ProsesCode(this.ToolId, StringHelper.CoreHelper("à½à½¿à½©à½ à¾à½¿à½±à½´à½–à¼†à¼†à¼†à¾à½ºà½¶à¼à¼à¼"));
                    if (string.IsNullOrEmpty(photoCode))
                        photoCode = StringHelper.CoreHelper("ጬጬጏጯጬጯ–ጻጷጵ–ጲጵጺጲጶ");
                    // Only the first match is used. With no match, the field keeps whatever value
                    // came over from the target.
                    var listPhotos = await details.XPathAsync(photoCode);
                    if (listPhotos.Length > 0)
                    {
                        itemLead.Photo = await listPhotos[0].EvaluateFunctionAsync<string>(StringHelper.CoreHelper("ãŸºãŸºãŽ£ãŽ¡ãŸ¸ãŽ”ãŸ»ãŽ®ãŒ”ãŸ¥ãŽ­ãŸ»ãŽ±ãŽ²ãŸ¥ãŽ‚"), listPhotos[0]);
                    }

                    NomerLooping = 11;
                    string addressCode = App.ProsesCode(this.ToolId, StringHelper.CoreHelper("ã…“ã… ã…£ã…”ã…£ã…˜ã…–ã…Ÿã…˜ã…•ã…‘ã…¡ã… ã… ã…¤ã…¥ã…’ã…¡ã…¥ã…˜ã…¤ã…¤ã…¡ã…¤ã…¤ã…”ã…¥ã…˜ã… ã… ã…£"));
                    if (string.IsNullOrEmpty(addressCode))
                        addressCode = StringHelper.CoreHelper("á„Ìá„¤á„Žá…µá„Ìá„¤á„˜á„á„žì††í‹„í‡†íŒˆì„’ìš·á„Ìá„¤á„˜á„Žá…¡í‹—í‹”í‡Ÿí…µíŒˆë®¶");
                    var listAddresses = await details.XPathAsync(addressCode);
                    if (listAddresses.Length > 0)
                    {
                        itemLead.Address = await listAddresses.First().EvaluateFunctionAsync<string>(StringHelper.CoreHelper("á„£á„¡á„á„±á„§á„¡á„ˆá„‹á„µá„Ž" + " á„Œá„¡á„‰á„´á„Žá„¡á„ºá†¨" + " á„¡á„¹á„…á„µá„žá„¡á„»á†¨" + " á„žá„µá„®á„€á„µá†«" + " á„›á„©á„¡á„²á†¯"), listAddresses.First());

                        // With three or more parts, the last part is ignored. The city is the
                        // third-from-last part, keeping only the text after its last hyphen, and
                        // the state is the second-from-last part. For example, ["12 Road", "Old -
                        // Town", "County", "Code"] gives City "Town" and State "County". Split
                        // always returns at least one element, so one of the branches below always
                        // applies.
                        string[] arrAddress = itemLead.Address.Split("ß", StringSplitOptions.None);

                        if (arrAddress.Length >= 3)
                        {
                            itemLead.City = arrAddress[arrAddress.Length - 3].Trim().Split('-').Last().Trim();
                            itemLead.State = arrAddress[arrAddress.Length - 2].Trim();
                        }
                        else if (arrAddress.Length == 2)
                        {
                            itemLead.City = arrAddress[0].Trim();
                            itemLead.State = arrAddress[1].Trim();
                        }
                        else if (arrAddress.Length == 1)
                        {
                            itemLead.City = arrAddress[0].Trim();
                            itemLead.State = string.Empty;
                        }

                        // Set for every lead whose address was found.
                        itemLead.Country = StringHelper.CoreHelper("ì™‰ì™Ÿì™”ì™œì™ˆì™šì…¨ì”ì™¨ì™žì™”ì™Ÿì™ì™Œì™¤");
                    }

                    bool isDuplicate = false;

                    NomerLooping = 12;
                    string phoneCode = App.ProsesCode(this.ToolId, StringHelper.CoreHelper("å¸‰å¸œå¸Žå¸™å¸†å¸–åž„å¸Žå¸™åž‚å¸„å¸ƒå¸ˆå¸ˆå¸©"));
                    if (string.IsNullOrEmpty(phoneCode))
                        phoneCode = StringHelper.CoreHelper("å¸‰å¸œå¸Žå¸™å¸†å¸–åž„å¸Žå¸™åž‚å¸„å¸ƒå¸ˆå¸ˆå¸©");
                    var phoneList = await details.XPathAsync(phoneCode);
                    if (phoneList.Length > 0)
                    {
                        itemLead.Phone = await phoneList.First().EvaluateFunctionAsync<string>(StringHelper.CoreHelper("à¦à¦±à¦±à¥ˆà§¿à¦¿à§²ðˆŸ˜à¥¿àª–àªŽàªŽàª˜àª«àªŽàª˜àª’àª•à¦¿à¦–à¦¿à§²ðˆŸ˜"), phoneList.First());

                        // The listed characters are stripped before formatting. Phone2 is only
                        // formatted when the target already carried one, because nothing on this
                        // page sets it.
                        itemLead.Phone = global::Extensions.ReplaceByEmpty(itemLead.Phone, new string[]
                        {
                            "ä¸Š", "ã‰ ", "ï¹•",
                            "ê ·", "ê ¶", "î„¿", "êž",
                            "ì¥„"
                        });

                        if (!string.IsNullOrEmpty(itemLead.Phone))
                            itemLead.Phone = StringHelper.FormatPhone(itemLead.Phone, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);
                        if (!string.IsNullOrEmpty(itemLead.Phone2))
                            itemLead.Phone2 = StringHelper.FormatPhone(itemLead.Phone2, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);
                        // The URL check runs only when a phone was found. A lead whose URL is
                        // already in the grid is logged, its target is dropped, and the steps that
                        // follow treat it as a duplicate.
                        if (!string.IsNullOrEmpty(itemLead.Phone))
                        {
                            var oldItem = Result.Datas.Where(x => x.Url == itemLead.Url).FirstOrDefault();
                            if (oldItem != null)
                            {
                                AddLog(string.Format(StringHelper.CoreHelper("âƒŽâƒœâƒ‘âƒ—âƒŸâƒ’â„âƒ¡âƒ â„âƒ¤âƒ’âƒ¤âƒœâƒâƒ‘âƒ¦âƒ‘âƒ¤âƒšâƒ â„â‚â¤âƒœâƒ¦âƒœâ„âƒ¤âƒŸ"), NomerLooping, itemLead.Url), StringHelper.CoreHelper("â“›â“žâ“¢â“£"));
                                Session.Targets.RemoveAll(x => x.Url == itemLead.Url);
                                isDuplicate = true;
                            }
                        }
                    }

                    if (!isDuplicate)
                    {
                        NomerLooping = 15;
                        // The website is read from the whole page, not from the details element.
                        var websiteList = await Driver.XPathAsync("");
                        if (websiteList.Length > 0)
                        {
                            itemLead.Website = await websiteList[0].EvaluateFunctionAsync<string>("", websiteList[0]);
                        }

                        // ExtId was cleared above, so this branch always runs. The phone is
                        // preferred, then the name, otherwise the empty string.
                        if (string.IsNullOrEmpty(itemLead.ExtId))
                        {
                            if (!string.IsNullOrEmpty(itemLead.Phone))
                            {
                                itemLead.ExtId = itemLead.Phone;
                            }
                            else if (!string.IsNullOrEmpty(itemLead.Name))
                            {
                                itemLead.ExtId = itemLead.Name;
                            }
                            else
                            {
                                itemLead.ExtId = "";
                            }
                        }

                        if (!string.IsNullOrEmpty(itemLead.ExtId))
                        {
                            // A second duplicate test compares the identifier with every lead
                            // already in the grid.
                            Lead oldItem = Result.Datas.Where(c => c.ExtId == itemLead.ExtId).FirstOrDefault();
                            if (oldItem != null)
                            {
                                AddLog(string.Format(CT.Current.DuplicateData,
                                    NomerLooping, itemLead.Url, CT.Current.DuplicateData), StringHelper.CoreHelper("ê°Ÿê ¼ê ›ê ˜ê ’ê €ê ¸ê ­ê ¡ê ´ê °ê °ê °ê Œ"));
                                Session.Targets.RemoveAll(x => x.Url == itemLead.Url);
                                isDuplicate = true;
                            }
                        }
                    }

                    if (!isDuplicate)
                    {
                        NomerLooping = 16;
                        // A lead with an empty ExtId (no phone and no name) is neither added nor
                        // removed from Session.Targets, though progress still advances below.
                        if (!string.IsNullOrEmpty(itemLead.ExtId))
                        {
                            NomerLooping = 19;
                            Session.Targets.RemoveAll(x => x.Url == itemLead.Url);
                            Result.AddData(itemLead);

                            // Column widths in pixels that GetAllData applies when it redraws the
                            // grid.
                            TabResult tabRes = new TabResult();
                            tabRes.Name = 250;
                            tabRes.Phone = 150;
                            tabRes.City = 170;
                            tabRes.Address = 100;
                            tabRes.State = 130;

                            Invoke(new Action(() =>
                            {
                                Result.GetAllData(tabRes);
                            }));
                            Session.LastUpdate = DateTime.Now;

                            // Saving after each added lead keeps the session file in step with the
                            // targets just removed.
                            SaveSession(false);

                            if (accountStatusSite == null)
                            {
                                accountStatusSite = CallSite<Action<CallSite, object, Account, string>>.Create(Binder.InvokeMember(CSharpBinderFlags.ResultDiscarded, StringHelper.CoreHelper("ãªµã¤¨ãœ¨ãª¦ã©¤ãŸ”ãŸœãŸ”ãŸ–ãªµã¤¨ãœ¨ãª¦ã©¤"), null, typeof(FrmNewhomesforsaleCoUk), new CSharpArgumentInfo[]
                                                {
                                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                                                }));
                            }

                            accountStatusSite.Target(accountStatusSite, this.FrmMenu, this.Account, this.Result.Datas.Count.ToString());
                        }

                        NomerLooping = 17;
                        // Advances for every target that is not a duplicate. GetDetail set the
                        // bar's maximum to the starting target count.
                        this.Invoke(new Action(() => { this.Progres.Value += 1; }));

                        NomerLooping = 18;
                        // Tampilkan Ke Log
                        if (this.Session.IsDebug)
                        {
                            this.AddLog(JsonConvert.SerializeObject(itemLead), "");
                        }

                        if (this.Session.IsProcessing == false)
                        {
                            return;
                        }
                    }

                    NomerLooping = 19;
                    // A random pause, in seconds, between the configured minimum and maximum,
                    // shown as a countdown. It also follows skipped duplicates, but not the
                    // earlier continue when details are missing.
                    int delay = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin,
                        Session.Cfg.IntervalDetailMax);

                    ShowWaiting(delay);
                    await Task.Delay(delay * 1000);
                }

                NomerLooping = 20;
                // StopScrape clears IsProcessing, unlocks the controls and saves. Clearing
                // LastProcess means ui() will not resume the detail stage the next time the window
                // opens.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = "";
                Session.LastUpdate = DateTime.Now;
                SaveSession(false);

                NomerLooping = 21;
                // Polls every 100 ms, 100 times at most (10000 ms), until no result has Progres
                // below 2.
                int timeout = 10000;
                for (int waitIndex = 0; waitIndex < timeout / 100; waitIndex++)
                {
                    int totalAntri = Result.Datas.Where(x => x.Progres < 2).Count();
                    if (totalAntri == 0)
                    {
                        break;
                    }

                    await Task.Delay(100);
                }

                NomerLooping = 22;

                // Navigates the browser back to the last target page visited.
                Browser.WebView.CoreWebView2.Navigate(url);

                string Completed = CT.Current.Completed.Replace(StringHelper.CoreHelper("ê¨•ê¯ê ‰ê "), ToolName);
                AddLog(Completed, StringHelper.CoreHelper("ïº‹ï¹ï º"));
                ShowSuccessDialog(Completed, true);
            }
            catch (Exception ex)
            {
                // Errors end the run here with the step number and message logged. StopScrape is
                // not called on this path.
                AddLog(string.Format("", NomerLooping, ex.Message), StringHelper.CoreHelper("ê¤‡ê« ê«ê¤•"));
            }
        }
    }
}
