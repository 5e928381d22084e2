/*
 * Description attribute that treats its constructor argument as a resource key and, on first read,
 * replaces it with the text from the assembly's Descriptions resources.
 */
using System;
using System.ComponentModel;
using System.Resources;
[AttributeUsage(AttributeTargets.All)]
class DevExpressWebASPxRichEditLocalizedDescriptionAttribute : DescriptionAttribute {
	public DevExpressWebASPxRichEditLocalizedDescriptionAttribute(string name) : base(name) { }
	static ResourceManager rm;
	bool loaded;  
	public override string Description {
		get {
			if(!loaded) {
				loaded = true;
				if(rm == null) {
					// Checked again inside the lock so that concurrent first reads create the
					// shared manager only once.
					lock(typeof(DevExpressWebASPxRichEditLocalizedDescriptionAttribute)) {
						if(rm == null)
							rm = new ResourceManager("DevExpress.Web.ASPxRichEdit.Descriptions", typeof(DevExpressWebASPxRichEditLocalizedDescriptionAttribute).Assembly);
					}
				}
				DescriptionValue = rm.GetString(base.Description);
			}
			return base.Description;
		}
	}
}
