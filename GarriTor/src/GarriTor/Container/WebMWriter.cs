namespace GarriTor.Container
{
	public class WebMWriter : MatroskaWriter
	{
		/// <summary>
		/// The base constructor builds Configuration first, so these assignments override its
		/// defaults.
		/// </summary>
		public WebMWriter()
			: base()
		{

			// Blockgroups are not used in WebM (as per spec to maintain simplicity)
			Configuration.DocumentType = EbmlDocumentType.WebM;
			Configuration.UseBlockGroups = false;
			Configuration.MuxingApplication = "GarriTor WebMWriter";
			// Runs after the WebM settings are in place.
			DelegateInvocation.Invoke();
		}

	}
}
