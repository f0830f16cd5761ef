using System;

namespace GoogleMobileAds.Api
{
    // AdFailedToLoadEventArgs contains the message from failed Ad request.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        
		// Error message describing why the ad failed to load.
        public string Message { get; set; }
    }
}
