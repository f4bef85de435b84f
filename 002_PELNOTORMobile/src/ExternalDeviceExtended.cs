/*
 * Bundles an ExternalDevice with its AlarmControlLabels and two flags, UnknownState and
 * PanicButton, as plain settable properties.
 */
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    public class ExternalDeviceExtended
    {
        public bool UnknownState { get; set; }
        public bool PanicButton { get; set; }
        public ExternalDevice ExternalDevice { get; set; }
        public AlarmControlLabels AlarmControlLabels { get; set; }
    }
}
