/*
 * Describes a store in-app product and tells, from the prefix of its id, which store it belongs
 * to. The two instance flags call the static prefix tests on InAppProductId.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;

  public class InAppProductInfo
  {
    /// <summary>
    /// The two prefixes start with different letters, so no id can match both. An id matching
    /// neither makes both flags false.
    /// </summary>
    public const string IN_APP_PRODUCT_ID_STARTS_WITH_FOR_APPLE = "com.renmevik.ios.";
    public const string IN_APP_PRODUCT_ID_STARTS_WITH_FOR_GOOGLE = "android.";

    #region Public Properties

    public string InAppProductId { get; set; }

    public string SharedSecret { get; set; }

    public string AppName { get; set; }

    public string ClientEmail { get; set; }

    public string PrivateKey { get; set; }

    public LicenseTypeInfo LicenseType { get; set; }

    public bool IsAppleInApp => IsAppleInAppFromProductId(InAppProductId);

    public bool IsGoogleInApp => IsGoogleInAppFromProductId(InAppProductId);

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Prefix test is case-sensitive. "com.renmevik.ios.test.elite.1month" gives true; an empty id
    /// gives false.
    /// </summary>
    public static bool IsAppleInAppFromProductId(string inAppProductId)
    {
      return inAppProductId.StartsWith(IN_APP_PRODUCT_ID_STARTS_WITH_FOR_APPLE);
    }

    /// <summary>
    /// Uses the same culture-sensitive, case-sensitive StartsWith as the Apple test, and a null id
    /// throws NullReferenceException.
    /// </summary>
    public static bool IsGoogleInAppFromProductId(string inAppProductId)
    {
      return inAppProductId.StartsWith(IN_APP_PRODUCT_ID_STARTS_WITH_FOR_GOOGLE);
    }

    #endregion Public Methods
  }
}
