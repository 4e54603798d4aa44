/*
 * Holds shared constants in one container: fixed colors for UI states and shaded color families,
 * configuration folder paths and file name stems, small integer sizes, and file extensions. Every
 * color method builds a new opaque Color from fixed red, green and blue values on each call, so
 * callers always get the same value and no state is kept. The nested classes share no data and
 * need no setup, and PreFix itself holds nothing.
 */
using System.Drawing;

namespace _Library_
{
    public class PreFix
    {
        public PreFix() { }

        /// <summary>
        /// Most families run from light to dark, with the _LIGHT variant having the highest channel
        /// values and each _DARK step lower ones, e.g. RED_LIGHT (242,220,219), RED (230,185,184),
        /// RED_DARK (217,150,148), RED_DARK2 (149,55,53).
        /// </summary>
        public class Colors
        {
            /// <summary>
            /// INSP, GOOD and RJCT each pair with a paler _LIGHT tint of the same hue, e.g. RJCT
            /// (220,20,60) against RJCT_LIGHT (240,128,128).
            /// </summary>
            public static Color INSP()
            {
                return Color.FromArgb(70, 130, 180);
            }
            public static Color INSP_LIGHT()
            {
                return Color.FromArgb(153, 180, 209);
            }
            public static Color GOOD()          //초록
            {
                return Color.FromArgb(46, 139, 87);
            }
            public static Color GOOD_LIGHT()
            {
                return Color.FromArgb(143, 188, 139);
            }
            public static Color RJCT()          //빨강
            {
                return Color.FromArgb(220, 20, 60);
            }
            public static Color RJCT_LIGHT()
            {
                return Color.FromArgb(240, 128, 128);
            }
            public static Color PURPLE_LIGHT()  //보라1
            {
                return Color.FromArgb(230, 224, 236);
            }
            public static Color PURPLE()        //보라2
            {
                return Color.FromArgb(203, 193, 218);
            }
            public static Color PURPLE_DARK()   //보라3
            {
                return Color.FromArgb(179, 162, 199);
            }
            public static Color PURPLE_DARK2()   //보라4
            {
                return Color.FromArgb(96, 74, 123);
            }
            public static Color ORANGE_LIGHT()  //주황1
            {
                return Color.FromArgb(253, 234, 218);
            }
            public static Color ORANGE()        //주황2
            {
                return Color.FromArgb(252, 213, 181);
            }
            public static Color ORANGE_DARK()   //주황3
            {
                return Color.FromArgb(250, 192, 144);
            }
            public static Color RED_LIGHT()     //빨강1
            {
                return Color.FromArgb(242, 220, 219);
            }
            public static Color RED()           //빨강2
            {
                return Color.FromArgb(230, 185, 184);
            }
            public static Color RED_DARK()      //빨강3
            {
                return Color.FromArgb(217, 150, 148);
            }
            public static Color RED_DARK2()      //빨강4
            {
                return Color.FromArgb(149, 55, 53);
            }
            public static Color YELLOW_LIGHT()
            {
                return Color.FromArgb(255, 230, 153);
            }
            public static Color YELLOW()
            {
                // YELLOW breaks the light-to-dark order: its green channel (255) is higher than
                // YELLOW_LIGHT's (230), and YELLOW_DARK (255,192,0) is the most saturated.
                return Color.FromArgb(255, 255, 100);
            }
            public static Color YELLOW_DARK()
            {
                return Color.FromArgb(255, 192, 0);
            }
            public static Color GREEN_LIGHT()
            {
                return Color.FromArgb(235, 241, 222);
            }
            public static Color GREEN()
            {
                return Color.FromArgb(215, 228, 189);
            }
            public static Color GREEN_DARK()
            {
                return Color.FromArgb(195, 214, 155);
            }
            public static Color GREEN_DARK2()
            {
                return Color.FromArgb(119, 147, 60);
            }
            public static Color GREEN_2()
            {
                return Color.FromArgb(192, 255, 192);
            }
            /// <summary>
            /// In the blue family the LIGHT numbers run opposite to shade: BLUE_LIGHT2
            /// (220,230,242) is the palest, then BLUE_LIGHT1, BLUE, BLUE_DARK1, and BLUE_DARK2
            /// (37,64,97) is the darkest.
            /// </summary>
            public static Color BLUE_LIGHT2()   //파랑1
            {
                return Color.FromArgb(220, 230, 242);
            }
            public static Color BLUE_LIGHT1()   //파랑2
            {
                return Color.FromArgb(185, 205, 225);
            }
            public static Color BLUE()          //파랑3
            {
                return Color.FromArgb(149, 179, 215);
            }
            public static Color BLUE_DARK1()    //파랑4
            {
                return Color.FromArgb(55, 96, 146);
            }
            public static Color BLUE_DARK2()    //파랑5
            {
                return Color.FromArgb(37, 64, 97);
            }
            /// <summary>
            /// The gray steps are neutral, with equal red, green and blue values, falling from 191
            /// through 165 and 127 to 89.
            /// </summary>
            public static Color GRAY_LIGHT()
            {
                return Color.FromArgb(191, 191, 191);
            }
            public static Color GRAY()
            {
                return Color.FromArgb(165, 165, 165);
            }
            public static Color GRAY_DARK()
            {
                return Color.FromArgb(127, 127, 127);
            }
            public static Color GRAY_DARK2()
            {
                return Color.FromArgb(89, 89, 89);
            }

