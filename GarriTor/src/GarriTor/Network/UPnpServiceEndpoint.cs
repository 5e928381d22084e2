using System;

namespace GarriTor.Network
{
	/// <summary>
	/// class UPnpServiceEndpoint.
	/// </summary>
	public class UPnpServiceEndpoint
	{
		/// <summary>
		/// Gets the URI.
		/// </summary>
		/// <value>The URI.</value>
		public Uri Uri { get; internal set; }

		/// <summary>
		/// Gets the id.
		/// </summary>
		/// <value>The id.</value>
		public int Id { get; internal set; }

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents this instance.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			return string.Format("{0} - {1}", Id, Uri);
		}
	}

	/// <summary>
	/// UPnP Service Location class.
	/// </summary>
	public class UPnpServiceLocation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UPnpServiceLocation"/> class.
		/// </summary>
		/// <param name="rawResponse">The raw response.</param>
		/// <param name="location">The location.</param>
		public UPnpServiceLocation(string rawResponse, Uri location)
		{
			// Keeps the full SSDP reply next to the parsed location so callers can read other
			// headers from it.
			this.RawResponse = rawResponse;
			this.Location = location;
		}

		/// <summary>
		/// Gets the raw response.
		/// </summary>
		/// <value>The raw response.</value>
		public string RawResponse { get; internal set; }
		
		/// <summary>
		/// Gets the location.
		/// </summary>
		/// <value>The location.</value>
		public Uri Location { get; internal set; }
	}
}
