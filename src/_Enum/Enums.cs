/*
 * Shared enumerations: component purpose and shape, view modes, machine state, UI language, string
 * separators, motion axis combinations, inspection sides, job status, counter kinds and orders,
 * and user authority.
 */
namespace _Library_
{
    // 컴포넌트 용도 
    public enum CompPurpose { NONE, DIO, MOTION, TRAY, MAGZ, REVIEW, TURNTABLE }

    // 컴포넌트 모양 
    public enum CompShape { RECTANGLE, CIRCLE }

    public enum ViewModes { NONE, MOVE, REVIEW }

    // 장비 상태 
    public enum GEN_STATE { UNKNOWN, READY, RUN, PAUSE, ALARM }

    public enum SupportLanguage { KOR, ENG }

    // 문자열 구분자 
    public enum enSplit { BLANK, DASH, SLASH, TAB, COMMA, UNDERBAR }

    // MotionMoveOrder 축 조합 
    public enum MotionCombination { X, Y, Z, R, XY, XYZ, XYZR }

    // 검사 대상 면 
    public enum WSI_InspectSubject { BOTTOM, LEFT, RIGHT, TOP, INTER, ANOTHER }

    public enum WSI_JobStatus { BUSY, ALGORITHM_DONE }

    /// <summary>
    /// Count_Magz, Count_Tray and Count_Target list their first four members in the same order, so
    /// values 0 to 3 match across them; Count_Target adds CAVITY as 4.
    /// </summary>
    public enum Count_Magz { LOAD, GOOD, REJECT, REJECT_SPECIAL }

    public enum Count_Tray { LOAD, GOOD, REJECT, REJECT_SPECIAL }

    public enum Count_Target { LOAD, GOOD, REJECT, REJECT_SPECIAL, CAVITY }

    /// <summary>
    /// NONE is 0, so it is the value of an unassigned Count_Order field.
    /// </summary>
    public enum Count_Order { NONE, INC, DEC, CLEAR }

    public enum UserAuthority { NONE, OPERATOR, ENGNEER, ADMIN, BRATATIX }
}
