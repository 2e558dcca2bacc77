using System.Configuration;
using System.Globalization;

namespace ALPHA.DORNENIA
{
    /// <summary>The settings of the appSettings section of App.config.</summary>
    public static class Configuracion
    {
        public static string PathDorneniaXml
        {
            get { return ConfigurationManager.AppSettings["PathDorneniaXml"]; }
        }

        public static string PathDorneniaXmlCopia
        {
            get { return ConfigurationManager.AppSettings["PathDorneniaXmlCopia"]; }
        }

        /// <summary>The cheque tax in percent, written with a decimal point in App.config.</summary>
        public static decimal ImpuestoChequeValor
        {
            get { return decimal.Parse(ConfigurationManager.AppSettings["ImpuestoChequeValor"], CultureInfo.InvariantCulture); }
        }
    }
}
