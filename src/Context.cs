using System;

namespace AllPrice
{
    /// <summary>
    /// The ticker, ranges and filters that the window edits and AsyncDataProvider reads and writes
    /// through Properties.Settings.Default.Context.
    /// </summary>
    public class Context
    {
        public string Ticker { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public DateTime SelectMinDate { get; set; }
        public DateTime SelectMaxDate { get; set; }
        public DateTime SelectMinDateSearch { get; set; }
        public DateTime SelectMaxDateSearch { get; set; }
        // "00" to "23" means whole days.
        public string SelectDateTime1HH { get; set; } = "00";
        public string SelectDateTime1MM { get; set; } = "00";
        public string SelectDateTime2HH { get; set; } = "23";
        public string SelectDateTime2MM { get; set; } = "59";
        public TimeSpan SelectMinTime { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan SelectMaxTime { get; set; } = new TimeSpan(23, 59, 59);
        // Decimals that prices are rounded to when read; "" keeps them as they are.
        public string PriceScale { get; set; } = "";
        // The price step that prices are snapped to.
        public float MinMove { get; set; } = 0.01f;
        public int ProfitGarant { get; set; }
        public int ProfitLevels { get; set; }
        public int Report { get; set; }
        public int PeriodAnaliz { get; set; }
        public int FilterVolume { get; set; }
        public int FilterTrades { get; set; }
        public int FilterMaxVolume { get; set; }
        public int FilterTotalVolume { get; set; }
        public int FilterTradesSearch { get; set; }
    }
}
