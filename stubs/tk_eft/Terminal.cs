// Stand-in for the payment terminal's data, read from terminal.txt (see ../../README.md): one
// key=value a line, '#' starts a comment. EFT_TERMINAL names another file.
using System;
using System.Collections.Generic;
using System.IO;

namespace tk_eft
{
    class Terminal
    {
        public string Currency = "CHF";
        public List<Application> Applications = new List<Application>();
        /// <summary>PAN, ApplicationName, CardLanguage, ProcessingTarget.</summary>
        public string[] Card = { "", "", "", "0" };
        /// <summary>Currency, Rate, RateExp.</summary>
        public List<string[]> Dcc = new List<string[]>();
        /// <summary>Class, Command, Data.</summary>
        public List<string[]> DeviceControls = new List<string[]>();
        public List<string> Coupons = new List<string>();
        public string Loyalty = "";
        /// <summary>group * 1000 + id to value.</summary>
        public SortedDictionary<int, string> Properties = new SortedDictionary<int, string>();

        public static Terminal Load()
        {
            string path = Environment.GetEnvironmentVariable("EFT_TERMINAL");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terminal.txt");
            Terminal t = new Terminal();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw;
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash);
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string value = line.Substring(eq + 1).Trim();
                switch (line.Substring(0, eq).Trim())
                {
                    case "currency":
                        t.Currency = value;
                        break;
                    case "application":
                        string[] a = value.Split(',');
                        Application app = new Application();
                        app.Key = a[0]; app.AID = a[1]; app.TerminalId = a[2]; app.Name = a[3]; app.Currency = a[4];
                        t.Applications.Add(app);
                        break;
                    case "card":
                        t.Card = value.Split(',');
                        break;
                    case "dcc":
                        t.Dcc.Add(value.Split(','));
                        break;
                    case "devicecontrol":
                        t.DeviceControls.Add(value.Split(new char[] { ',' }, 3));
                        break;
                    case "coupon":
                        t.Coupons.Add(value);
                        break;
                    case "loyalty":
                        t.Loyalty = value;
                        break;
                    case "property":
                        string[] p = value.Split(new char[] { ',' }, 3);
                        t.Properties[Convert.ToInt32(p[0]) * 1000 + Convert.ToInt32(p[1])] = p[2];
                        break;
                }
            }
            return t;
        }
    }
}
