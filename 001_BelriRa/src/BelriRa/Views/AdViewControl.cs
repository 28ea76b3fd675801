/*
 * Shows rotating ad images fetched from the carousel API. StartShowAds hides the control, arms a
 * 30-minute refresh timer, fetches once right away, then starts the slide timer, which ticks every
 * 10 seconds. GetData fetches the item list on a worker task, hides the control when the list is
 * empty, and otherwise downloads each image and splits them between the two sliders. _timer_Tick
 * advances both sliders and wraps each one back to its first image. The _Updating flag keeps
 * refreshes from overlapping.
 */
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Linq;
using System;

namespace BelriRa.Views
{
    public partial class AdViewControl : UserControl
    {
        private string Address;
        private WebClient _web;
        /// <summary>
        /// Set while GetData runs, so a timer tick that arrives while an earlier fetch is still
        /// awaiting returns at once.
        /// </summary>
        private bool _Updating = false;

        public AdViewControl()
        {
            InitializeComponent();
            Address = "api3/";
            _web = new WebClient();
            if (AppStateManager.IsTestMode)
                Address = "api3/";
        }

        /// <summary>
        /// Runs on each update timer tick and is also called directly from StartShowAds with null
        /// arguments.
        /// </summary>
        private async void GetData(object sender, EventArgs args)
        {
            if (_Updating)
                return;

            _Updating = true;
            try
            {
                // The API call runs on a worker task, and the await resumes on the UI context,
                // where the sliders are then changed.
                var response = await Task.Factory.StartNew(() => ReqGetResponse());
                if (response.data == null || response.data.Count == 0)
                {
                    Hide();
                    return;
                }
                Show();
                _bigSlider.Images.Clear();
                _smallSlider.Images.Clear();
                for (int i = 0; i < response.data.Count; i++)
                {
                    var img = System.Drawing.Image.FromStream(_web.OpenRead(Address + response.data[i].imageUrl));
                    img.Tag = response.data[i].clickUrl;
                    // Images alternate between the sliders. With five items, indices 0, 2 and 4 go
                    // to the big slider and 1 and 3 to the small one.
                    if (i % 2 == 0)
                        _bigSlider.Images.Add(img);
                    else
                        _smallSlider.Images.Add(img);
                }

            }
            catch
            {
            }
            finally
            {
                // Reset in finally so that a failed download still lets the next tick try again.
                _Updating = false;
            }
        }

        private CarouselRespose ReqGetResponse()
        {
            return Managers.API.ApiManager.Instance.GET<CarouselRespose>("api/v1/engagement/carousel/getall");
        }
        public void StartShowAds()
        {
            Hide();
            // 30 * 60 * 1000 = 1,800,000 ms.
            _updateTimer.Interval = 30 * 60 * 1000;//30 min
            _updateTimer.Start();
            // Fetches now instead of waiting for the first 30-minute tick.
            GetData(null, null);
            _timer.Start();
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // Skips rotation while the control is hidden, as it is after an empty response.
            if (!Visible)
                return;

            if (_bigSlider.Images.Count > 0)
            {
                // With 3 images at index 2, 2 + 1 == 3, so the slider returns to the first image
                // instead of moving past the end.
                if (_bigSlider.CurrentImageIndex + 1 == _bigSlider.Images.Count)
                    _bigSlider.SlideFirst();
                else
                    _bigSlider.SlideNext();
            }

            if (_smallSlider.Images.Count > 0)
            {
                if (_smallSlider.CurrentImageIndex + 1 == _smallSlider.Images.Count)
                    _smallSlider.SlideFirst();
                else
                    _smallSlider.SlideNext();
            }
        }
    }

    public class CarouselDataRespose
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string language { get; set; }
        public string imageUrl { get; set; }
        /// <summary>
        /// Stored as the image's Tag when the image is loaded.
        /// </summary>
        public object clickUrl { get; set; }
    }

    public class CarouselRespose
    {
        public bool? succeeded { get; set; }
        public object messages { get; set; }
        public List<CarouselDataRespose> data { get; set; }
    }
}
