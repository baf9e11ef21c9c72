// STAND-IN for the fingerprint engine's ActiveX control (AxZKFPEngXControl.AxZKFPEngX): the vendor's
// control is not served by any registry and Mono has no COM. It is not the vendor's engine.
// The sensor is a folder, FINGERPRINT_SENSOR_DIR (default: <temp>/fingerprint-sensor). While the
// engine runs, each image file that appears there is one finger placed on the sensor: it is taken
// once (the file is removed), then OnImageReceived and OnCapture are raised on the UI thread.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxZKFPEngXControl
{
    public delegate void IZKFPEngXEvents_OnImageReceivedEventHandler(object sender, IZKFPEngXEvents_OnImageReceivedEvent e);
    public delegate void IZKFPEngXEvents_OnCaptureEventHandler(object sender, IZKFPEngXEvents_OnCaptureEvent e);
    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(object sender, IZKFPEngXEvents_OnEnrollEvent e);

    public class IZKFPEngXEvents_OnImageReceivedEvent
    {
    }

    public class IZKFPEngXEvents_OnCaptureEvent
    {
        public bool actionResult;
        public object aTemplate;

        public IZKFPEngXEvents_OnCaptureEvent(bool actionResult, object aTemplate)
        {
            this.actionResult = actionResult;
            this.aTemplate = aTemplate;
        }
    }

    public class IZKFPEngXEvents_OnEnrollEvent
    {
        public bool actionResult;
        public object aTemplate;
    }

    public class AxZKFPEngX : Control, ISupportInitialize
    {
        // Below this quality an image is too flat to read: the capture fails and gives no template.
        private const int ReadableQuality = 10;
        private readonly Timer sensor = new Timer { Interval = 100 };
        private readonly List<Dictionary<int, object>> cacheDBs = new List<Dictionary<int, object>>();
        private string folder;
        private Bitmap lastImage;

        public event IZKFPEngXEvents_OnImageReceivedEventHandler OnImageReceived;
        public event IZKFPEngXEvents_OnCaptureEventHandler OnCapture;
        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;

        public AxZKFPEngX()
        {
            SensorSN = "";
            FPEngineVersion = "10";
            sensor.Tick += TakeFinger;
        }

        public AxHost.State OcxState { get; set; }
        public string SensorSN { get; private set; }
        public int SensorCount { get; private set; }
        public int SensorIndex { get; private set; }
        public string FPEngineVersion { get; set; }
        public int LastQuality { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int InitEngine()
        {
            folder = Environment.GetEnvironmentVariable("FINGERPRINT_SENSOR_DIR")
                ?? Path.Combine(Path.GetTempPath(), "fingerprint-sensor");
            if (!Directory.Exists(folder))
            {
                SensorSN = "";
                SensorCount = 0;
                return 1;
            }
            SensorCount = 1;
            SensorIndex = 0;
            SensorSN = Path.GetFullPath(folder).GetHashCode().ToString("X8");
            sensor.Start();
            return 0;
        }

        public void EndEngine()
        {
            sensor.Stop();
        }

        public int CreateFPCacheDB()
        {
            cacheDBs.Add(new Dictionary<int, object>());
            return cacheDBs.Count;
        }

        public void AddRegTemplateToFPCacheDB(int fpcHandle, int FPID, object pRegTemplate)
        {
            cacheDBs[fpcHandle - 1][FPID] = pRegTemplate;
        }

        /// <summary>The template of the last image: its gray levels on a grid, 16 cells a side for
        /// version 9 and 32 for version 10; null when there is no readable image.</summary>
        public string GetTemplateAsStringEx(string version)
        {
            if (lastImage == null || LastQuality < ReadableQuality)
            {
                return null;
            }
            byte[] cells = GrayCells(lastImage, version == "9" ? 16 : 32);
            byte[] template = new byte[cells.Length + 1];
            template[0] = byte.Parse(version);
            cells.CopyTo(template, 1);
            return Convert.ToBase64String(template);
        }

        public void PrintImageAt(IntPtr hdc, int x, int y, int width, int height)
        {
            if (lastImage == null)
            {
                return;
            }
            using (Graphics graphics = Graphics.FromHdc(hdc))
            {
                graphics.DrawImage(lastImage, x, y, width, height);
            }
        }

        private void TakeFinger(object sender, EventArgs e)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                Bitmap image;
                try
                {
                    using (Image read = Image.FromFile(file))
                    {
                        image = new Bitmap(read);
                    }
                }
                catch (Exception)
                {
                    continue; // not an image, or not yet written whole
                }
                File.Delete(file);
                Read(image);
                return;
            }
        }

        private void Read(Bitmap image)
        {
            lastImage = image;
            LastQuality = Quality(GrayCells(image, 32));
            OnImageReceived?.Invoke(this, new IZKFPEngXEvents_OnImageReceivedEvent());
            string template = GetTemplateAsStringEx(FPEngineVersion);
            OnCapture?.Invoke(this, new IZKFPEngXEvents_OnCaptureEvent(template != null, template));
        }

        // Quality from 1 to 100: the spread of the gray levels, a flat image being 1.
        private static int Quality(byte[] cells)
        {
            double mean = 0, variance = 0;
            foreach (byte cell in cells)
            {
                mean += cell;
            }
            mean /= cells.Length;
            foreach (byte cell in cells)
            {
                variance += (cell - mean) * (cell - mean);
            }
            double spread = Math.Sqrt(variance / cells.Length);
            return Math.Max(1, Math.Min(100, (int)(spread * 100 / 64)));
        }

        private static byte[] GrayCells(Bitmap image, int side)
        {
            byte[] cells = new byte[side * side];
            using (Bitmap small = new Bitmap(image, side, side))
            {
                for (int y = 0; y < side; y++)
                {
                    for (int x = 0; x < side; x++)
                    {
                        Color pixel = small.GetPixel(x, y);
                        cells[y * side + x] = (byte)((pixel.R * 299 + pixel.G * 587 + pixel.B * 114) / 1000);
                    }
                }
            }
            return cells;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                sensor.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
