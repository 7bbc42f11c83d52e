using garvino.dm.deviceapi;
using quaraRel.Testing;

namespace quaraRel
{
    /// <summary>
    /// The program's shared state: the test file named on the command line, the loaded test and
    /// the Device Manager services once the verifier has connected.
    /// </summary>
    public static class Settings
    {
        public static string TestFilePath { get; set; }

        public static eIServices eIServices { get; set; }

        public static Test Test { get; set; }
    }
}
