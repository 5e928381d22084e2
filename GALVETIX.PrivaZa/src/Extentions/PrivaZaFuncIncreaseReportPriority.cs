/*
 * Renders an increase-report-priority action as two bytes: a header combining FunID and Control,
 * followed by a zero byte.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;

namespace GALVETIX.PrivaZa.Extentions
{
    [Attributes.ElGroup(Attributes.ElGroup.CpsWrappers, Attributes.ElGroup.CpsWrappersActions)]
    [Attributes.ElItemLocalization(Attributes.ElCulture.En, "[CPS] Increase Report Priority", "")]
    [XmlType("IncreaseReportPriority")]
    public class PrivaZaFuncIncreaseReportPriority : PrivaZaFuncTraceEventBase
    {
        public override void RenderParameters(Stream stream)
        {
            // Shift binds tighter than OR, so Control lands in bits 5 and up while FunID fills the
            // low bits; a Control of 1 adds 0x20.
            stream.WriteByte((byte)((byte)FunID | (byte)this.Control << 5));
            stream.WriteByte((byte)0);
        }
    }
}
