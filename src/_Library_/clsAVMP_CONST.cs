/*
 * Relative paths for the configuration, result and auto-test folders and for the config text
 * files; the leading ".." makes them resolve against the parent of the process's current
 * directory.
 */
namespace _Library_
{
    class AVMP_CONST
    {
        public const string CFG_PATH = ".." + @"\Config";
        public const string RESULT_PATH = ".." + @"\Result";
        public const string AUTO_TEST_PATH = CFG_PATH + @"\AutoTest";

        public const string PROGRAM_FILE = CFG_PATH + @"\config.txt";
        public const string TESTER_FILE = CFG_PATH + @"\tester.txt";
        public const string MODEL_FILE = CFG_PATH + @"\model.txt";
        public const string FLUIDICS_FILE = CFG_PATH + @"\fluidics.txt";
    }
}
