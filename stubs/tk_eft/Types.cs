// Stand-in for the terminal maker's EFT driver (tk_eft) and the payment terminal behind it.
// Neither can be had here; this library gives the ECR Simulator the members it calls, written
// from its callers. See ../../README.md.
using System.Collections.Generic;

namespace tk_eft
{
    public delegate void OnCommandCompleteDelegate(int exceptionCode);
    public delegate void OnDeviceMsgDelegate(int deviceMsgCode, string deviceMsg);
    public delegate void OnDeviceEventDelegate(int deviceEventCode, string applicationKey);
    public delegate void OnStatusChangeDelegate(int statusCode);

    /// <summary>
    /// One card application of the terminal, from an application line of terminal.txt.
    /// </summary>
    public class Application
    {
        public string Key = "";
        public string AID = "";
        public string TerminalId = "";
        public string Name = "";
        public string Currency = "";
    }

    public class Applications
    {
        readonly List<Application> list;

        internal Applications(List<Application> list)
        {
            this.list = list;
        }

        public int Count { get { return list.Count; } }

        public Application Item(int index)
        {
            return list[index];
        }
    }

    /// <summary>
    /// The stand-in's exception codes and their texts.
    /// </summary>
    public static class ExceptionCodes
    {
        internal const int Ok = 0;
        internal const int NotConnected = 1001;
        internal const int CommandPending = 1002;
        internal const int ShiftNotOpen = 1003;
        internal const int Aborted = 1004;
        internal const int NothingToCommit = 1005;
        internal const int NothingToAbort = 1006;
        internal const int InvalidData = 1007;
        internal const int UnknownApplication = 1008;

        public static string ErrorText(int code, int language)
        {
            switch (code)
            {
                case Ok: return "";
                case NotConnected: return "not connected";
                case CommandPending: return "a command is still pending";
                case ShiftNotOpen: return "shift not open";
                case Aborted: return "aborted";
                case NothingToCommit: return "no transaction awaits a commit";
                case NothingToAbort: return "nothing to abort";
                case InvalidData: return "invalid data";
                case UnknownApplication: return "unknown application";
            }
            return "error " + code;
        }
    }
}
