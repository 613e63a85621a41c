/*
 * Holds process-wide logger settings; LoggerLevel stays 0 until assigned.
 */
namespace Node.Core
{
    public static class Phrase
    {
        public static string LoggerPath = "Node.log";
        public static int LoggerLevel;
    }
}
