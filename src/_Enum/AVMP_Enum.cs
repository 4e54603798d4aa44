/*
 * Holds three enums for a test run: which item is tested, which mode the run uses, and which stage
 * of the test is current.
 */
namespace _Library_
{
    public class AVMP_Enum
    {
        // - 검사 항목
        public enum enAvTestItem
        {
            /// <summary>
            /// Declared first, so it gets value 0 and is the default for an unset item.
            /// </summary>
            TEST_ITEM_NONE,

            TEST_ITEM_AV_VALVE,
            TEST_ITEM_LPC_VALVE,
            TEST_ITEM_SENSOR,
            TEST_ITEM_PUMP_1,
            TEST_ITEM_PUMP_2,
            TEST_ITEM_STIRRER,
            TEST_ITEM_SD_CARD,
            TEST_ITEM_RTC,
            TEST_ITEM_EEPROM,
            TEST_ITEM_SERIAL_0,
            TEST_ITEM_SERIAL_1,
            TEST_ITEM_SERIAL_2,
            TEST_ITEM_SERIAL_3
        }

        // - 검사 모드
        public enum enAvTestMode
        {
            /// <summary>
            /// Value 0, so an unassigned mode reads as none.
            /// </summary>
            TEST_MODE_NONE,

            TEST_MODE_MANUAL,           // 수동 검사
            TEST_MODE_AUTO,             // 자동 검사
            TEST_MODE_FLUIDICS      // Fluid 검사
        }

        // - 검사 상태
        public enum enAvTestState
        {
            /// <summary>
            /// Value 0, so a new state field starts here.
            /// </summary>
            TEST_STATE_BEGIN,
            TEST_STATE_WAITING_1,
            TEST_STATE_WAITING_2,
            TEST_STATE_END
        }
    }
}
