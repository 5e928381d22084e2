/*
 * Event data for a request named by RequestId, which is fixed at construction. Result (initially
 * null) and KeepLastParagraph (initially false) can be set by whoever handles the event.
 */
using System;
namespace DevExpress.Web.ASPxRichEdit {
	public class InsertContentToClientEventArgs : EventArgs {
		string requestId;
		object result;
		bool keepLastParagraph;
		public InsertContentToClientEventArgs(string requestId)
	: base() {
			this.requestId = requestId;
			this.result = null;
			this.keepLastParagraph = false;
		}
		public string RequestId { get { return requestId; } }
		public object Result { get { return result; } set { result = value; } }
		public bool KeepLastParagraph { get { return keepLastParagraph; } set { keepLastParagraph = value; } }
	}
}
