/*
 * Plain integer settings with default values for valve on/off timing and for a motor speed range,
 * step and test time; as public get/set properties they suit the reflection-based readers and
 * writers in CSV_File.
 */
namespace _Library_
{
    public class csAutoTestConfig
    {
        public int av_valve_on_time { get; set; } = 2;
        public int av_valve_off_time { get; set; } = 2;

        public int lpc_valve_on_time { get; set; } = 2;
        public int lpc_valve_off_time { get; set; } = 2;

        public int motor_start_speed { get; set; } = 10;
        public int motor_end_speed { get; set; } = 50;
        public int motor_speed_interval { get; set; } = 10;
        public int motor_test_time { get; set; } = 5;
    }
}
