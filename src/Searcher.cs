/*
 * Drives Chrome through a registry search for one client: it fills the code field and, if set, the
 * name field inside the page's iframe, submits the form, and scans the result rows. The whole
 * search runs inside the constructor, so creating a Searcher blocks its thread until Chrome quits.
 * On the first matching row it flags the client, tries to capture the detail window's URL, then
 * counts the hit and updates UC_Search through the UI dispatcher. Navigation or lookup errors
 * outside the row loop leave the constructor as exceptions.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Search_Lannorio_System.UserControls;
using System;
using System.Threading;
using System.Windows;

namespace Search_Lannorio_System
{
    class Searcher
    {
        Client client;
        UC_Search userControl;

        public Searcher(Client client, UC_Search userControl)
        {
            this.client = client;
            this.userControl = userControl;
            Search();
        }

        private void Search()
        {
            var options = new ChromeOptions();
            options.AddArguments("no-sandbox");
            var service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;

            // Each client gets its own Chrome instance, quit when this method ends.
            using IWebDriver driver = new ChromeDriver(service, options);

            driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(30);
            driver.Navigate().GoToUrl("https://supreme.court.gov.ua/supreme/pro_sud/og_pov/");
            // The form lives inside an iframe, so every later lookup must run in that frame.
            driver.SwitchTo().Frame(driver.FindElement(By.CssSelector("body > div.container.content > iframe")));

            // With this implicit wait, FindElement polls up to 30 seconds and throws if the
            // element never appears.
            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(30);
            driver.FindElement(By.CssSelector("#edrpou")).SendKeys(client.Code);
            if (!string.IsNullOrEmpty(client.NameOrganization))
            {
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(30);
                driver.FindElement(By.CssSelector("#firmname")).SendKeys(client.NameOrganization);
            }
            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(30);
            var searchButton = driver.FindElement(By.CssSelector("#search"));
            var executor = driver as IJavaScriptExecutor;
            executor.ExecuteScript("arguments[0].click();", searchButton);

            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(30);
            // FindElements waits out the timeout only while no rows exist, then returns an empty
            // list, so an empty result costs about 30 seconds and leaves the client unflagged.
            var rows = driver.FindElements(By.CssSelector("#bank > tbody tr"));

            foreach (var item in rows)
            {
                var isMatch = false;
                try
                {
                    var cols = item.FindElements(By.TagName("td"));
                    
                    // Matches on the exact code in the third cell or the name inside the fourth.
                    // A client with no name matches on the code alone. Rows with fewer cells throw
                    // and are skipped.
                    if(cols[2].Text == client.Code || (!string.IsNullOrEmpty(client.NameOrganization) && cols[3].Text.Contains(client.NameOrganization)))
                    {
                        isMatch = true;
                        // The flag, wait and click run here on the search thread; the count and
                        // the view wait for the UI thread before the loop breaks out.
                        client.IsBankrut = true;
                        Thread.Sleep(5000);

                        try
                        {
                            item.Click();
                            // The row click should open a new window; the loop switches to the
                            // first other handle. If there is none, the current page's URL is
                            // stored; an error here keeps IsBankrut true and leaves Url unchanged.
                            var mainWindow = driver.CurrentWindowHandle;
                            foreach (var window in driver.WindowHandles)
                            {
                                if (mainWindow != window)
                                {
                                    driver.SwitchTo().Window(window);
                                    break;
                                }
                            }
                            client.Url = driver.Url;
                        }
                        catch
                        {

                        }

                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            SearchCounter.counter++;
                            userControl.MarkerPosition(client);
                        }));
                        
                    }
                }
                catch
                {

                }
                // Only the first matching row counts, so a client is counted once per search.
                if (isMatch) break;
            }
        }

        
    }
}
