/*
 * Builds rows for a volume table from a file of trades. GetItems and GetItemsSearch read one-shot
 * flags in Properties.Settings.Default, clear the flag they act on, and return a new
 * ObservableCollection copied from the shared list field. LoadTick reads the file named by the
 * stored OpenFileDialog into listTick and publishes its date range. CalculateData then cuts the
 * selected range into buckets, and FilterTicks turns each bucket into one HorizontalVolume row;
 * the rows, price limits and axis maxima go back into settings. CalculateDataSearch instead makes
 * one row per matching trade; both calculations read listTick, so a load has to fill it first.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;

namespace AllPrice
{
    public class AsyncDataProvider
    {
        /// <summary>
        /// Trades parsed by the last load, in file order. LoadTick stores this same object in the
        /// ListTick setting, and FilterTicks changes prices on its items in place.
        /// </summary>
        private List<MainWindow.Tick> listTick = new List<MainWindow.Tick>();
        /// <summary>
        /// One row per non-empty bucket from the current CalculateData call; it is cleared at the
        /// start of that call.
        /// </summary>
        private List<MainWindow.HorizontalVolume> listHorizontalVolume = new List<MainWindow.HorizontalVolume>();
        /// <summary>
        /// Longest price text seen so far; LoadTick does not reset it with the two lengths below.
        /// </summary>
        private int maxLengthPrice;
        /// <summary>
        /// Largest integer-digit and fraction-digit counts found in the prices; LoadTick resets
        /// both to 0 before reading.
        /// </summary>
        private int lengthFraction;
        private int lengthIntPart;
        /// <summary>
        /// Rows handed out by the getters. After CalculateData with Report 0 and no positive
        /// filter, it is the same object as listHorizontalVolume.
        /// </summary>
        private List<MainWindow.HorizontalVolume> list = new List<MainWindow.HorizontalVolume>();

        /// <summary>
        /// The order of checks matters. The begin-load flag wins and gives null with nothing
        /// computed. A set OpenDialog loads and calculates only while no trades are stored;
        /// otherwise it returns the current rows unchanged. The watch flag recalculates. With no
        /// flag set, the result is an empty collection.
        /// </summary>
        public ObservableCollection<MainWindow.HorizontalVolume> GetItems()
        {
            if (Properties.Settings.Default.IsBeginLoadData)
            {
                Properties.Settings.Default.IsBeginLoadData = false;
                return null;
            }
            if (Properties.Settings.Default.OpenDialog != null)
            {
                if (Properties.Settings.Default.ListTick == null)
                {
                    LoadTick();
                    CalculateData();
                }
                Properties.Settings.Default.OpenDialog = null;
                // The collection is built from a copy of list, so later changes to list don't
                // reach a result already returned.
                return new ObservableCollection<MainWindow.HorizontalVolume>(list);
            }
            else if (Properties.Settings.Default.IsWatch)
            {
                CalculateData(true);
                Properties.Settings.Default.IsWatch = false;
                return new ObservableCollection<MainWindow.HorizontalVolume>(list);
            }
            else return new ObservableCollection<MainWindow.HorizontalVolume>();
        }

        /// <summary>
        /// Uses the same one-shot flag handling as GetItems, but only the watch flag triggers work,
        /// and it runs the per-trade search instead of the bucketed calculation.
        /// </summary>
        public ObservableCollection<MainWindow.HorizontalVolume> GetItemsSearch()
        {
            if (Properties.Settings.Default.IsBeginLoadData)
            {
                Properties.Settings.Default.IsBeginLoadData = false;
                return null;
            }
            if (Properties.Settings.Default.IsWatch)
            {
                CalculateDataSearch();
                Properties.Settings.Default.IsWatch = false;
                return new ObservableCollection<MainWindow.HorizontalVolume>(list);
            }
            else return new ObservableCollection<MainWindow.HorizontalVolume>();
        }

        private void LoadTick()
        {
            OpenFileDialog fileDialog = Properties.Settings.Default.OpenDialog;
            // Each line is read by fixed positions. Characters 0 to 7 hold year, month and day,
            // and 9 to 14 hold hour, minute and second. From 16 on come price and volume,
            // separated by ';'.
            FileStream fstream = new FileStream(fileDialog.FileName, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fstream);
            lengthIntPart = 0;
            lengthFraction = 0;
            listTick.Clear();
            while (sr.Peek() != -1)
            {
                string item = sr.ReadLine();
                try
                {
                    // The decimal point is turned into a comma before parsing, and the float parse
                    // below uses the current culture.
                    string price = item.Substring(16).Split(';')[0].Replace('.', ',');
                    // The lengths are updated before time and volume are parsed, so a line that
                    // fails later still counts toward them.
                    maxLengthPrice = price.Length > maxLengthPrice ? price.Length : maxLengthPrice;
                    // A price with no fractional part sets the integer length outright and keeps the
                    // fraction length. Otherwise each length only grows to the largest seen so far.
                    if (price.Split(',').Length == 1)
                    {
                        lengthIntPart = price.Split(',')[0].Length;
                    }
                    else
                    {
                        lengthIntPart = price.Split(',').Length >= 2 && price.Split(',')[0].Length > lengthIntPart ? price.Split(',')[0].Length : lengthIntPart;
                        lengthFraction = price.Split(',').Length >= 2 && price.Split(',')[1].Length > lengthFraction ? price.Split(',')[1].Length : lengthFraction;
                    }
                    Properties.Settings.Default.LengthFraction = lengthFraction;
                    // With a PriceScale such as "2", the price is formatted with two decimals and
                    // parsed again, so 12,3456 becomes 12,35. A line that throws anywhere in here
                    // is reported in a message box and adds no Tick.
                    listTick.Add(new MainWindow.Tick
                    {
                        Time = new DateTime(int.Parse(item.Substring(0, 4)), int.Parse(item.Substring(4, 2)), int.Parse(item.Substring(6, 2)),
                        int.Parse(item.Substring(9, 2)), int.Parse(item.Substring(11, 2)), int.Parse(item.Substring(13, 2))),
                        Price = Properties.Settings.Default.Context.PriceScale == "" ? float.Parse(price, System.Globalization.NumberStyles.Currency) : float.Parse(float.Parse(price, System.Globalization.NumberStyles.Currency).ToString("F" + Properties.Settings.Default.Context.PriceScale)),
                        Volume = int.Parse(item.Substring(16).Split(';')[1])
                    });
                }
                catch (Exception e) { MessageBox.Show(e.Message); }
            }
            sr.Close();
            // The ticker is the file name up to its first dot.
            Properties.Settings.Default.Context.Ticker = fileDialog.SafeFileName.Split('.')[0];
            // Min and Max throw on an empty list, so a file without one valid line stops here,
            // before the dates and ListTick are set.
            DateTime MinTime = listTick.Min(m => m.Time);
            DateTime MaxTime = listTick.Max(m => m.Time);
            Properties.Settings.Default.Context.MinDate = MinTime;
            Properties.Settings.Default.Context.MaxDate = MaxTime;
            // The bucketed and the search selections both start as the file's full range.
            Properties.Settings.Default.Context.SelectMinDate = MinTime;
            Properties.Settings.Default.Context.SelectMaxDate = MaxTime;
            Properties.Settings.Default.Context.SelectMinDateSearch = MinTime;
            Properties.Settings.Default.Context.SelectMaxDateSearch = MaxTime;
            // The list object itself is stored, so the price snapping in FilterTicks shows through
            // this setting as well.
            Properties.Settings.Default.ListTick = listTick;
        }

        /// <summary>
        /// Turns the trades from dateFrom to dateTo, both ends included, into one row appended to
        /// listHorizontalVolume. First throws on an empty range. The bucket loops skip empty
        /// ranges, and in the single-range case the Min call before this one throws first.
        /// </summary>
        private void FilterTicks(DateTime dateFrom, DateTime dateTo)
        {
            List<MainWindow.Tick> listTimeTick = listTick.FindAll(w => w.Time >= dateFrom && w.Time <= dateTo);
            MainWindow.Tick tick = listTimeTick.First();
            // With >=, a tie picks the later trade. Its price, snapped like the others, becomes the
            // row price.
            foreach (MainWindow.Tick item in listTimeTick)
            {
                if (item.Volume >= tick.Volume) { tick = item; }
            }

            foreach (MainWindow.Tick item in listTimeTick)
            {
                // Snaps each price to a multiple of MinMove. Example: price 100.37 and MinMove
                // 0.05 give 2007.4, so iInt is 2007 and the fraction is 0.4. In the usual case
                // that rounds down to 2007 × 0.05 = 100.35. The Round to 4 places keeps float
                // noise such as 2006.99998 from truncating one step low.
                float fInt = (float)Math.Round(item.Price / Properties.Settings.Default.Context.MinMove, 4);
                int iInt = (int)fInt;

                if (fInt - iInt >= 0.5)
                {
                    // The condition is true with no ProfitGarant and no ProfitLevels, or with any
                    // positive ProfitLevels; then ordinary half-up rounding applies. Otherwise the
                    // choice flips: a fraction of 0.5 or more goes down, and a smaller one goes
                    // up, so 100.37 would become 100.40.
                    fInt = (Properties.Settings.Default.Context.ProfitGarant == 0 && Properties.Settings.Default.Context.ProfitLevels == 0 || Properties.Settings.Default.Context.ProfitLevels > 0) ? iInt + 1 : iInt;
                }
                else
                {
                    fInt = (Properties.Settings.Default.Context.ProfitGarant == 0 && Properties.Settings.Default.Context.ProfitLevels == 0 || Properties.Settings.Default.Context.ProfitLevels > 0) ? iInt : iInt + 1;
                }
                // This writes into the Tick objects shared with listTick, so the snapped prices
                // stay for later calls.
                item.Price = fInt * Properties.Settings.Default.Context.MinMove;
                
            }
            tick = new MainWindow.Tick { Price = tick.Price, Volume = tick.Volume };

            // The summary values go into a new Tick, so the loaded trades keep theirs. Volume and
            // Trades count every trade of the range, and Time is its first trade.
            int maxVolume = tick.Volume;
            tick.Volume = listTimeTick.Select(m => m.Volume).Sum();
            // This equals maxVolume, the largest single trade volume in the range.
            tick.MaxVolume = listTimeTick.Where(f => f.Volume == maxVolume).Select(m => m.Volume).First();
            tick.Trades = listTimeTick.Count;
            tick.Time = listTimeTick.First().Time;

            // Date is the bucket start; in Report mode the rows are grouped by it.
            listHorizontalVolume.Add(new MainWindow.HorizontalVolume
            {
                Date = dateFrom,
                MaxVolume = tick.MaxVolume,
                Volume = tick.Volume,
                Price = tick.Price,
                Trades = tick.Trades,
                Time = tick.Time,

            });
        }

        /// <summary>
        /// Each trade becomes a row of its own, with Trades 1 and MaxVolume equal to Volume. It is
        /// appended to list only if it meets all three minimums. Since Trades is 1, a
        /// FilterTradesSearch above 1 rejects every trade.
        /// </summary>
        private void FilterTicksSearch(MainWindow.Tick tick)
        {
            MainWindow.HorizontalVolume volume = new MainWindow.HorizontalVolume
            {
                MaxVolume = tick.Volume,
                Volume = tick.Volume,
                Price = tick.Price,
                Time = tick.Time,
                Trades = 1
            };
            if (volume.MaxVolume >= Properties.Settings.Default.Context.FilterMaxVolume && volume.Volume >= Properties.Settings.Default.Context.FilterTotalVolume && volume.Trades >= Properties.Settings.Default.Context.FilterTradesSearch)
            {
                list.Add(volume);
            }
        }



        /// <summary>
        /// Refills list from listTick. Under 50 hours, the selection is an absolute time window.
        /// From 50 hours on, it is a time-of-day window applied to every loaded day, and the
        /// selected dates play no part.
        /// </summary>
        private void CalculateDataSearch()
        {
            List<MainWindow.Tick> listSorted;
            DateTime dateTime1 = Properties.Settings.Default.Context.SelectMinDateSearch;
            DateTime dateTime2 = Properties.Settings.Default.Context.SelectMaxDateSearch;
            list.Clear();
            if ((dateTime2 - dateTime1).TotalHours < 50)
            {
                if (Properties.Settings.Default.Context.SelectDateTime1HH == "00" && Properties.Settings.Default.Context.SelectDateTime2HH == "23")
                {
                    dateTime1 = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day);
                    // The end is the next midnight, compared with <=, so a trade exactly at that
                    // midnight is included.
                    dateTime2 = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day).AddDays(1);
                }
                else
                {
                    // Example: 09:30 to 17:45 gives a window from 09:30:00 to 17:45:59.
                    // Convert.ToInt32 throws FormatException on text that is not a number.
                    int hhfrom = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime1HH);
                    int mmfrom = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime1MM);

                    int hhto = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime2HH);
                    int mmto = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime2MM);

                    dateTime1 = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day, hhfrom, mmfrom, 0);
                    dateTime2 = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day, hhto, mmto, 59);
                }
                listSorted = listTick.FindAll(w => w.Time >= dateTime1 && w.Time <= dateTime2);
            }
            else listSorted = listTick.FindAll(w => w.Time.TimeOfDay >= Properties.Settings.Default.Context.SelectMinTime && w.Time.TimeOfDay <= Properties.Settings.Default.Context.SelectMaxTime);

            listSorted.ForEach(w => FilterTicksSearch(w));
        }

        /// <summary>
        /// Builds the rows for the selected range. With Report 0 and a span under 50 hours, the
        /// whole range becomes one row. With another Report value, PeriodAnaliz cuts it into hour,
        /// minute or second buckets. From 50 hours on, it is cut into days whatever the Report.
        /// Then the rows are filtered or regrouped into list, and price limits, axis maxima and the
        /// dates of the largest rows are written to settings.
        /// </summary>
        private void CalculateData(bool OnlyForChangedWindow = false)
        {
            List<MainWindow.Tick> listSorted;
            DateTime dateTime1 = Properties.Settings.Default.Context.SelectMinDate;
            DateTime dateTime2 = Properties.Settings.Default.Context.SelectMaxDate;

            List<DateTime> reportDateList;

            float listSortedPriceMin;
            float listSortedPriceMax;
            // When list is the same object as this one, this clear empties list too.
            listHorizontalVolume.Clear();
            if (Properties.Settings.Default.Context.Report == 0)
            {
                list.Clear();
            }

            if ((dateTime2 - dateTime1).TotalHours < 50)
            {
                if (Properties.Settings.Default.Context.SelectDateTime1HH == "00" && Properties.Settings.Default.Context.SelectDateTime2HH == "23")
                {
                    dateTime1 = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day);
                    // Whole days end at 23:59:59, so the last minute is included as in the search.
                    dateTime2 = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day).AddDays(1).AddSeconds(-1);
                }
                else
                {
                    int hhfrom = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime1HH);
                    int mmfrom = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime1MM);

                    int hhto = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime2HH);
                    int mmto = Convert.ToInt32(Properties.Settings.Default.Context.SelectDateTime2MM);

                    dateTime1 = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day, hhfrom, mmfrom, 0);
                    dateTime2 = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day, hhto, mmto, 59);
                }
                if (Properties.Settings.Default.Context.Report == 0)
                {
                    listSorted = listTick.FindAll(w => w.Time >= dateTime1 && w.Time <= dateTime2);
                    // Min and Max throw when no trade falls in the window, so an empty window ends
                    // the call here.
                    listSortedPriceMin = listSorted.Min(m => m.Price);
                    listSortedPriceMax = listSorted.Max(m => m.Price);
                    FilterTicks(dateTime1, dateTime2);
                }
                else
                {
                    if (Properties.Settings.Default.Context.PeriodAnaliz == 0)
                    {
                        // PeriodAnaliz 0 uses hourly buckets. Example for 2 h 30 min: hours = 2
                        // and minutes = 30. The buckets are 0-1 h, 1-2 h and 2 h-2 h 30 (the "-(60 -
                        // minutes)" shortens the last one). With no minutes left the loop breaks at
                        // i = hours. An hour with no trades gives no row.
                        int hours = (int)(dateTime2 - dateTime1).TotalHours;
                        int minutes = (int)(dateTime2 - dateTime1).TotalMinutes % 60;
                        for (int i = 0; i <= hours; i++)
                        {
                            if (i == hours && minutes == 0)
                            {
                                break;
                            }
                            listSorted = listTick.FindAll(w => w.Time >= dateTime1.AddHours(i) && w.Time <= dateTime1.AddHours(i + 1).AddMinutes(i != hours ? 0 : -(60 - minutes)));
                            if (listSorted.Count == 0) continue;
                            listSortedPriceMin = listSorted.Min(m => m.Price);
                            listSortedPriceMax = listSorted.Max(m => m.Price);
                            FilterTicks(dateTime1.AddHours(i), dateTime1.AddHours(i + 1).AddMinutes(i != hours ? 0 : -(60 - minutes)));
                        }
                    }
                    else if (Properties.Settings.Default.Context.PeriodAnaliz == 1)
                    {
                        // PeriodAnaliz 1 uses one-minute buckets, and 2 (below) uses one-second
                        // buckets. The final i == count step always breaks, so there are exactly
                        // count buckets. A bucket with no trades gives no row.
                        int minutes = (int)(dateTime2 - dateTime1).TotalMinutes;
                        // TotalMinutes is truncated. For 09:30:00 to 09:45:59 there are 15
                        // buckets, and the last one runs from 09:44 to 09:45; trades after
                        // 09:45:00 fall in no bucket.
                        for (int i = 0; i <= minutes; i++)
                        {
                            if (i == minutes) break;
                            listSorted = listTick.FindAll(w => w.Time >= dateTime1.AddMinutes(i) && w.Time <= dateTime1.AddMinutes(i + 1));
                            if (listSorted.Count == 0) continue;
                            listSortedPriceMin = listSorted.Min(m => m.Price);
                            listSortedPriceMax = listSorted.Max(m => m.Price);
                            FilterTicks(dateTime1.AddMinutes(i), dateTime1.AddMinutes(i + 1));
                        }
                    }
                    else if (Properties.Settings.Default.Context.PeriodAnaliz == 2)
                    {
                        int seconds = (int)(dateTime2 - dateTime1).TotalSeconds;
                        for (int i = 0; i <= seconds; i++)
                        {
                            if (i == seconds) break;
                            listSorted = listTick.FindAll(w => w.Time >= dateTime1.AddSeconds(i) && w.Time <= dateTime1.AddSeconds(i + 1));
                            if (listSorted.Count == 0) continue;
                            listSortedPriceMin = listSorted.Min(m => m.Price);
                            listSortedPriceMax = listSorted.Max(m => m.Price);
                            FilterTicks(dateTime1.AddSeconds(i), dateTime1.AddSeconds(i + 1));
                        }
                    }
                }
            }
            else
            {
                // For 50 hours or more the buckets are days. The last day ends at dateTime2, and
                // is left out when nothing of the span is left. A day with no trades gives no row.
                int days = (int)(dateTime2 - dateTime1).TotalDays;
                for (int i = 0; i <= days; i++)
                {
                    if (i == days && dateTime1.AddDays(days) == dateTime2) break;
                    // Days before the last end before the next midnight with <, so no trade lands
                    // in two days.
                    listSorted = i != days ? listTick.FindAll(w => w.Time >= dateTime1.AddDays(i) && w.Time < dateTime1.AddDays(i + 1)) : listTick.FindAll(w => w.Time >= dateTime1.AddDays(i) && w.Time <= dateTime2);
                    if (listSorted.Count == 0) continue;
                    listSortedPriceMin = listSorted.Min(m => m.Price);
                    listSortedPriceMax = listSorted.Max(m => m.Price);
                    FilterTicks(dateTime1.AddDays(i), i != days ? dateTime1.AddDays(i + 1) : dateTime2);
                }
            }
            if (Properties.Settings.Default.Context.Report == 0)
            {
                // The filter runs only when a minimum is positive. Otherwise list becomes the same
                // object as listHorizontalVolume, so the clears here and in CalculateDataSearch
                // act on both.
                if (Properties.Settings.Default.Context.FilterVolume > 0 || Properties.Settings.Default.Context.FilterTrades > 0)
                    list = listHorizontalVolume.Where(w => w != null && w.Volume >= Properties.Settings.Default.Context.FilterVolume && w.Trades >= Properties.Settings.Default.Context.FilterTrades).ToList();
                else list = listHorizontalVolume;

                // Max throws when list is empty, for example when the filters drop every row.
                Properties.Settings.Default.HorizontalMaxVolume = list.Select(m => m.MaxVolume).Max();
                // Moves up to the next multiple of 50 above the maximum, which leaves headroom on
                // the axis. With integer settings, 137 becomes 150 and 150 becomes 200.
                Properties.Settings.Default.HorizontalMaxVolume = Properties.Settings.Default.HorizontalMaxVolume / 50 * 50 + 50;
                Properties.Settings.Default.HorizontalVolume = list.Select(m => m.Volume).Max();
                Properties.Settings.Default.HorizontalVolume = Properties.Settings.Default.HorizontalVolume / 50 * 50 + 50;
                Properties.Settings.Default.HorizontalTrades = list.Select(m => m.Trades).Max();
                Properties.Settings.Default.HorizontalTrades = Properties.Settings.Default.HorizontalTrades / 50 * 50 + 50;
            }
            else
            {
                // In report mode, the maxima start at 0 and grow to the largest row values, with
                // no rounding to 50.
                Properties.Settings.Default.HorizontalMaxVolume = 0;
                Properties.Settings.Default.HorizontalVolume = 0;
                Properties.Settings.Default.HorizontalTrades = 0;
                // Rows are grouped by bucket start. Each call adds each start once, so a group
                // holds one row, and the sums and maxima below repeat that row's values.
                reportDateList = listHorizontalVolume.Select(m => m.Date).Distinct().ToList();
                list = new List<MainWindow.HorizontalVolume>();
                foreach (DateTime d in reportDateList)
                {
                    List<MainWindow.HorizontalVolume> reportList = listHorizontalVolume.FindAll(m => m.Date == d);
                    MainWindow.HorizontalVolume reportItem = new MainWindow.HorizontalVolume();
                    reportItem.Date = d;
                    // PeriodAnaliz 0 labels with day, month and full time. The minute and second
                    // periods show only hours and minutes, so second buckets within one minute
                    // share a label.
                    if (Properties.Settings.Default.Context.PeriodAnaliz == 0) reportItem.StringLength = d.ToString(@"dd.MM HH:mm:ss");
                    else reportItem.StringLength = d.ToString(@"HH:mm");
                    reportItem.MaxVolume = reportList.Select(w => w.MaxVolume).Max();
                    reportItem.Volume = reportList.Select(w => w.Volume).Sum();
                    reportItem.Price = reportList.Select(w => w.Price).Max();
                    reportItem.Trades = reportList.Select(w => w.Trades).Sum();
                    list.Add(reportItem);
                    Properties.Settings.Default.HorizontalMaxVolume = Properties.Settings.Default.HorizontalMaxVolume <= reportItem.MaxVolume ? reportItem.MaxVolume : Properties.Settings.Default.HorizontalMaxVolume;
                    Properties.Settings.Default.HorizontalVolume = Properties.Settings.Default.HorizontalVolume <= reportItem.Volume ? reportItem.Volume : Properties.Settings.Default.HorizontalVolume;
                    Properties.Settings.Default.HorizontalTrades = Properties.Settings.Default.HorizontalTrades <= reportItem.Trades ? reportItem.Trades : Properties.Settings.Default.HorizontalTrades;
                }
            }
            // These read the final rows, and an empty list throws here. OrderByDescending keeps
            // list order for ties, so the first row with the largest value supplies the date.
            Properties.Settings.Default.MinPrice = list.Select(m => m.Price).Min();
            Properties.Settings.Default.MaxPrice = list.Select(m => m.Price).Max();
            Properties.Settings.Default.HorizontalMaxVolumeDate = list.OrderByDescending(m => m.MaxVolume).First().Date;
            Properties.Settings.Default.HorizontalVolumeDate = list.OrderByDescending(m => m.Volume).First().Date;
            Properties.Settings.Default.HorizontalTradesDate = list.OrderByDescending(m => m.Trades).First().Date;
        }

        /// <summary>
        /// Pairs a date with a list of float values, which the constructor starts empty.
        /// </summary>
        private class BarTickList
        {
            public BarTickList(DateTime date)
            {
                Date = date;
                ListTick = new List<float>();
            }
            public DateTime Date { get; set; }
            public List<float> ListTick { get; set; }
        }

        private class ItemArr
        {
            public int Trades { get; set; }
            public int Volume { get; set; }
            public float Price { get; set; }
        }
    }
}
