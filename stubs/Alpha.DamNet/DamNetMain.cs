// Stand-in for the maker's Alpha.DamNet library: the connection string of a name, from the
// program's configuration (connectionStrings of App.config).
using System.Configuration;

namespace Alpha.DamNet
{
    public class DatosConexionNet
    {
        public string ConnectionStringNet { get; set; }
    }

    public class DamNetMain
    {
        public DatosConexionNet getDatosConexion(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null) throw new ConfigurationErrorsException("Falta la conexion " + name);
            return new DatosConexionNet { ConnectionStringNet = settings.ConnectionString };
        }
    }
}