            #region Document - Etc
            /// <summary>
            /// These state colors repeat values from above: CONNECT and SELECT are both
            /// (79,129,189), DISCONNECT and DESELECT are white, WAIT equals YELLOW_DARK, DONE
            /// equals GOOD and UNKNOWN equals INSP, so changing one of these values means changing
            /// it in both places.
            /// </summary>
            public static Color CONNECT()
            { return Color.FromArgb(79, 129, 189); }
            public static Color DISCONNECT()
            { return Color.FromArgb(255, 255, 255); }
            public static Color SELECT()
            { return Color.FromArgb(79, 129, 189); }
            public static Color DESELECT()
            { return Color.FromArgb(255, 255, 255); }
            public static Color WAIT()
            { return Color.FromArgb(255, 192, 0); }
            public static Color DONE()
            { return Color.FromArgb(46, 139, 87); }
            public static Color UNKNOWN()
            { return Color.FromArgb(70, 130, 180); }
            #endregion
        }

        public class Def_Operation
        {
            /// <summary>
            /// Each path ends in a backslash, so a file name can be appended by plain string
            /// concatenation. The SYSTEM, USER and LANGUAGE paths sit under DEFAULT_CONFIG_PATH and
            /// BASE_CONFIG_PATH sits under SYSTEM_CONFIG_PATH, so moving the root means editing
            /// every constant.
            /// </summary>
            public const string DEFAULT_CONFIG_PATH = @"C:\BRATATIX\HandlerSW\CONFIG\";

            public const string SYSTEM_CONFIG_PATH = @"C:\BRATATIX\HandlerSW\CONFIG\SYSTEM\";
            public const string SYSTEM_CONFIG_NAME = @"SYSTEM";

            public const string BASE_CONFIG_PATH = @"C:\BRATATIX\HandlerSW\CONFIG\SYSTEM\BASE\";
            public const string BASE_DIO_CONFIG_NAME = @"BASE_DIO";

            public const string USER_CONFIG_PATH = @"C:\BRATATIX\HandlerSW\CONFIG\USER\";
            public const string USER_CONFIG_NAME = @"User_";

            public const string LANGUAGE_CONFIG_PATH = @"C:\BRATATIX\HandlerSW\CONFIG\LANGUAGE\";
            public const string LANGUAGE_COMMON_CONFIG_NAME = @"Common_";
            public const string LANGUAGE_MACHINE_CONFIG_NAME = @"Machine_";
        }

        /// <summary>
        /// Min_FontSize_AirCyl sets a higher floor (10) than the general Min_FontSize (4).
        /// </summary>
        public class Def_Int
        {
            public const int Length_EdgeMarginForButtonText = 2;
            public const int Min_FontSize = 4;
            public const int Min_FontSize_AirCyl = 10;
            public const int Gen_IndexFontSize = 7;
        }
        /// <summary>
        /// 파일 확장자 모음
        /// </summary>
        public class Extension
        {
            /// <summary>
            /// Each value includes the leading dot, so FileInfo.GetFullName can append it directly
            /// after sName: sName "log" with TXT gives "log.txt" under sPath.
            /// </summary>
            public const string BMP = ".bmp";
            public const string JPG = ".jpg";
            public const string TXT = ".txt";
            public const string INI = ".ini";
            public const string XML = ".xml";
            public const string CSV = ".csv";
        }
    }
}
