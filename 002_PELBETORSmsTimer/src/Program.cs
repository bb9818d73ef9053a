/*
 * Console entry point that creates an InCenter and calls its SendSMSByTimer; command-line
 * arguments are ignored.
 */
using PELBETOR.Adapter.Sms;

namespace PELBETOR.SmsTimer
{
    class Program
    {
        static void Main(string[] args)
        {
            InCenter reviceTest = new InCenter();
            reviceTest.SendSMSByTimer();
        }
    }
}
