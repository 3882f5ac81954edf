/*
 * Declares Facebook Unity SDK types used by the game: string keys for app event parameters, a
 * generic callback delegate, platform and HTTP method enums, and the result interface of an access
 * token refresh.
 */
namespace Facebook.Unity
{
	public static class AppEventParameterName
	{
		public const string ContentID = "fb_content_id";
		
		public const string ContentType = "fb_content_type";
		
		public const string Currency = "fb_currency";
		
		public const string Description = "fb_description";
		
		public const string Level = "fb_level";
		
		public const string MaxRatingValue = "fb_max_rating_value";
		
		public const string NumItems = "fb_num_items";
		
		public const string PaymentInfoAvailable = "fb_payment_info_available";
		
		public const string RegistrationMethod = "fb_registration_method";
		
		public const string SearchString = "fb_search_string";
		
		public const string Success = "fb_success";
	}
}
namespace Facebook.Unity
{
	/// <summary>
	/// T must implement IResult, so only result types can be passed to such a callback.
	/// </summary>
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	
	public enum FacebookUnityPlatform
	{
		Unknown = 0,
		
		Android = 1,
		
		IOS = 2,
		
		WebGL = 3,
		
		WebPlayer = 4,
	}
	
	public delegate void HideUnityDelegate(bool isUnityShown);
	
	public enum HttpMethod
	{
		GET = 0,
		
		POST = 1,
		
		DELETE = 2,
	}
}
namespace Facebook.Unity
{
	public interface IAccessTokenRefreshResult : IResult
	{
		AccessToken AccessToken
		{
			get;
		}
	}
}
