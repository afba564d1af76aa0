using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Nucleus_GateWay
{
	/// <summary>
	/// Client of the product's web API: posts a request as JSON to the method's address under the
	/// WebApiUrl setting and reads the JSON answer.
	/// </summary>
	public class cWebAPI
	{
		private Shared.Tools oTools;

		public cWebAPI(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Posts oRequest to sMethod ("Controller/Action") and returns the answer, or null (the
		/// error is logged) when the call fails.
		/// </summary>
		public TResponse Post<TRequest, TResponse>(string sMethod, TRequest oRequest) where TResponse : class
		{
			try
			{
				JavaScriptSerializer oJson = new JavaScriptSerializer();
				using (WebClient oClient = new WebClient())
				{
					oClient.Encoding = Encoding.UTF8;
					oClient.Headers[HttpRequestHeader.ContentType] = "application/json";
					return oJson.Deserialize<TResponse>(oClient.UploadString(Address(sMethod), oJson.Serialize(oRequest)));
				}
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "Post", "cWebAPI", "Nucleus_GateWay");
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// The address of a web API method: WebApiUrl + "api/" + sMethod.
		/// </summary>
		public static string Address(string sMethod)
		{
			return (ConfigurationManager.AppSettings["WebApiUrl"] ?? string.Empty).TrimEnd('/') + "/api/" + sMethod;
		}
	}
}
