namespace _Library_
{
    public class csAutoTestConfig
    {
        public int av_valve_on_time = 2;
        public int av_valve_off_time = 2;

        public int lpc_valve_on_time = 2;
        public int lpc_valve_off_time = 2;

        public int motor_start_speed = 10;
        public int motor_end_speed = 50;
        public int motor_speed_interval = 10;
        public int motor_test_time = 5;
    }
}
