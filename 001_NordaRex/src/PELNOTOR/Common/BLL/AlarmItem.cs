/*
 * Holds an alarm message record together with an integer snapshot count, as plain public fields.
 */
using System.ServiceModel;
using HomeAutomation.Configuration;

namespace PELNOTOR.Common.BLL
{
    public class AlarmItem
    {
        public int SnapshotCount;
        public HomeAutomation.DB.AlarmMessage AlarmMessage;
    }
}
