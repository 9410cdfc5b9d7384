// Stand-in for the tool's communication layer with its transmitters, a device that can't be had
// here: only the members that the library calls.
using System;

namespace SecurityEscort.BaseComm
{
    public class Controller
    {
        /// <summary>
        /// Raised to make the communication with the transmitters stop.
        /// </summary>
        public static bool AboardCommunication;

        public void StopListenTestMessagesFromATTransmitters()
        {
            Console.WriteLine("Stopped listening for test messages from the transmitters.");
        }
    }
}
