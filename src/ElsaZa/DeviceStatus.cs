/*
 * Groups seven independent yes/no device condition flags as plain settable properties, all false
 * until assigned.
 */
namespace ElsaZa
{
    public class DeviceStatus
    {
        public bool DeviceMalfunction { get; set; }
        public bool ConfigurationChanged { get; set; }
        public bool ColdStart { get; set; }
        public bool LoopCurrentFixed { get; set; }
        public bool LoopCurrentSaturated { get; set; }
        public bool NonPrimaryVariableOutOfLimits { get; set; }
        public bool PrimaryVariableOutOfLimits { get; set; }
    }
}
