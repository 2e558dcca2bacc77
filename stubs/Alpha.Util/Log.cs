// Stand-in for the maker's Alpha.Util.Log namespace: hands on to log4net.
using log4net;

namespace Alpha.Util.Log
{
    public static class MyLog
    {
        private static ILog _log;

        public static ILog getLog()
        {
            if (_log == null)
            {
                log4net.Config.BasicConfigurator.Configure();
                _log = LogManager.GetLogger(typeof(MyLog));
            }
            return _log;
        }
    }
}
