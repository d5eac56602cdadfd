/*
 * Writes each log message as one console line; Write needs no prior Initialize call.
 */
namespace NORTALOR.OUTPUT
{
    public static class Log
    {
        #region Fields

        public static void Initialize()
        {
        }

        #endregion

        #region Public Methods

        public static void Write(string message)
        {
            System.Console.WriteLine(message);
        }

        #endregion
    }
}
