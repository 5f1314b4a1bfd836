/*
 * Wraps each operation of the comic SOAP service in a typed method that blocks while
 * SoapHttpClientProtocol.Invoke sends the call, then casts the first reply value to string. Every
 * call takes the user hash first, which the client takes from User.Singleton.UniqueUserHash, and
 * callers parse the returned text themselves, as SubscriptionList, AvailableImages and VersionInfo
 * do. Login, Logout, SendComic and SubmitComicEvent also have Begin and End pairs that run the
 * same call without holding the calling thread. With wrapped literal binding, the method names,
 * the parameter names and their order all appear in the message, so they must match the service.
 */
using System;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace ComicTray.Data.ComicWebServices
{
	/// <summary>
	/// Client proxy of the comic web service (comicservices.asmx). Every call answers with XML text.
	/// </summary>
	[WebServiceBinding(Name="ComicServicesSoap", Namespace=ExternalComicWebServices.ServiceNamespace)]
	public class ExternalComicWebServices : SoapHttpClientProtocol
	{
		/// <summary>
		/// Namespace of the binding and of every request and response element, and the prefix of
		/// each SOAPAction, so changing it changes every call at once. It has to be a constant
		/// because attribute arguments need one.
		/// </summary>
		public const string ServiceNamespace = "http://tempuri.org/";

		/// <summary>
		/// Talks to Config.WebServicesURL, or to the URL of the appSettings entry "WebServicesURL"
		/// </summary>
		public ExternalComicWebServices()
		{
			// AppSettings gives null when the entry is missing and an empty string when it is
			// blank; both fall back to Config.WebServicesURL, so only a non-empty entry redirects
			// the proxy.
			string url = ConfigurationManager.AppSettings["WebServicesURL"];
			this.Url = (url != null && url.Length > 0) ? url : Config.WebServicesURL;
		}

		/// <summary>
		/// The comics on offer with the user status (registration, trial, messages), for SubscriptionList.LoadFromXML
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetSubscriptions", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetSubscriptions(string userHash)
		{
			// Invoke finds the SoapDocumentMethod attribute of the method with this name and sends
			// the array's values as its parameters, in the order of the signature. It returns the
			// reply's values, where index 0 is the return value. A fault from the service arrives
			// as a SoapException and a network failure as a WebException, which is why
			// ComicTrayMain.fetchImages wraps its calls in a try.
			return (string)this.Invoke("GetSubscriptions", new object[] {userHash})[0];
		}

		/// <summary>
		/// The strips of the comma separated subscriptions, for AvailableImages.LoadFromXML
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetAvailableImages", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetAvailableImages(string userHash, string subscriptionIDs)
		{
			// ComicTrayMain calls this on its refresh worker thread with
			// SubscriptionList.GetActiveSubscriptionIDs(). The string is sent unchanged.
			return (string)this.Invoke("GetAvailableImages", new object[] {userHash, subscriptionIDs})[0];
		}

		/// <summary>
		/// The newest version of the program, for VersionInfo
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetVersionInfo", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetVersionInfo(string userHash)
		{
			// ComicTrayMain.CheckForNewVersion passes this text straight to new VersionInfo and
			// compares its Version with Config.ApplicationVersion through System.Version.
			return (string)this.Invoke("GetVersionInfo", new object[] {userHash})[0];
		}

		/// <summary>
		/// The nearby strips of a date, with the ratings when asked
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetThumbnailsForDate", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetThumbnailsForDate(string userHash, int subscriptionID, string comicDate, int numberNext, int numberPrevious, bool includeRatings)
		{
			// The array must follow the signature, with numberNext before numberPrevious. Both are
			// int, so a swap here would still compile and send each count under the other's name.
			return (string)this.Invoke("GetThumbnailsForDate", new object[] {userHash, subscriptionID, comicDate, numberNext, numberPrevious, includeRatings})[0];
		}

		/// <summary>
		/// The rating of a strip
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetImageRating", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetImageRating(string userHash, int subscriptionID, string comicDate)
		{
			// Strip calls name a strip by subscriptionID plus comicDate, the same pair that
			// ImageInstance carries, while comic calls take the ID alone.
			return (string)this.Invoke("GetImageRating", new object[] {userHash, subscriptionID, comicDate})[0];
		}

		/// <summary>
		/// Rates a strip and returns its rating
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "SetImageRating", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string SetImageRating(string userHash, int subscriptionID, string comicDate, int rating)
		{
			return (string)this.Invoke("SetImageRating", new object[] {userHash, subscriptionID, comicDate, rating})[0];
		}

		/// <summary>
		/// The rating of a comic
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetSubscriptionRating", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetSubscriptionRating(string userHash, int subscriptionID)
		{
			return (string)this.Invoke("GetSubscriptionRating", new object[] {userHash, subscriptionID})[0];
		}

		/// <summary>
		/// Rates a comic and returns its rating
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "SetSubscriptionRating", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string SetSubscriptionRating(string userHash, int subscriptionID, int rating)
		{
			return (string)this.Invoke("SetSubscriptionRating", new object[] {userHash, subscriptionID, rating})[0];
		}

		/// <summary>
		/// The notes of a strip
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetImageNotes", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetImageNotes(string userHash, int subscriptionID, string comicDate)
		{
			return (string)this.Invoke("GetImageNotes", new object[] {userHash, subscriptionID, comicDate})[0];
		}

		/// <summary>
		/// The notes of a comic
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "GetSubscriptionNotes", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string GetSubscriptionNotes(string userHash, int subscriptionID)
		{
			return (string)this.Invoke("GetSubscriptionNotes", new object[] {userHash, subscriptionID})[0];
		}

		/// <summary>
		/// Adds a note to a strip
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "AddImageNote", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string AddImageNote(string userHash, int subscriptionID, string comicDate, string note)
		{
			// The serializer escapes string parameters as XML text, so a note may contain
			// characters such as < and &.
			return (string)this.Invoke("AddImageNote", new object[] {userHash, subscriptionID, comicDate, note})[0];
		}

		/// <summary>
		/// Adds a note to a comic
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "AddSubscriptionNote", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string AddSubscriptionNote(string userHash, int subscriptionID, string note)
		{
			return (string)this.Invoke("AddSubscriptionNote", new object[] {userHash, subscriptionID, note})[0];
		}

		/// <summary>
		/// The shared bookmark events of a comic
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "RefreshComicEvents", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string RefreshComicEvents(string userHash, int subscriptionID)
		{
			return (string)this.Invoke("RefreshComicEvents", new object[] {userHash, subscriptionID})[0];
		}

		/// <summary>
		/// Logs the user in
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "Login", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string Login(string userHash, string email, string userName)
		{
			return (string)this.Invoke("Login", new object[] {userHash, email, userName})[0];
		}

		/// <summary>
		/// Starts the same Login call without blocking. BeginInvoke finds the attributes of Login
		/// by this name, so this method needs none of its own. The callback receives the
		/// IAsyncResult once the reply or a failure has arrived.
		/// </summary>
		public IAsyncResult BeginLogin(string userHash, string email, string userName, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("Login", new object[] {userHash, email, userName}, callback, asyncState);
		}

		/// <summary>
		/// Must be given the IAsyncResult that BeginLogin returned on this proxy. It waits if the
		/// call is still running, and any error of the call is thrown here rather than in
		/// BeginLogin.
		/// </summary>
		public string EndLogin(IAsyncResult asyncResult)
		{
			return (string)this.EndInvoke(asyncResult)[0];
		}

		/// <summary>
		/// Logs the user out
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "Logout", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string Logout(string userHash)
		{
			return (string)this.Invoke("Logout", new object[] {userHash})[0];
		}

		/// <summary>
		/// Same pattern as BeginLogin, using the attributes of Logout.
		/// </summary>
		public IAsyncResult BeginLogout(string userHash, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("Logout", new object[] {userHash}, callback, asyncState);
		}

		public string EndLogout(IAsyncResult asyncResult)
		{
			return (string)this.EndInvoke(asyncResult)[0];
		}

		/// <summary>
		/// Sends a strip to the user logged in with the e-mail address
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "SendComic", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string SendComic(string userHash, string email, string message, int subscriptionID, string comicDate)
		{
			return (string)this.Invoke("SendComic", new object[] {userHash, email, message, subscriptionID, comicDate})[0];
		}

		/// <summary>
		/// The array is matched against SendComic's metadata, so it must keep that method's
		/// parameter order exactly.
		/// </summary>
		public IAsyncResult BeginSendComic(string userHash, string email, string message, int subscriptionID, string comicDate, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("SendComic", new object[] {userHash, email, message, subscriptionID, comicDate}, callback, asyncState);
		}

		public string EndSendComic(IAsyncResult asyncResult)
		{
			return (string)this.EndInvoke(asyncResult)[0];
		}

		/// <summary>
		/// Submits a strip as a shared bookmark event
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "SubmitComicEvent", RequestNamespace=ServiceNamespace, ResponseNamespace=ServiceNamespace, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string SubmitComicEvent(string userHash, int subscriptionID, string comicDate, string title, string description)
		{
			return (string)this.Invoke("SubmitComicEvent", new object[] {userHash, subscriptionID, comicDate, title, description})[0];
		}

		/// <summary>
		/// Same pattern, tied to SubmitComicEvent; the title and description are sent in the order
		/// of its signature.
		/// </summary>
		public IAsyncResult BeginSubmitComicEvent(string userHash, int subscriptionID, string comicDate, string title, string description, AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("SubmitComicEvent", new object[] {userHash, subscriptionID, comicDate, title, description}, callback, asyncState);
		}

		/// <summary>
		/// Rethrows any failure of the call started by BeginSubmitComicEvent and otherwise returns
		/// the reply text.
		/// </summary>
		public string EndSubmitComicEvent(IAsyncResult asyncResult)
		{
			return (string)this.EndInvoke(asyncResult)[0];
		}
	}
}
