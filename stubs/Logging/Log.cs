// Stand-in for ValteMex.Logging.Log, the maker's logging wrapper: hands every call on to log4net.
using System;
using System.Diagnostics;
using log4net;

namespace ValteMex.Logging
{
    public class Log
    {
        private readonly ILog log;

        /// <summary>A logger named after the type that creates it.</summary>
        public Log()
        {
            log = LogManager.GetLogger(new StackFrame(1).GetMethod().DeclaringType);
        }

        public Log(string name)
        {
            log = LogManager.GetLogger(typeof(Log).Assembly, name);
        }

        public void Debug(object message) { log.Debug(message); }
        public void DebugFormat(string format, params object[] args) { log.DebugFormat(format, args); }
        public void Info(object message) { log.Info(message); }
        public void WarnFormat(string format, params object[] args) { log.WarnFormat(format, args); }
        public void Error(object message) { log.Error(message); }
        public void Error(object message, Exception exception) { log.Error(message, exception); }
        public void ErrorFormat(string format, params object[] args) { log.ErrorFormat(format, args); }
    }
}
