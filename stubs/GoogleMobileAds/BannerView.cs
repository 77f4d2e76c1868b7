// Stand-in for Google Mobile Ads: it shows no ad; LoadAd writes one line with what it was asked,
// and Destroy one line with the banner it lets go.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

	public class AdSize {

		public static readonly AdSize Banner = new AdSize (320, 50);

		private int _Width;
		private int _Height;

		public AdSize(int width, int height){
			_Width = width;
			_Height = height;
		}

		public override string ToString(){
			return _Width + "x" + _Height;
		}
	}

	public class AdRequest {

		private List<string> _TestDevices;

		public override string ToString(){
			return string.Join (", ", _TestDevices);
		}

		public class Builder {

			private List<string> _TestDevices = new List<string> ();

			public Builder AddTestDevice(string deviceId){
				_TestDevices.Add (deviceId);
				return this;
			}

			public AdRequest Build(){
				return new AdRequest { _TestDevices = _TestDevices };
			}
		}
	}

	public class BannerView {

		private string _AdUnitId;
		private AdSize _AdSize;
		private AdPosition _Position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position){
			_AdUnitId = adUnitId;
			_AdSize = adSize;
			_Position = position;
		}

		public void LoadAd(AdRequest request){
			Console.WriteLine ("Ad banner " + _AdUnitId + ", " + _AdSize + ", " + _Position + ", test devices: " + request);
		}

		public void Destroy(){
			Console.WriteLine ("Ad banner " + _AdUnitId + " destroyed");
		}
	}
}
