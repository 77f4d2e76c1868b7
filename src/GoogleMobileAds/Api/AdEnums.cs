namespace GoogleMobileAds.Api {
  /// <summary>
  /// The Gender enum to specify for AdRequest.
  /// </summary>
  public enum Gender {
    Unknown = 0,
    Male = 1,
    Female = 2
  }

  /// <summary>
  /// The ad position for the BannerView.
  /// </summary>
  public enum AdPosition {
    Top,
    Bottom
  }
}
