using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Data;

namespace AllPrice
{
    /// <summary>
    /// Runs every job through the one AsyncDataProvider in the resources: "Items" gives the chart
    /// rows and "ItemsSearch" the trades found, both on a worker thread.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Properties.Settings.Default.Context = new Context();
            DataContext = Properties.Settings.Default.Context;
        }

        private void Open_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == true)
            {
                // A null ListTick makes GetItems read the new file.
                Properties.Settings.Default.ListTick = null;
                Properties.Settings.Default.OpenDialog = dialog;
                ((ObjectDataProvider)FindResource("Items")).Refresh();
            }
        }

        private void Calculate_Click(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.IsWatch = true;
            ((ObjectDataProvider)FindResource("Items")).Refresh();
        }

        private void Search_Click(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.IsWatch = true;
            ((ObjectDataProvider)FindResource("ItemsSearch")).Refresh();
        }

        /// <summary>
        /// LoadTick writes the ticker and ranges into Context, which has no change notification,
        /// so the bindings are made to read it again.
        /// </summary>
        private void Items_DataChanged(object sender, EventArgs e)
        {
            DataContext = null;
            DataContext = Properties.Settings.Default.Context;
        }

        public class Tick
        {
            public DateTime Time { get; set; }
            public float Price { get; set; }
            public int Volume { get; set; }
            public int MaxVolume { get; set; }
            public int Trades { get; set; }
        }

        public class HorizontalVolume
        {
            public DateTime Date { get; set; }
            public int MaxVolume { get; set; }
            public int Volume { get; set; }
            public float Price { get; set; }
            public int Trades { get; set; }
            public DateTime Time { get; set; }
            public string StringLength { get; set; }
        }
    }
}
