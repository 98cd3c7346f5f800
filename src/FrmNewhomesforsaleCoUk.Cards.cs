/*
 * Pages through a listing search in the embedded browser, collecting one LeadTarget per new
 * listing into Session.Targets. Each pass clicks two optional page elements, finds the listing
 * cards, reads a name and URL from each card and derives an id from the URL. It then moves to the
 * next page until Session.TargetLimit is reached, no next button exists, or a page yields no
 * cards. Every selector comes from App.ProsesCode for ToolId, with a built-in fallback when that
 * returns null or empty.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Obsalin
{
    public partial class FrmNewhomesforsaleCoUk : FrmWithCallBack
    {
        /// <summary>
        /// Runs until a break or return; any exception ends the whole scrape after one log entry,
        /// with no retry.
        /// </summary>
        private async Task ScrapeAsync()
        {
            // Set to 0, 2 to 5, 7 to 9 and 11 to 13 as the pass advances, so the error log shows
            // the last step reached.
            int scrapePhase = 0;
            // One DataList serves every card on every page; its Name and Url are overwritten only
            // when a title element is found.
            var card = new DataList();
            try
            {
                while (true)
                {
                    // In development mode these five entries are registered for ToolId under group
                    // 197 on every pass, before the lookups below read codes for the same tool.
                    if (IsDevelopment)
                    {
                        App.IsiListKode(ToolId, 197, Module1.SERT("", 644587459), Module1.SERT("よる", 1507032175));
                        App.IsiListKode(ToolId, 197, Module1.SERT("ᶦᶄᶕᶭᶈᶒᶕᶾᶢᶍᶎᶒᶄᶠᶅᶒ", 944446945), Module1.SERT("", 385039705));
                        App.IsiListKode(ToolId, 197, Module1.SERT("", 2100299679), Module1.SERT("", 1489131903));
                        App.IsiListKode(ToolId, 197, Module1.SERT("", 1953405274), Module1.SERT("", 176508215));
                        App.IsiListKode(ToolId, 197, Module1.SERT("", 1580150224), Module1.SERT("", 1016234628));
                    }

                    string proseskode = App.ProsesCode(ToolId, Module1.SERT("ꁶ羶觮侣みおねるにやをはけち", 1464446041));
                    if (string.IsNullOrEmpty(proseskode))
                    {
                        proseskode = Module1.SERT("", 1062500907);
                    }

                    // A null result means the element was not found, and the click is then
                    // skipped.
                    var root = await WebView2Helper.FindElementSafe(Driver, proseskode, true);
                    if (root != null)
                    {
                        await root.ClickAsync();
                    }

                    scrapePhase = 2;
                    string secondKode = App.ProsesCode(ToolId, Module1.SERT("ڱړڂںڟڅڂکڵښڙڅړڷڒڅ", 1810368246));
                    if (string.IsNullOrEmpty(secondKode))
                    {
                        secondKode = Module1.SERT("", 2065035683);
                    }

                    var secondBtn = await WebView2Helper.FindElementSafe(Driver, secondKode, true);
                    if (secondBtn != null)
                    {
                        // The click task is discarded, so the card search starts without waiting
                        // for this click to finish.
                        _ = secondBtn.ClickAsync();
                    }

                    // The listing cards of this page
                    scrapePhase = 3;
                    string cardXPathKode = App.ProsesCode(ToolId, Module1.SERT("殥常だぬするのぽのほっどおねらややぬぬすたいるぬほ常殥みぬみぬどみらぜやを", 393843037));
                    if (string.IsNullOrEmpty(cardXPathKode))
                    {
                        cardXPathKode = Module1.SERT("", 749214885);
                    }

                    var cardLinks = await WebView2Helper.FindElementsSafe(Driver, cardXPathKode, true);
                    // An empty card list stops the scrape outright, even on a later page.
                    if (cardLinks.Length == 0)
                    {
                        AddLog(Module1.SERT("그그그", 427027619), Module1.SERT("儆儡儩儠", 978866511), true);
                        StopScrape();
                        return;
                    }

                    scrapePhase = 4;
                    foreach (var link in cardLinks)
                    {
                        // Checked before each card, so at most one target is added per check and
                        // the count stops at the limit.
                        if (Session.Targets.Count >= Session.TargetLimit)
                        {
                            break;
                        }

                        await link.EvaluateFunctionAsync(Module1.SERT("ᡘ\u181D᠀᠃\u181Dᡘ᠓ᡎᡞᡏᡒᡑᡑᡴᡓᡉᡒᡫᡔᡘᡊ᠕᠔", 354424893));
                        scrapePhase = 5;
                        string nameKode = App.ProsesCode(ToolId, Module1.SERT("", 1671128399));
                        if (string.IsNullOrEmpty(nameKode))
                        {
                            nameKode = Module1.SERT("ᮁ᯸᯲᯳ᮮ¼๛เืๆๆษีไัฃ฿โ์฿฿ัฃ฿รๆวัๆฦหรๆือไำฆฬ", 652189068);
                        }

                        // The title XPath is evaluated relative to the current card element.
                        var title = await link.XPathAsync(nameKode);
                        if (title.Length > 0)
                        {
                            card.Name = await title[0].EvaluateFunctionAsync<string>(Module1.SERT("代ふ疹ぬはか脅脅", 591433825), title[0]);
                            card.Url = await title[0].EvaluateFunctionAsync<string>(Module1.SERT("絛高坦񂛬񌭵切坷坷切卙卙坷卿卙", 1453256552), title[0]);
                        }

                        scrapePhase = 7;
                        if (!string.IsNullOrEmpty(card.Url))
                        {
                            scrapePhase = 8;
                            string[] idArray = card.Url.Split(new char[] {  '/' });
                            if (idArray.Length > 6)
                            {
                                string extId = idArray[6];
                                // A linear scan of all targets, so an id met again on any later
                                // page is added only once.
                                int count = Session.Targets.Where(x => x.ExtId == extId).Count();
                                if (count == 0)
                                {
                                    Session.Targets.Add(new LeadTarget(extId, card.Name, card.Url, ToolCode, Session.SearchKeyword));
                                }
                            }
                        }
                    }

                    scrapePhase = 9;
                    if (Session.IsDebug)
                    {
                        AddLog(string.Format(Module1.SERT("ᖐᖡᖧᖥᗠᖻᗰᖽᗠᗭᗠᖻᗱᖽᗠᖥᖬᖥᖭᖥᖮᖴᖳᗠᗭᗠᖑᖵᖥᖵᖥᗠᖻᗲᖽᗠᖤᖡᖴᖡ", 333452736), Session.Page, cardLinks.Length, Session.Targets.Count), Module1.SERT("쮞쮹쮱쮸", 297716695), true);
                    }

                    scrapePhase = 11;
                    // Once the limit is reached the loop falls through to the final break without
                    // seeking another page.
                    if (Session.Targets.Count < Session.TargetLimit)
                    {
                        // The next page
                        scrapePhase = 12;
                        string nextKode = App.ProsesCode(ToolId, Module1.SERT("", 1065406951));
                        if (string.IsNullOrEmpty(nextKode))
                        {
                            nextKode = Module1.SERT("", 402032874);
                        }

                        var nextBtn = await WebView2Helper.FindElementSafe(Driver, nextKode, true);
                        if (nextBtn != null)
                        {
                            scrapePhase = 13;
                            await nextBtn.EvaluateFunctionAsync(Module1.SERT("昛坏坥坢坕坖", 1238911855));
                            // The same random value sets both waits: a delay of 3 gives 3000 ms
                            // after the first script and 6000 ms after the second.
                            int delay = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                            await Task.Delay(delay * 1000);
                            await nextBtn.EvaluateFunctionAsync(Module1.SERT("抏坈坖坏坡坓", 1982109274));
                            await Task.Delay(delay * 2000);

                            // The page number counts only pages reached through the next button.
                            Session.Page += 1;
                            continue;
                        }

                        // With no next button and the limit not reached, this is logged and the
                        // scrape ends.
                        AddLog(CT.Current.LimitResults, Module1.SERT("ᮑ᮶ᮾ᮷", 980425688), true);
                    }

                    break;
                }
            }
            catch (Exception ex)
            {
                // Logs the last phase reached and the exception message; the scrape is not
                // resumed.
                AddLog(string.Format(Module1.SERT("⼏姡姧姥❠堻好墽❠墭❠堻墱墽❠姰姬姰姭姰姮姴姳❠墭❠以墷姥墷姥❠堻墲墽❠妤姡姴姡::::{0}::::", 1752792358), scrapePhase, ex.Message), Module1.SERT("髙髮髮髳髮", 1683987100), true);
            }
        }
    }
}
