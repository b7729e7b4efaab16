/*
 * Configures NLog in code on first use and exposes Info and Error on one named logger through a
 * single lazily created instance.
 */
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Common
{
    /// <summary>
    /// 日志：写入程序目录下 logs/ 中当天的文件
    /// </summary>
    public class NLogHelper
    {
        private static NLogHelper instance;
        private static readonly object locker = new object();
        private readonly Logger logger;

        private NLogHelper()
        {
            LoggingConfiguration config = new LoggingConfiguration();
            FileTarget file = new FileTarget("file")
            {
                FileName = "${basedir}/logs/${shortdate}.log",
                Layout = "${longdate} ${level:uppercase=true} ${message}"
            };
            // Levels Info through Fatal are written; Debug and Trace messages are dropped.
            config.AddRule(LogLevel.Info, LogLevel.Fatal, file);
            // Assigning Configuration replaces any settings already loaded, such as from an
            // NLog.config file, for the whole process.
            LogManager.Configuration = config;
            logger = LogManager.GetLogger("R101_UHFDemo");
        }

        public static NLogHelper Instance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new NLogHelper();
                }
                return instance;
            }
        }

        public void Info(string message)
        {
            logger.Info(message);
        }

        public void Error(string message)
        {
            logger.Error(message);
        }
    }
}
